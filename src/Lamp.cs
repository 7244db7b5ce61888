/*
 * Makes a clickable lamp. Each frame a left click is raycast from the main camera, and a hit on
 * this object turns on itemLight only once the global cord flag is set. Start switches the light
 * off.
 */
using UnityEngine;

public class Lamp : MonoBehaviour {
    public GameObject itemLight;

    // Use this for initialization
    void Start () {
        init();
	
	}

    // Update is called once per frame
    void Update() {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                //El mouse apunta a la lampara.
                if (hit.collider.gameObject == this.gameObject)
                {
                    checkMission();
                }
            }
        }
    }

    void init()
    {
        turnOffLight();
    }
    void checkMission()
    {
        // Without the flag the light stays off and only a console message is printed.
        if (csVariablesGlobales.CordonActivado)
        {
            turnOnLight();
        }
        else
        {
            print("Aun no tienes el cordón");
        }
    }
    void turnOffLight()
    {
        if (itemLight != null)
        {
            itemLight.SetActive(false);
        }
    }
    void turnOnLight()
    {
        if (itemLight != null)
        {
            itemLight.SetActive(true);
        }
    }
}
