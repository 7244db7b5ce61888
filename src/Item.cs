using UnityEngine;

public class Item : MonoBehaviour
{
	public string tagname;
	//animación del halo cuando el ítem puede ser cogido
	bool isHaloActivated;

	void Start ()
	{
		isHaloActivated = false;
		stopAniHalo ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flag is false after Start, so the first frame turns the halo on. Nothing here turns
		// it off afterwards.
		if (!isHaloActivated) {
			startAniHalo ();	
		}
	}

	void stopAniHalo ()
	{
		isHaloActivated = false;
		// Looked up by type name. Animator is toggled only when a Halo exists.
		Behaviour halo = (Behaviour)GetComponent ("Halo");
		if (halo != null) {
			halo.enabled = false;
			Behaviour anim = (Behaviour)GetComponent ("Animator");
			anim.enabled = false;
		}
	}

	void startAniHalo ()
	{
		isHaloActivated = true;
		Behaviour halo = (Behaviour)GetComponent ("Halo");
		if (halo != null) {
			halo.enabled = true;
			Behaviour anim = (Behaviour)GetComponent ("Animator");
			anim.enabled = true;
		}

	}
}
