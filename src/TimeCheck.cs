using UnityEngine;

/// <summary>
/// Holds two references, but Start and Update are empty.
/// </summary>
public class TimeCheck : MonoBehaviour {

	public GameObject DNormal;
	public GameObject DCuernos;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
