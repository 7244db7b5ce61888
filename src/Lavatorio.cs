using UnityEngine;

public class Lavatorio : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // The ray comes from the main camera. Only a hit on this object's own collider counts, not
	    // one on something in front.
	    if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                //El mouse apunta a la lavatorio
                if (hit.collider.gameObject == this.gameObject)
                {
                    checkMission();
                }
            }
        }
	}

    void checkMission()
    {
        if (csVariablesGlobales.LlaveInglesaActivada)
        {
            csVariablesGlobales.LavatorioActivado = true;
        }
    }
}
