/*
 * Keeps one scene-wide map from animation type to a handler and plays animations on demand, found
 * through a lazily cached static instance. Start fills the map, and Play looks up the handler and
 * passes on the target user, the direction and a callback. One handler restarts grouped tweeners
 * on the inspector-assigned object lists, choosing the lists by the target user's team. Two
 * handlers check whether the target user leads MainTeam or ViceTeam. Each then spins the
 * three-icon card of whiteCtrl or blackCtrl and replays one pair of lists.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Sky.Privirex
{
	public class UIAnimationManager : MonoBehaviour
	{
		/// <summary>
		/// Cached after the first successful lookup so later calls skip the scene search.
		/// </summary>
		static UIAnimationManager instance;

		/// <summary>
		/// Filled in the inspector; each entry is activated and its UITweener components are
		/// restarted when the matching animation plays.
		/// </summary>
		public List<GameObject> USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ = new List<GameObject> ();
		public List<GameObject> USE_PROP_REFESH_MY1_CARD_GAMEOBJ = new List<GameObject> ();
		public List<GameObject> USE_PROP_ADD_ENEMY_CD_GAMEOBJ = new List<GameObject>();
		public List<GameObject> USE_PROP_ADD_MY_CD_GAMEOBJ = new List<GameObject>();
		public List<GameObject> USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ = new List<GameObject> ();
		public List<GameObject> USE_PROP_REFESH_MY2_CARD_GAMEOBJ = new List<GameObject> ();

		/// <summary>
		/// Empty until Start runs, so a Play before then does nothing.
		/// </summary>
		public Dictionary<UIAnimationName, DEL_Play_Ani> ani = new Dictionary<UIAnimationName, DEL_Play_Ani> ();

		public sheepCardCtrl	whiteCtrl;
		public sheepCardCtrl	blackCtrl;

		/// <summary>
		/// Searches the scene only while the cache is empty or destroyed; if no active instance
		/// exists it logs an error and returns the empty reference.
		/// </summary>
		public static UIAnimationManager GetInstance ()
		{
			if (!instance) {
				instance = FindObjectOfType (typeof(UIAnimationManager)) as UIAnimationManager;
				if (!instance) {
					Debuger.LogError ("There needs to be one active gameManager script on a GameObject in your scene");
				}
			}
			return instance;
		}

		void Start ()
		{
			// Only these three types get handlers, and the third maps an add-CD type to
			// Fun_ADD_ENEMY_CD.
			ani.Add (UIAnimationName.USE_PROP_REFESH_ENEMY_CARD, Fun_USE_PROP_REFESH_ENEMY_CARD);
			ani.Add (UIAnimationName.USE_PROP_REFESH_MY_CARD, Fun_USE_PROP_REFESH_MY_CARD);
			ani.Add (UIAnimationName.USE_PROP_ADD_ENEMY_CD, Fun_ADD_ENEMY_CD);
		}

		/// <summary>
		/// Types with no handler are ignored without error. Only Fun_ADD_ENEMY_CD reads forward,
		/// and only the refresh handlers pass callFun on.
		/// </summary>
		public void Play (UIAnimationName type, long tagUserId = 0, bool forward = true, Action callFun = null)
		{
			if (ani.ContainsKey (type)) {
				ani [type] (tagUserId, forward, callFun);
			}
		}

		/// <summary>
		/// A main-team user uses the MY lists, and anyone else uses the ENEMY lists. Forward resets
		/// groups 0 and 1 and plays group 0. Backward resets group 1, stops group 0 where it is and
		/// plays group 1 forward. Tweeners in other groups are left alone, and callFun is never
		/// called.
		/// </summary>
		void Fun_ADD_ENEMY_CD (long tagUserId, bool forward, Action callFun)
		{
			Debuger.Log ("Fun_ADD_ENEMY_CD");
			if (RuntimeGameData.IsInMainTeam (tagUserId)) {
				if (forward) {
					for (int i = 0; i < USE_PROP_ADD_MY_CD_GAMEOBJ.Count; i++) {
						USE_PROP_ADD_MY_CD_GAMEOBJ [i].SetActive (true);
						var tweens = USE_PROP_ADD_MY_CD_GAMEOBJ [i].GetComponents<UITweener> ();
						//clear
						for (int j = 0; j < tweens.Length; j++) {
							if (tweens [j].tweenGroup == 1) {
								tweens [j].ResetToBeginning ();
								tweens [j].enabled = false;
							} else if (tweens [j].tweenGroup == 0) {
								tweens [j].ResetToBeginning ();
								tweens [j].enabled = false;
							}
						}
						// Playing only starts after every tweener has been cleared, so the reset
						// cannot undo a freshly started group.
						for (int k = 0; k < tweens.Length; k++) {
							if (tweens [k].tweenGroup == 0) {
								tweens [k].Play (forward);
							}
						}
					}
				} else {
					for (int i = 0; i < USE_PROP_ADD_MY_CD_GAMEOBJ.Count; i++) {
						USE_PROP_ADD_MY_CD_GAMEOBJ [i].SetActive (true);
						var tweens = USE_PROP_ADD_MY_CD_GAMEOBJ [i].GetComponents<UITweener> ();
						//clear
						for (int j = 0; j < tweens.Length; j++) {
							if (tweens [j].tweenGroup == 1) {
								tweens [j].ResetToBeginning ();
								tweens [j].enabled = false;
							} else if (tweens [j].tweenGroup == 0) {
								// Group 0 is disabled without a reset, so it stays at the pose it
								// had reached.
								tweens [j].enabled = false;
							}
						}
						for (int k = 0; k < tweens.Length; k++) {
							if (tweens [k].tweenGroup == 1) {
								tweens [k].Play (true);
							}
						}
					}
				}
			} else {
				// Same steps as the main-team branch, applied to the ENEMY lists.
				if (forward) {
					for (int i = 0; i < USE_PROP_ADD_ENEMY_CD_GAMEOBJ.Count; i++) {
						USE_PROP_ADD_ENEMY_CD_GAMEOBJ [i].SetActive (true);
						var tweens = USE_PROP_ADD_ENEMY_CD_GAMEOBJ [i].GetComponents<UITweener> ();
						//clear
						for (int j = 0; j < tweens.Length; j++) {
							if (tweens [j].tweenGroup == 1) {
								tweens [j].ResetToBeginning ();
								tweens [j].enabled = false;
							} else if (tweens [j].tweenGroup == 0) {
								tweens [j].ResetToBeginning ();
								tweens [j].enabled = false;
							}
						}
						for (int k = 0; k < tweens.Length; k++) {
							if (tweens [k].tweenGroup == 0) {
								tweens [k].Play (forward);
							}
						}
					}
				} else {
					for (int i = 0; i < USE_PROP_ADD_ENEMY_CD_GAMEOBJ.Count; i++) {
						USE_PROP_ADD_ENEMY_CD_GAMEOBJ [i].SetActive (true);
						var tweens = USE_PROP_ADD_ENEMY_CD_GAMEOBJ [i].GetComponents<UITweener> ();
						//clear
						for (int j = 0; j < tweens.Length; j++) {
							if (tweens [j].tweenGroup == 1) {
								tweens [j].ResetToBeginning ();
								tweens [j].enabled = false;
							} else if (tweens [j].tweenGroup == 0) {
								tweens [j].enabled = false;
							}
						}
						for (int k = 0; k < tweens.Length; k++) {
							if (tweens [k].tweenGroup == 1) {
								tweens [k].Play (true);
							}
						}
					}
				}

			}
		}

		/// <summary>
		/// Gathers the three icons, spins their parent away and back, and then spreads the icons
		/// out again. cdPlay is false for the whole sequence. Example: CurSheepIndex 2 gives icons
		/// 2, 0 and 1, and with dir -1 and euler 120 the parent turns to y -120.
		/// </summary>
		void RefreshCardAnimation (sheepCardCtrl cardCtrl, float euler, Action callback)
		{
			// Captured by the first finish handler, which runs it midway, while the parent is
			// turned away.
			Action LoopComplicate = callback;

			cardCtrl.cdPlay = false;
			var nowSheeIndex = cardCtrl.CurSheepIndex;
			var cdPos = cardCtrl.cdPos;
			var nowSheep = cardCtrl._goSheepIcon [nowSheeIndex].transform;
			var nextSheep1 = cardCtrl._goSheepIcon [(nowSheeIndex + 1) % 3].transform;
			var nextSheep2 = cardCtrl._goSheepIcon [(nowSheeIndex + 2) % 3].transform;

			// The rotation is applied to the parent of the third icon, which moves every child
			// with it.
			Transform parent = nextSheep2.parent;

			// Gathers all three icons at the middle slot before the spin, which starts after its
			// 0.5 s delay.
			TweenPosition.Begin (nowSheep.gameObject, 0.3f, cdPos [1]);
			TweenPosition.Begin (nextSheep1.gameObject, 0.3f, cdPos [1]);
			TweenPosition.Begin (nextSheep2.gameObject, 0.3f, cdPos [1]);

			// Reuses a rotation tweener already on the parent, or adds one if none exists.
			var tr = parent.GetComponent<TweenRotation> ();
			if (tr == null) {
				tr = parent.gameObject.AddComponent<TweenRotation>();
			}
			Vector3 eluer = Vector3.zero;
			tr.from = eluer;
			eluer.y = cardCtrl.dir * euler;
			tr.to = eluer;
			tr.duration = 0.3f;
			tr.delay = 0.5f;
			// Clearing drops handlers left from an earlier use of a reused tweener, so they do not
			// fire twice.
			tr.onFinished.Clear ();
			tr.onFinished.Add (new EventDelegate (delegate() {
				if (LoopComplicate != null) {
					LoopComplicate();
				}
				// A second tweener plays the reverse turn, with the same duration and delay. The
				// first is destroyed once this one has started.
				var _tr2 = parent.gameObject.AddComponent<TweenRotation>();
				_tr2.from = tr.to;
				_tr2.to = tr.from;
				_tr2.duration = tr.duration; _tr2.delay = tr.delay; 
				_tr2.onFinished.Clear ();
				_tr2.onFinished.Add (new EventDelegate (delegate() {
					Destroy(_tr2);
					// The index is read again because the callback may have changed CurSheepIndex.
					var nowSheeIndex1 = cardCtrl.CurSheepIndex;
					var nowSheep1 = cardCtrl._goSheepIcon [nowSheeIndex1].transform;
					var nextSheep1One = cardCtrl._goSheepIcon [(nowSheeIndex1 + 1) % 3].transform;
					var nextSheep2Two = cardCtrl._goSheepIcon [(nowSheeIndex1 + 2) % 3].transform;
					// The current icon goes to slot 0 and the next two go to slots 1 and 2. Then
					// cdPlay is turned back on.
					TweenPosition.Begin (nowSheep1.gameObject, 0.3f, cdPos [0]);
					TweenPosition.Begin (nextSheep1One.gameObject, 0.3f, cdPos [1]);
					TweenPosition.Begin (nextSheep2Two.gameObject, 0.3f, cdPos [2]);
					cardCtrl.cdPlay = true;

				}));
				_tr2.ResetToBeginning ();
				_tr2.PlayForward();
				Destroy(tr);
			}));
			tr.ResetToBeginning ();
			tr.PlayForward ();
		}

		/// <summary>
		/// 刷新卡片损失CD
		/// </summary>
		void Fun_USE_PROP_REFESH_ENEMY_CARD (long tagUserId, bool forward, Action callFun)
		{
			// Only the user ids at MainTeam[0] and ViceTeam[0] are handled. Any other id plays
			// nothing and never calls callFun.
			if (tagUserId == RuntimeGameData.MainTeam[0].playerInfo.userId) {
				RefreshCardAnimation (whiteCtrl, 120, callFun);
				for (int i = 0; i < USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ.Count; i++) {
					USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ [i].SetActive (true);
					// Every tweener is reset, but only the one GetComponent returns is played.
					var uis = USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ [i].GetComponents<UITweener> ();
					for (int j = 0; j < uis.Length; j++) {
						uis [j].ResetToBeginning ();
					}
					USE_PROP_REFESH_ENEMY1_CARD_GAMEOBJ [i].GetComponent<UITweener> ().Play (true);
				}
			} else if (tagUserId == RuntimeGameData.ViceTeam[0].playerInfo.userId) {
				RefreshCardAnimation (blackCtrl, 119.7f, callFun);
				for (int i = 0; i < USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ.Count; i++) {
					USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ [i].SetActive (true);
					var uis = USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ [i].GetComponents<UITweener> ();
					for (int j = 0; j < uis.Length; j++) {
						uis [j].ResetToBeginning ();
					}
					USE_PROP_REFESH_ENEMY2_CARD_GAMEOBJ [i].GetComponent<UITweener> ().Play (true);
				}
			}

		}

		/// <summary>
		/// 刷新卡片损失CD
		/// </summary>
		void Fun_USE_PROP_REFESH_MY_CARD (long tagUserId, bool forward, Action callFun)
		{
			// Same routing as the enemy version, but it replays the MY lists.
			if (tagUserId == RuntimeGameData.MainTeam[0].playerInfo.userId) {
				RefreshCardAnimation (whiteCtrl, 120, callFun);
				for (int i = 0; i < USE_PROP_REFESH_MY1_CARD_GAMEOBJ.Count; i++) {
					USE_PROP_REFESH_MY1_CARD_GAMEOBJ [i].SetActive (true);
					var uis = USE_PROP_REFESH_MY1_CARD_GAMEOBJ [i].GetComponents<UITweener> ();
					for (int j = 0; j < uis.Length; j++) {
						uis [j].ResetToBeginning ();
					}
					USE_PROP_REFESH_MY1_CARD_GAMEOBJ [i].GetComponent<UITweener> ().Play (true);
				}
			} else if (tagUserId == RuntimeGameData.ViceTeam[0].playerInfo.userId) {
				RefreshCardAnimation(blackCtrl, 119.7f, callFun);
				for (int i = 0; i < USE_PROP_REFESH_MY2_CARD_GAMEOBJ.Count; i++) {
					USE_PROP_REFESH_MY2_CARD_GAMEOBJ [i].SetActive (true);
					var uis = USE_PROP_REFESH_MY2_CARD_GAMEOBJ [i].GetComponents<UITweener> ();
					for (int j = 0; j < uis.Length; j++) {
						uis [j].ResetToBeginning ();
					}
					USE_PROP_REFESH_MY2_CARD_GAMEOBJ [i].GetComponent<UITweener> ().Play (true);
				}
			}
		}

		public void SetGameObjActiveFalse (GameObject obj)
		{
			// A null argument throws.
			obj.SetActive (false);
		}
	}
}
