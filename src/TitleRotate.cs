/*
 * After a click on this object, eases its rotation toward DInicial's each frame and loads the main
 * scene once the rotations compare equal.
 */
using UnityEngine;
using System;

public class TitleRotate : MonoBehaviour {
	bool debeRotar;
	public GameObject DInicial;
	DateTime HoraInicial;
	int numerotoques;
	
	// Use this for initialization
	void Start () {
		debeRotar = false;
		numerotoques = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// The first rotating frame raises the count to 1, so this runs on the next frame and
		// stores the start time once.
		if (numerotoques == 1){
			HoraInicial = DateTime.Now;
			numerotoques++;
		}
		if (debeRotar){
			numerotoques++;
			transform.rotation = Quaternion.Slerp(transform.rotation, DInicial.transform.rotation, Time.deltaTime * 2);
		}
		if (transform.rotation == DInicial.transform.rotation){
			Application.LoadLevel ("main");
		}
	}
	void OnMouseDown()
	{
		debeRotar = true;
		
	}
}
