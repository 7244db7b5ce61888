/*
 * Drives one inventory row. Mouse handlers toggle its Animator to highlight it, and at most one
 * row among its siblings stays selected. setImage puts a sprite on its child named Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemUI : MonoBehaviour {
	bool selected;
	[HideInInspector]
	public string tagname;

	// Use this for initialization
	void Start () {
		stopAni ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void onMouseDown()
	{
		// Clears the selected flag and highlight on every sibling, this row included, before
		// selecting this one.
		unselectedAllItemsUI ();
		selected = true;
		setActive (true);
	}

	public void onMouseOver()
	{
		setActive (true);
	}

	public void onMouseOut()
	{
		// A selected row keeps its highlight after the pointer leaves.
		if (!selected) {
			setActive (false);	
		}
	}

	public void setImage(Sprite image)
	{
		
		Transform childImage = transform.FindChild ("Image");
			
		if (childImage != null){
			childImage.GetComponent<Image> ().sprite = image;
		}
	}


	
	public void setActive(bool active)
	{
		if (active)
			startAni ();
		else
			stopAni ();
	}

	void unselectedAllItemsUI()
	{
		foreach (Transform item in transform.parent)
		{
			ItemUI itemUI = item.GetComponent<ItemUI>();
			
			if (itemUI != null)
			{
				itemUI.selected = false;
				itemUI.setActive(false);
			}
		}
	}




	void stopAni()
	{
		Behaviour anim = (Behaviour)GetComponent ("Animator");
		
		if (anim != null) {
			anim.enabled = false;
		}
	}
	
	void startAni()
	{
		Behaviour anim = (Behaviour)GetComponent ("Animator");

		if (anim != null) {
			anim.enabled = true;
		}
	}
}
