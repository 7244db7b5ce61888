using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Stores clicked objects by hiding them and drops them back last in, first out.
/// </summary>
public class MousePickUp : MonoBehaviour
{

    /// <summary>
    /// Objetos.
    /// </summary>
    //Objeto a mover
    private GameObject objMover;
    //Objeto a guardar
    private GameObject objGuardar;
    //Variable que muestra si hay un objeto bloqueado
    private bool lockObj;
    //Distancia a la cual se dejará un objeto si no se le está mirando
    private float distance;
    //Punto en la pantalla
    Vector3 screenPoint;
    Vector3 offset;
    Vector3 newPos;
    //Player
    public GameObject PersonajePrincipal;
    //Puede dejar?
    private bool PuedeDejar;

    // Use this for initialization
    void Start()
    {
        //Se inicia en falso
        lockObj = false;
        PuedeDejar = true;
    }

    // Update is called once per frame
    void Update()
    {       
        // Fires every frame the right button is held alone. Each stored object is hidden, so the
        // next frame's ray can hit and store whatever lay behind it.
        if (Input.GetMouseButton(1) && !Input.GetMouseButton(2) && !Input.GetMouseButton(0))
        {
            //Para saber qué objeto le apunté con el rayo, y poder realizar sobre él diferentes tipos de operaciones, como evadir o bloquear, entre otros.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            //Guardar información del objeto al que le estoy haciendo clic sobre él
            RaycastHit hit = new RaycastHit();
                // Skips the object named "Plane" and anything tagged Player. Only the first
                // collider hit counts.
                if (Physics.Raycast(ray.origin, ray.direction, out hit) && !lockObj && hit.collider.gameObject.name != "Plane" && hit.collider.gameObject.tag != "Player")
                {
                    objGuardar = hit.collider.gameObject;
						csVariablesGlobales.ListaObjetos.Add(objGuardar);
						hit.collider.gameObject.SetActive(false);
                }
        }

        //Si dejo un objeto después de haber visto un objeto
        if (Input.GetMouseButton(2) && !Input.GetMouseButton(1) && !Input.GetMouseButton(0) && PuedeDejar && csVariablesGlobales.ListaObjetos.Count > 0)
        {
               
                    //Dejarlo
                    //Posicionarlo delante del jugador
                    csVariablesGlobales.ListaObjetos[csVariablesGlobales.ListaObjetos.Count - 1].transform.position = PersonajePrincipal.transform.position + PersonajePrincipal.transform.forward;
					csVariablesGlobales.ListaObjetos[csVariablesGlobales.ListaObjetos.Count - 1].SetActive(true);
					csVariablesGlobales.ListaObjetos.Remove(csVariablesGlobales.ListaObjetos[csVariablesGlobales.ListaObjetos.Count - 1]);
					// Blocks more drops until the middle button is released, so one press drops
					// only one object.
					PuedeDejar = false;
        }

        if (Input.GetMouseButtonUp(2))
        {
            PuedeDejar = true;
        }

    }
    void FixedUpdate()
    {
    }
}
