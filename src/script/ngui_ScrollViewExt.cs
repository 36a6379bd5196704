/*
 * Turns an NGUI scroll bar into a left/right swipe. On release, a value above 0.5 fires goRight
 * and a value below fires goLeft. The bar then snaps back to 0.5.
 */
using System.Collections.Generic;
using UnityEngine;



public class ngui_ScrollViewExt : MonoBehaviour {
	private float curVaule = 0.5f;
	public UIScrollBar cur;
	public List<EventDelegate> goLeft = new List<EventDelegate>();
	public List<EventDelegate> goRight = new List<EventDelegate>();
	public void onUIEventRelease()
	{
		if (cur.value > curVaule) 
		{
			EventDelegate.Execute(goRight);
		}
		else if (cur.value < curVaule)
		{
			EventDelegate.Execute(goLeft);
		}
		cur.value = 0.5f;
	}

	// Use this for initialization
	void Start () {
		cur.value = 0.5f;
		curVaule = 0.5f;

	}
	
	// Update is called once per frame
	void Update () {
	}
}
