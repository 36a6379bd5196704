/*
 * Public no-argument methods that hide this GameObject or enable and disable its UIButton or
 * UISpriteAnimation. The toggles do nothing when that component is absent.
 */
using UnityEngine;


public class ngui_button_Util : MonoBehaviour {
	
	void Start()
	{}

	void Update () {
		
	}

	public void setSelfDisActive()
	{
		gameObject.SetActive (false);
	}

	public void setSelfButtonDisActive()
	{
		UIButton _button = GetComponent<UIButton> ();
		// GetComponent returns null when the component is missing, and Unity's bool check is then
		// false.
		if(_button)
		{
			_button.enabled = false;
		}
	}

	public void setSelfButtonActive()
	{
		UIButton _button = GetComponent<UIButton> ();
		if(_button)
		{
			_button.enabled = true;
		}
	}

	public void setSelfUISpriteAnimationDisActive()
	{
		UISpriteAnimation uiSpriteAnimation = GetComponent<UISpriteAnimation> ();
		if(uiSpriteAnimation)
		{
			uiSpriteAnimation.enabled = false; 
		}
	}

	public void setSelfUISpriteAnimationActive()
	{
		UISpriteAnimation uiSpriteAnimation = GetComponent<UISpriteAnimation> ();
		if(uiSpriteAnimation)
		{
			uiSpriteAnimation.enabled = true; 
		}
	}
}
