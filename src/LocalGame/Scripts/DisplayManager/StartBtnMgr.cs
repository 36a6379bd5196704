/*
 * Handles start-screen buttons: the settings button slides its children open or closed with their
 * tweens, and another button toggles game sound.
 */
namespace Sky.Privirex {
using UnityEngine;

public class StartBtnMgr : MonoBehaviour {

	bool isSetBtnOpend = false;

	/// <summary>
	/// Every child of the clicked button needs a TweenPosition; the first click plays the tweens
	/// forward and the next plays them in reverse.
	/// </summary>
	public void onSetBtnClick() {
		Transform trans = UIButton.current.transform;
		int count = trans.childCount;
		for(int i = 0; i < count; i ++) {
			Transform child = trans.GetChild(i);
			TweenPosition pos = child.GetComponent<TweenPosition>();
			if(!isSetBtnOpend) {
                pos.PlayForward();
			}else {
                pos.PlayReverse();
			}
		}
		isSetBtnOpend = !isSetBtnOpend;
	}
	public void onSwitchSound() {
		bool Opened = SoundManager.Instance.EnableSound;
		SoundManager.Instance.EnableSound = !Opened;
	}
}

}//namespace
