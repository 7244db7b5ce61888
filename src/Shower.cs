/*
 * Hides the bath-salt object at start and shows it once this object has been left-clicked three
 * times, counted through a camera raycast.
 */
using UnityEngine;

public class Shower : MonoBehaviour {
	private int countClicks;
	public GameObject bathSalt;
	// Use this for initialization
	void Start () {
		init ();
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

	void init(){
		if(countClicks < 3 && bathSalt != null)
			bathSalt.SetActive(false);
	}
	
	void checkMission(){
		countClicks++;
		print ("countClicks: "+ countClicks);
		
		// Clicks after the third still meet this test and set the object active again.
		if(countClicks >= 3 && bathSalt != null){
			bathSalt.SetActive(true);
		}else{
			
			return;
		}
	}
}
