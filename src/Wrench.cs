/*
 * Left-clicking this object through a camera raycast sets the shared wrench flag and destroys the
 * object, so it can be picked only once.
 */
using UnityEngine;

public class Wrench : MonoBehaviour {
	// Use this for initialization
	void Start () {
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
		print ("Activando llave inglesa");
		csVariablesGlobales.LlaveInglesaActivada = true;
		Destroy(this.gameObject);
	}
}
