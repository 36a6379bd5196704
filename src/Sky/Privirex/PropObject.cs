/*
 * Shows one networked prop on a game lane and reports sheep collisions with it. init stores the
 * lane, slot, type and user ids, then calls awake. awake gathers the PropItem children, parents
 * the prop under the "Prop" object and places it with getPropPos. showProp then turns on the child
 * that matches the type's id range. A moving sheep that touches the prop sends a collision request
 * through PropObjectManager, and the outcome comes back through getPropBySheep. On success the
 * sheep reacts and the prop is removed; on failure the prop tumbles off screen and is removed when
 * that tween ends.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using QFramework;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class PropObject : NetWorkObject
    {

        /// <summary>
        /// Both ids are set in init and compared with each other: they pick the sprite variant for
        /// ids above 9000, and for type 9001 they decide whether a collision is reported.
        /// </summary>
        long _myusrid = 0;
        long _owerUsrid = 0;

        private int _type = 0;
        public int type
        {
            get { return _type; }
            set
            {
                _type = value;
            }
        }
        public GameObject parentObj = null;
        public PropItem[] PropItems;

        public GameObject propFlyEffect;
        public ParticleSystem propParticle;
        int _posX;
        public int posX
        {
            get
            {
                return _posX;
            }
            set
            {
                _posX = value;
            }
        }

        int _lineid = 0;
        public int lineid
        {
            get { return _lineid; }
            set
            {
                _lineid = value;
            }
        }

        /// <summary>
        /// The grass sprite is swapped and its scale tween replayed only when the new type is
        /// higher, e.g. 4003 gives "grass_3". type is overwritten even when the new type is not
        /// higher.
        /// </summary>
        public void lvUp(int propType)
        {
            if (propType > type)
            {
                // This uses PropItems[0], which awake fills, so lvUp must run after init.
                TweenScale ts = PropItems[0].gameObject.GetComponentInChildren<TweenScale>(true);
                ts.transform.localScale = Vector3.zero;
                ts.gameObject.GetComponent<UISprite>().spriteName = "grass_" + (propType - 4000);
                ts.ResetToBeginning();
                ts.PlayForward();

                // The particle is stopped first so that it keeps playing only for types 4003 and
                // above.
                propParticle.Stop();
                if (propType >= 4003)
                {
                    propParticle.Play();
                }
            }
            type = propType;
        }

        /// <summary>
        /// The fields are set before awake because awake positions the prop from lineid, posX and
        /// _myusrid. showProp needs the PropItems that awake collects. The method returns true on
        /// every path.
        /// </summary>
        public bool init(int lineId, int objectId, int posX, int propType, long userId = 0)
        {

            this._myusrid = NetworkGameData.Users.userId;
            this._owerUsrid = userId;
            this.lineid = lineId;
            this.Id = objectId;
            this.posX = posX;

            this.type = propType;

            awake();
            showProp(this.type);

            return true;
        }

        /// <summary>
        /// The id range picks the child by name: 2001–2999 uses "2000", 4001–4999 uses "4000", and
        /// anything above 9000 uses "9000". The bounds are exclusive, so ids such as 2000, 3000 or
        /// 4000 show nothing.
        /// </summary>
        private void showProp(int id)
        {
            if (id > 2000 && id < 3000)
            {//幸运物品
                for (int i = 0; i < PropItems.Length; i++)
                {
                    if (PropItems[i].name == "2000")
                    {
                        PropItems[i].gameObject.SetActive(true);
                        if (id == 2001 || id == 2003)
                        {
                            PropItems[i].gameObject.GetComponent<UISprite>().spriteName = "propbg1";
                        }
                        else
                        {
                            PropItems[i].gameObject.GetComponent<UISprite>().spriteName = "propbg2";
                        }

                        // Unity lists the item's own sprite first, so index 1 is the first sprite
                        // below it, which gets the prop image.
                        PropItems[i].gameObject.GetComponentsInChildren<UISprite>()[1].spriteName = SkyTools.getPropImg(id);
                        TweenPosition tp = PropItems[i].gameObject.GetComponentsInChildren<TweenPosition>(true)[0];
                        tp.from = PropItems[i].gameObject.transform.position;
                        // The item floats 30 units up from its current world position.
                        tp.to = PropItems[i].gameObject.transform.position + new Vector3(0, 30, 0);
                        tp.PlayForward();
                    }
                }
            }
            else if (id > 4000 && id < 5000)
            {//草
                for (int i = 0; i < PropItems.Length; i++)
                {
                    if (PropItems[i].name == "4000")
                    {
                        PropItems[i].gameObject.GetComponent<UISprite>().spriteName = SkyTools.getPropImg(id);
                        PropItems[i].gameObject.SetActive(true);
                    }
                }
            }
            else if (id > 9000)
            {
                for (int i = 0; i < PropItems.Length; i++)
                {
                    if (PropItems[i].name == "9000")
                    {
                        PropItems[i].gameObject.SetActive(true);
                        // The owner sees the base image, and every other user sees the "_1"
                        // variant.
                        PropItems[i].gameObject.GetComponent<UISprite>().spriteName = SkyTools.getPropImg(id) + (_myusrid == _owerUsrid ? string.Empty : "_1");
                    }
                }
            }
        }

        /// <summary>
        /// The item is found by matching its name to id. level indexes that item's TweenScale
        /// array, inactive children included.
        /// </summary>
        void upProp(int id, int level)
        {
            for (int i = 0; i < PropItems.Length; i++)
            {
                if (PropItems[i].name == id.ToString())
                {
                    TweenScale[] ts = PropItems[i].gameObject.GetComponentsInChildren<TweenScale>(true);
                    ts[level].PlayForward();
                }
            }
        }

        /// <summary>
        /// y and z come from the "gopoint-&lt;lineId&gt;" child, and the x size comes from
        /// "PosX&lt;|PosX|&gt;". The sign of PosX chooses the side, and the result is mirrored when
        /// isInteam(userid) is not 1. Example: PosX = -2 reads PosX2.x = 150 and gives -150, or 150
        /// for the other team. If no parent object is found, the method returns Vector3.zero.
        /// </summary>
        public static Vector3 getPropPos(long userid, int lineId, int PosX, GameObject temp_parentObj = null)
        {
            int line_offset_ = 0;
            GameObject Tobj = temp_parentObj == null ? GameObject.Find("Prop") : temp_parentObj;
            if (Tobj)
            {
                Transform T_line = Tobj.transform.Find("gopoint-" + lineId).transform;

                float actpos_x_ = 0;
                if (PosX == 0)
                {
                    actpos_x_ = 0;
                }
                else
                {
                    int pos = Mathf.Abs(PosX);
                    actpos_x_ = ((PosX / pos) * Tobj.transform.Find("PosX" + pos).transform.localPosition.x) * (gameManager.GetInstance().isInteam(userid) == 1 ? 1 : -1);
                }

                float actpos_y_ = T_line.localPosition.y + line_offset_;

                return new Vector3(actpos_x_, actpos_y_, T_line.localPosition.z);
            }
            return Vector3.zero;
        }

        /// <summary>
        /// Unity does not call this lowercase method by itself; init calls it. The scale is reset
        /// after reparenting so the prop keeps unit scale under "Prop".
        /// </summary>
        void awake()
        {
            PropItems = transform.GetComponentsInChildren<PropItem>(true);
            transform.parent = GameObject.Find("Prop").transform;
            transform.localScale = Vector3.one;
            transform.localPosition = getPropPos(_myusrid, lineid, posX);
        }
        // Update is called once per frame
        void Update()
        {
        }

        void OnTriggerEnter2D(Collider2D coll)
        {
            // Only colliders tagged "sheeppoint" whose parent holds a moving sheep (nowSpeed > 0)
            // count.
            if (coll.tag != "sheeppoint") return;

            sheep _sp = coll.transform.parent.GetComponent<sheep>();
            if (_sp && _sp.nowSpeed > 0)
            {
                if (type == 9001)
                {//只有被对方撞上时才发送
                    if (_sp.userId != _owerUsrid)
                    {
                        PropObjectManager.GetInstance().sendCollisionPropReq(Id, _sp.userId, _sp.Id);
                    }
                }
                else
                {
                    PropObjectManager.GetInstance().sendCollisionPropReq(Id, _sp.userId, _sp.Id);
                }
            }
        }


        /// <summary>
        /// A userId of 0 means the user is read from the sheep. On success the prop is removed at
        /// once; on failure DropProp plays the fall, and removal waits for OnDropFinished.
        /// </summary>
        public virtual void getPropBySheep(int sheepId, long userId, bool isSuccess, Score addScore, int slotId)
        {
            if (userId == 0)
            {
                sheep sp_ = sheep.getSheep(sheepId);
                userId = sp_.userId;
            }
            if (isSuccess)
            {
                // All five grass sizes give the GetGlass bubble, and every other type gives
                // GetProp.
                switch ((yangyang.Type.PropType)type)
                {
                    case yangyang.Type.PropType.S_GRASS:
                    case yangyang.Type.PropType.M_GRASS:
                    case yangyang.Type.PropType.L_GRASS:
                    case yangyang.Type.PropType.XL_GRASS:
                    case yangyang.Type.PropType.XXL_GRASS:
                        {
                            sheep.getSheep(sheepId).setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetGlass);
                            break;
                        }

                    default:
                        {
                            sheep.getSheep(sheepId).setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_GetProp);
                            // Only the local user's pickups raise EVENT_GETPROP and the fly
                            // effect.
                            if (userId == _myusrid)
                            {   
                                List<PropHole> myInGamephs = QSingleton<PropManager>.Instance.myInGamePropHole;
                                for (int i = 0; i < QSingleton<PropManager>.Instance.myPropHole.Count; i++)
                                {
                                    // The holes are scanned in order and the scan stops at the
                                    // first locked one. When slotId is not -1, the event is sent
                                    // once and the loop ends; when it is -1, the loop finishes
                                    // without doing anything.
                                    if (QSingleton<PropManager>.Instance.myPropHole[i].isLock)
                                    {//后面所有的格子都属于锁定状态，不用执行检测
                                        break;
                                    }
                                    if (slotId != -1)
                                    {
                                        UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("EVENT_GETPROP", slotId);
                                        showflyEffect(inGame_prop.GetInstance().props[slotId].transform.position);
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                }

                if (addScore != null)
                {
                    sheep sp_ = sheep.getSheep(sheepId);
                    // Passing 1 marks the score as the local user's; any other user's score gets
                    // 0.
                    gameManager.GetInstance().AddScore(userId == _myusrid ? 1 : 0, sp_.transform.position, addScore, list.GetList(true, sp_.ListId), 0, false, true);
                }

                PropObjectManager.GetInstance().RemoveProp(Id);
            }
            else
            {
                DropProp(sheep.getSheep(sheepId));

                sheep.getSheep(sheepId).setAngry(BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_RemoveProp);
            }
        }
        void showflyEffect(Vector3 Tpos)
        {
        }

        /// <summary>
        /// After 0.4 s, a copy of propFlyEffect appears 0.2 units above the prop and tweens to Tpos
        /// in world space over 1 s. When the tween ends, the copy is handed to TweenCtrl to be
        /// destroyed.
        /// </summary>
        IEnumerator Effect(Vector3 Tpos)
        {
            yield return new WaitForSeconds(0.4f);
            GameObject eff = GameObject.Instantiate(propFlyEffect) as GameObject;
            eff.transform.parent = gameObject.transform.parent;
            eff.transform.localScale = Vector3.one * 1f;
            eff.transform.position = gameObject.transform.position + new Vector3(0f, 0.2f, 0f);
            eff.SetActive(true);

            TweenPosition t1 = TweenPosition.Begin(eff, 1, Tpos, true);
            EventDelegate.Add(t1.onFinished, delegate ()
            {
                eff.GetComponent<TweenCtrl>().OnfinishDestory(eff);
            });
        }

		private void DropProp(sheep sheep)
		{
			// The collider is destroyed first so that no further trigger events fire while the
			// prop falls.
			Destroy (gameObject.GetComponent<Collider2D> ());
			Transform[] children = gameObject.GetComponentsInChildren<Transform>();
			foreach(Transform child in children)
			{
				if(child.name=="shadow")
				{
					child.gameObject.SetActive(false);
				}
			}
			// Existing tweens are reused and only added when absent. The rotation loops one full
			// turn every 0.2 s while the position tween runs for 0.8 s.
			TweenRotation tr=transform.GetComponent<TweenRotation>();
			if(tr==null)
			{
				tr=gameObject.AddComponent<TweenRotation>();
			}
			tr.from = transform.localEulerAngles;
			tr.to = new Vector3(0,0,360);
			tr.style = UITweener.Style.Loop;
		
			tr.duration = .2f;

			TweenPosition tp=transform.GetComponent<TweenPosition>();
			if(tp==null)
			{
				tp=gameObject.AddComponent<TweenPosition>();
			}
			tp.from = transform.localPosition;
			tp.to = GetDropPos(sheep.direction);
			tp.duration = .8f;
			tp.onFinished.Add(new EventDelegate(OnDropFinished));
			tp.PlayForward();
			tr.PlayForward();
		}
		/// <summary>
		/// The prop flies away from the sheep's direction by a random 400–1200 units, is clamped to
		/// ±902 in x, and is pushed to ±700 in y, keeping the sign of its current y (0 counts as
		/// positive). Example: at x 100, y -50 with direction 1, a roll of 500 gives x -400 and y
		/// -700. A roll of 1100 gives -1000, which is clamped to -902.
		/// </summary>
		private Vector3 GetDropPos(int direction)
		{
			float outscreen_y_pos=650; 
			float outscreen_x_pos=902;
			float _x_ = 200;

			Vector3 tempPos = transform.localPosition;
			float tempX = UnityEngine.Random.Range (_x_ * 2, _x_ * 6);
			direction *= -1;
			tempPos.x += tempX*direction;
			tempPos.x = Mathf.Abs (tempPos.x)>outscreen_x_pos? outscreen_x_pos*direction: tempPos.x;
			int _direction = tempPos.y == 0 ? 1 : (int)(tempPos.y / Mathf.Abs (tempPos.y));
			tempPos.y = (outscreen_y_pos + 50) * _direction;
			return tempPos;
		}

		private void OnDropFinished()
		{
			PropObjectManager.GetInstance ().RemoveProp (Id);
		}
	}
}
