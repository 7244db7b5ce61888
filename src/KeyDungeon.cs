using UnityEngine;

public class KeyDungeon : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Only the nearest collider under the cursor counts, so objects in front block the click.
	    if (Input.GetMouseButtonDown(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit)) {
                //El mouse apunta a la llave.
                if (hit.collider.gameObject == this.gameObject) {
                    checkMission();
                }
            }
        }
	}

    void checkMission()
    {
        csVariablesGlobales.LlaveActivada = true;
        // Destroying the key makes the pickup happen once.
        GameObject.Destroy(this.gameObject);
    }
}
