/*
 * Counts left clicks that land on this object through a camera raycast; the first two shrink the
 * attached light's range, and the third turns the light off and sets the shared remote-control
 * flag that TV reads.
 */
using UnityEngine;

public class RemoteControl : MonoBehaviour {
	private int countClicks;

	public Light itemLight;
	float initialRangeItemLight;

	// Use this for initialization
	void Start () {
			if(itemLight != null)
			{
				initialRangeItemLight = itemLight.range;
			}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if (Physics.Raycast (ray, out hit)) {
				if(hit.collider.gameObject == this.gameObject)
				{
					checkMission();
				}
				
			}
		}
	}
	
	void checkMission(){
		countClicks++;

		print ("countClicks: "+ countClicks);
		
		if(countClicks >= 3){
			if(itemLight != null)
				itemLight.enabled = false;
			csVariablesGlobales.ControlRemotoActivado = true;
		}else{
			
			if(itemLight != null)
			{
					print ("initialRangeItemLight: "+ initialRangeItemLight);
				// Range drops by 1.3 per click from the value saved in Start, so 10 becomes 8.7,
				// then 7.4.
				float rangeLightTV = initialRangeItemLight - (1.3f * countClicks);
					print ("rangeLightTV: "+ rangeLightTV);
				itemLight.range = rangeLightTV;
			}
		}
	}
}
