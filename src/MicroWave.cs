using UnityEngine;

public class MicroWave : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (Input.GetMouseButtonDown(0)) {
		    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		    RaycastHit hit;
		    if (Physics.Raycast(ray, out hit)) {
			    //El mouse apunta al microondas
			    if (hit.collider.gameObject == this.gameObject) {
				    checkMission();
			    }
		    }
	    }
	}

	void checkMission()
	{
		print("Activando Microondas");
		// The flag is set, then the object removed, so it can't be clicked again.
		csVariablesGlobales.Microondas = true;
		GameObject.Destroy(this.gameObject);
	}
}
