/*
 * Drives the TV light from two shared flags: the light comes on once the remote control has been
 * used, and a later click on this TV sets the cord flag and switches the light off.
 */
using UnityEngine;

public class TV : MonoBehaviour {
    public Light itemLight;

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
        // Checked every frame, so the light turns on as soon as RemoteControl sets its flag, but
        // not once the cord flag is set.
        if(csVariablesGlobales.ControlRemotoActivado && !csVariablesGlobales.CordonActivado && !itemLight.enabled)
            {
						itemLight.enabled = true;
            }
	}
	void init(){
		if (csVariablesGlobales.ControlRemotoActivado == false) {
			itemLight.enabled = false;
		} else {
				itemLight.enabled = true;
		}
	}

	void checkMission(){
        print("ControlRemotoActivado: "+csVariablesGlobales.ControlRemotoActivado );
        print("CordonActivado: "+csVariablesGlobales.CordonActivado);
        if (csVariablesGlobales.ControlRemotoActivado && !csVariablesGlobales.CordonActivado){
					csVariablesGlobales.CordonActivado = true;
					itemLight.enabled = false;
		}else{
			
			return;
		}
	}
}
