using UnityEngine;

/// <summary>
/// Start, Update and FadeOut all have empty bodies.
/// </summary>
public class Player :  MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}

	void FadeOut (){

	}
}
