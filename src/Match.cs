using UnityEngine;

public class Match : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit)) {
                //El mouse apunta a los Cerillos.
                if (hit.collider.gameObject == this.gameObject) {
                    checkMission();
                }
            }
        }
	}

    void checkMission()
    {
        print("Activando cerillos");
        // The flag is set before the object is removed, so the match can be collected only once.
        csVariablesGlobales.CerillosActivado = true;
        GameObject.Destroy(this.gameObject);
    }
}
