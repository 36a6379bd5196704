/*
 * Each instance is one spawn lane on one side of the field. Awake registers the lane in the static
 * Buttons table, and the static helpers use that table to route player input, AI and server calls
 * to a lane. Click and AiClick only send a set-down request, and only after the card cooldown and
 * a six-frame local cooldown have passed. The sheep itself appears when RealyClick receives the
 * server's sheep id: it takes a pooled sheep, fills its stats from the card and places it behind
 * the lane's last sheep. onSheepReached and Update together keep a combo count, which ends after a
 * full one-second window with no arrivals.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class list : MonoBehaviour
    {
        public GameObject goPoint;
        public GameObject SheepObj;
        public GameObject TargetPoint;
        private Transform SheepObjTrans;
        /// <summary>
        /// This is -1 for lanes left of world x = 0 and 1 otherwise. It is copied to each sheep and
        /// used as the sign of every spawn offset.
        /// </summary>
        private int direction;
        /// <summary>
        /// Keys are the side flag as text followed by the lane digit, such as "True1". Awake builds
        /// them with string.Concat, and the static helpers build them with isplayer.ToString() +
        /// lineid; the two forms must keep producing the same string.
        /// </summary>
        public static Dictionary<string, list> Buttons = new Dictionary<string, list>();

        private sheepBase _sheepBase;
        private sheepCardCtrl _sheepCardCtrl;
        public int listid;
        /// <summary>
        /// This counts Update frames, not seconds. A click sets it to 6, which blocks further
        /// clicks on this lane for six frames.
        /// </summary>
        private int netcd = 6;
        public bool bPlayer;
        private static TweenRotation camera_tr;
        private UISprite bubble_sheepIcon;
        private TweenAlpha ta_bubble;

        private float lastTime = 0;
        /// <summary>
        /// This is measured in seconds of gameManager.GameFixedTimeS and is shared by every lane.
        /// </summary>
        private static float hitWait =1;
        /// <summary>
        /// onSheepReached sets this, and each one-second tick in Update consumes it. A tick that
        /// finds it false ends the combo.
        /// </summary>
        private bool sheepReached = false;
        /// <summary>
        /// This counts arrivals from both sides, while selfDoubleHit counts only the main player's
        /// sheep.
        /// </summary>
        public int doubleHit { get; private set; }
        public int selfDoubleHit { get; private set; }
        private void Awake()
        {
            // The object name must end in a single digit, or int.Parse throws. Only lanes 1 to 9
            // can be keyed this way.
            string stid = gameObject.name.Substring(gameObject.name.Length - 1, 1);
            if (Buttons.ContainsKey(string.Concat(bPlayer, stid)))
            {
                // The old entry is removed first so that a reloaded lane replaces its stale
                // registration instead of making Add throw on a duplicate key.
                Buttons.Remove(string.Concat(bPlayer, stid));              
            }
            Buttons.Add(string.Concat(bPlayer, stid), this);
            listid = int.Parse(stid);
            direction = transform.position.x < 0 ? -1 : 1;

            _sheepBase = sheepBase.GetInstance();
            _sheepCardCtrl = transform.GetComponentInParent<sheepCardCtrl>();
            lastTime = Time.time;
            sheepReached = false;
            InitDoubleHitLbl();
        }
        private void Update()
        {
            // This ticks once per rendered frame, whatever the frame rate.
            if (netcd > 0)
            {
                netcd--;
            }
            // The combo check runs at most once per second of game fixed time. lastTime resets
            // only when a tick fires, not on every frame.
            if ((gameManager.GetInstance().GameFixedTimeS - lastTime >= hitWait))
            {
                lastTime =gameManager.GetInstance().GameFixedTimeS;
                // No sheep arrived in the last window, so the combo ends. Pending streak tips are
                // announced before the counters are cleared.
                if (sheepReached == false) {
                    // A run of five or more sheep of the same type, for types 1 to 3, gets a tip.
                    // Other types get none.
                    if (sameSheepNum.sheepNum >= 5)
                    {
                        switch (sameSheepNum.sheepTyp) {
                            case 1:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip1");
                                break;
                            case 2:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip2");
                                break;
                            case 3:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip3");
                                break;
                        }
                    }
                    sameSheepNum.sheepTyp = 0;
                    sameSheepNum.sheepNum = 0;
                    // Only the exact totals 3, 5 and 8 get a tip, and so does 12 or more. For
                    // example, a combo ending at 4 or 6 shows nothing.
                    if (selfDoubleHit >= 12)
                    {
                        UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip4");
                    }
                    else {
                        switch (selfDoubleHit)
                        {
                            case 3:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip5");
                                break;
                            case 5:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip6");
                                break;
                            case 8:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("SHOW_KEBAB", "sheepTip7");
                                break;
                        }
                    }
                    doubleHit = 0;
                    selfDoubleHit = 0;
                    HideDoubleHitTime();
                }
                else
                {
                    // An arrival happened in this window, so the combo continues. The flag is
                    // cleared so that the next window must have its own arrival.
                    sheepReached = false;
                }
            }
        }

        public static bool isCD(bool isplayer)
        {
            // This always checks lane 1 of the given side.
            return Buttons[isplayer.ToString() + 1].isCD();
        }

        public static void Click(bool isplayer, int lineid)
        {
            Buttons[isplayer.ToString() + lineid].AiClick();
        }

        public static void RealyClick(long playerid, int lineid, int sheepId)
        {            
            // The sheep belongs to the player's side only when isInteam returns exactly 1.
            bool isplayer = gameManager.GetInstance().isInteam(playerid) == 1;
            Buttons[isplayer.ToString() + lineid].RealyClick(sheepId);
        }

        public static void RealyClick(bool isplayer, int lineid, int sheepId)
        {

            Buttons[isplayer.ToString() + lineid].RealyClick(sheepId);
        }

        public bool isCD()
        {
            if (!_sheepCardCtrl.isCDOver())
                return true;
            if (netcd > 0)
                return true;
            return false;
        }

        public sheep newSheep()
        {
            sheep tempSheep = null;
            // The local position set here is overwritten later by RealyClick through
            // GetSpawnPoint.
            GameObject sheepObj = Singleton<SheepPool>.GetInstance().PopFreeObject(true);
            sheepObj.transform.localPosition = Vector3.zero;
            sheepObj.transform.parent = transform.parent;
            sheepObj.transform.localScale = new Vector3(1, 1, 1);
            tempSheep = sheepObj.GetComponent<sheep>();
            tempSheep.direction = direction;
            tempSheep.Init();
            return tempSheep;
        }

        public void RealyClick(int sheepId)
        {
            Debuger.LogWarning("listid_ " + listid);
            sheep tempSheep = newSheep();
            // Left-side lanes (direction -1) spawn the local user's sheep, and right-side lanes
            // spawn the sheep of the first ViceTeam player.
            if (direction < 0)
            {
                tempSheep.userId = NetworkGameData.Users.userId;
                setSheepInfo(tempSheep, sheepId);
                Debuger.LogError("userId1=" + tempSheep.userId);
                Debuger.LogError("userId1=" + tempSheep.Id);
                // Random.Range with int bounds excludes the maximum, so the variant is 0 or 1. For
                // example, a type 4 sheep plays "Sheep_4_0" or "Sheep_4_1". Enum.Parse throws if
                // that name is not a SoundEnum member.
                string a = "Sheep_" + tempSheep.sheepTyp + "_" + UnityEngine.Random.Range(0, 2);
                if (tempSheep.sheepTyp == 5 || tempSheep.sheepTyp == 4)
                    SoundManager.Instance.playOneShotSoundIdentifyVolume(
                        (SoundManager.SoundEnum)Enum.Parse(typeof(SoundManager.SoundEnum), a), 1);
            }
            else
            {
                tempSheep.userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
                setSheepInfo(tempSheep, sheepId);
                Debuger.LogError("userId2="+ tempSheep.userId);
                Debuger.LogError("sheepId2=" + tempSheep.Id);
            }
            Debuger.LogError(tempSheep.Id+" GetSpawnPoint sheep "+ GetSpawnPoint(tempSheep));
            tempSheep.gameObject.transform.localPosition = GetSpawnPoint(tempSheep);
            tempSheep.name = "sheep_" + tempSheep.Id;
            // The bubble is only shown while the game is in the Play or Pause state. Sheep created
            // in other states get no bubble.
            if (gameManager.GetInstance().Fsm.State == GameStates.Play||
                gameManager.GetInstance().Fsm.State == GameStates.Pause)
            {
                ShowBunble(tempSheep);
            }
            // The sheep goes into the per-line list for its owner. The list index is listid - 1,
            // so lane 1 maps to index 0.
            if (tempSheep._sheepinfo.Owenr == sheepOwner.MySheep)
            {
                sheep.myLineSheepList[listid - 1].Add(tempSheep);
            }
            else if (tempSheep._sheepinfo.Owenr == sheepOwner.EnemySheep)
            {
                sheep.enemyLineSheepList[listid - 1].Add(tempSheep);
            }
        }

        private void ShowBunble(sheep _sheep)
        {
            Debuger.Log("ShowBunbble");
            if (ta_bubble == null)
            {
                // The child lookup happens once and is cached in the fields. It needs a child path
                // "bubble/sheepIcon" with the tween on "bubble".
                bubble_sheepIcon = transform.Find("bubble/sheepIcon").GetComponent<UISprite>();
                ta_bubble = bubble_sheepIcon.transform.parent.GetComponent<TweenAlpha>();
            }
            // For example, an enemy sheep of type 3 uses "sheepIcon_black_3".
            bubble_sheepIcon.spriteName = "sheepIcon_" + (_sheep._sheepinfo.Owenr == sheepOwner.EnemySheep ? "black" : "white") + "_" + _sheep.sheepTyp;
            ta_bubble.ResetToBeginning();
            // Callbacks from earlier bubbles are cleared so that they do not fire again when this
            // tween finishes.
            ta_bubble.onFinished.Clear();
            ta_bubble.PlayForward();
        }

        public void AiClick()
        {
            // These are the same cooldown gates as isCD. Unlike Click, this sends no sheepId and
            // does not check the card count.
            if (!_sheepCardCtrl.isCDOver())
                return;
            if (netcd > 0)
                return;
            netcd = 6;
            Debuger.LogWarning("Click");
            SetDownSheepReq download = new SetDownSheepReq();
            download.lineId = listid;
            NetWorkManager.GetInstance().SendMessage(download, var =>
            {
                Debuger.LogError((var as NotifyProtocol).result + "响应");
                return true;
            });
        }

        public void Click()
        {
            // This only reacts on the frame a single touch ends or the left mouse button is
            // released.
            if (((Input.touchCount == 1) && (Input.touches[0].phase == TouchPhase.Ended)) || Input.GetMouseButtonUp(0))
            {
                if (_sheepCardCtrl.GetSheepCardsNum() <= 0)
                    return;
                if (!_sheepCardCtrl.isCDOver())
                    return;
                if (netcd > 0)
                    return;
                netcd = 6;

                // In the guide level, the set-down is driven locally by the guide and no request
                // is sent to the server.
                if (Guide.bGuideLevel)
                {
                    IngameGuide.instance.showNextGuide();
                    IngameGuide.instance.downSheep(0, listid);

                    GameObject.Destroy(IngameGuide.longWord);
                    IngameGuide.longWord = null;

                    Singleton2Mono<FlyLblStack>.GetInstance().StackPush("漂亮", transform.parent.parent.parent.gameObject);
                }
                else
                {
                    
                    SetDownSheepReq download = new SetDownSheepReq();
                    download.lineId = listid;
                    // This sends the id of the card at the head of this lane's queue. The server
                    // answer later arrives through RealyClick with the sheep id.
                    download.sheepId = _sheepCardCtrl.getCardwithId(GETCARDTYPE.GETCARD_HEAD).Id;

                    NetWorkManager.GetInstance().SendMessage(download, var =>
                    {
                        Debuger.LogError((var as NotifyProtocol).result + "响应");
                        return true;
                    });
                }
            }
        }

        private Vector3 GetSpawnPoint(sheep _sheep)
        {
            int id = int.Parse(gameObject.name.Substring(gameObject.name.Length - 1, 1));
            BoxCollider2D myClid = _sheep.GetComponent<BoxCollider2D>();
            Debuger.Log("startx " + goPoint.transform.localPosition.x + (170 * direction));
            Debuger.Log("startx2 " + (((myClid.offset.x) - direction * myClid.size.x / 2) * direction * -1));
            Debuger.Log("direction " + direction);
            Debuger.Log("myClid.offset.x " + myClid.offset.x);
            Debuger.Log("myClid.size.x / 2 " + myClid.size.x / 2);
            // getSheepEnd returns the last sheep on this lane for the same owner, or null if there
            // is none.
            sheep endSheep = sheepCtrl.getSheepEnd(id, _sheep._sheepinfo.Owenr);
            if (endSheep == null)
            {
                // With no sheep to queue behind, the collider's centre is placed 170 + half its
                // width past goPoint on the lane's side. For example, with direction 1, goPoint x
                // 0 and collider width 100 at offset 0, x = 170 - (0 - 50) = 220.
                return new Vector3(goPoint.transform.localPosition.x + 170 * direction + ((myClid.offset.x) - direction * myClid.size.x / 2) * -1, goPoint.transform.localPosition.y, goPoint.transform.localPosition.z);
            }
            Transform endSheepTrans = endSheep.transform;
            BoxCollider2D endColli = endSheepTrans.GetComponent<BoxCollider2D>();
            Vector3 endPos = endSheepTrans.localPosition;
            if (endSheep._sheepinfo.Owenr == sheepOwner.MySheep)
            {
                // The new sheep is queued behind the last one only while that sheep is still
                // within 46 units past goPoint. Once it has moved further, the default spawn point
                // is used.
                if (endSheep.transform.localPosition.x < goPoint.transform.localPosition.x + 46)
                {
                    // This leaves a 100-unit gap between the collider edges on the negative-x
                    // side. For example, with the last sheep at x -300, width 100, and a new width
                    // of 80, all offsets 0, x = -300 - 50 - 40 - 100 = -490.
                    return new Vector3(endPos.x - endColli.size.x / 2 + endColli.offset.x - myClid.size.x / 2 - myClid.offset.x - 100, endPos.y, endPos.z);
                }
            }
            else if (endSheep._sheepinfo.Owenr == sheepOwner.EnemySheep)
            {
                // This mirrors the branch above for enemy sheep, placing the new sheep 100 units
                // beyond the last one on the positive-x side.
                if (endSheep.transform.localPosition.x > goPoint.transform.localPosition.x - 46)
                {
                    return new Vector3(endPos.x + endColli.size.x / 2 + endColli.offset.x + myClid.size.x / 2 - myClid.offset.x + 100, endPos.y, endPos.z);
                }
            }
            return new Vector3(goPoint.transform.localPosition.x + 170 * direction + ((myClid.offset.x) - direction * myClid.size.x / 2) * -1, goPoint.transform.localPosition.y, goPoint.transform.localPosition.z);

        }

        public sheep setSheepInfo(sheep Tsheep, sheepCard curCard)
        {
            Tsheep.direction = direction;
            Debuger.Log("curCard.Type = " + curCard.Type);
            // Weight and score come from the sheepBase table, keyed by the card's type rather than
            // its id.
            sheepInfo tsheepInfoSingleSheep = getSheepInfo(curCard.Type);
            Tsheep.Id = curCard.Id;
            Debuger.Log("new sheep Id = " + curCard.Id);
            Tsheep.kg = tsheepInfoSingleSheep.kg;
            Tsheep.score = tsheepInfoSingleSheep.score;
            Tsheep.playerID = _sheepCardCtrl.PlayerName;
            Tsheep.sheepTyp = curCard.Type;
            Tsheep.spawnPoint = goPoint.transform;
            Tsheep.targetPoint = TargetPoint.transform;
            // listid is parsed again from the object name, so it always matches the lane digit,
            // even if it was changed elsewhere.
            listid = int.Parse(gameObject.name.Substring(gameObject.name.Length - 1, 1));
            // The current game buffs are passed as an array so the sheep can apply them at
            // creation.
            Tsheep.setInfo(tsheepInfoSingleSheep, listid, gameManager.GetInstance().Buff.ToArray());
            return Tsheep;
        }

        public sheepCard getNowSheepCard()
        {
            sheepCard CurrentSheepCard = _sheepCardCtrl.getCardwithId(GETCARDTYPE.GETCARD_HEAD);
            return CurrentSheepCard;
        }

        private void setSheepInfo(sheep Tsheep, int sheepId)
        {
            Tsheep.direction = direction;
            sheepCard curCard;
            curCard = gameManager.GetInstance().GetSaveSheep(sheepId, Tsheep.userId);

            // When the spawned sheep is this lane's head card, the card is taken from the
            // controller and the next queued icon is shown. Otherwise, the saved card looked up by
            // id and user is used.
            if (sheepId == _sheepCardCtrl.getCardwithId(GETCARDTYPE.GETCARD_HEAD).Id)
            {
                curCard = _sheepCardCtrl.getCardwithId();
                _sheepCardCtrl.ShowNextSheepIcon();
            }

            setSheepInfo(Tsheep, curCard);
            // This runs after the stats and type have been applied.
            Tsheep.setBoxCollider2D();            
        }
        private sheepInfo getSheepInfo(int SheepId)
        {
            return _sheepBase.getSheepInfo(SheepId);
        }

        public static list GetList(bool isplayer, int lineid)
        {
            return Buttons[isplayer.ToString() + lineid];
        }

        public struct SameSheepInfo { public SameSheepInfo(int sheepTyp, int sheepNum) { this.sheepTyp = sheepTyp; this.sheepNum = sheepNum; } public int sheepTyp; public int sheepNum; };


        public bool onSheepReached(sheep sheep)
        {
            // Every arrival on this lane counts towards the combo, whichever side owns the sheep.
            doubleHit++;

            // Only sheep owned by the first MainTeam player extend the self combo and the
            // same-type run.
            if (sheep.userId == RuntimeGameData.MainTeam[0].playerInfo.userId)
            {
                selfDoubleHit++;

                if (sameSheepNum.sheepTyp == sheep.sheepTyp)
                {
                    sameSheepNum.sheepNum++;
                }
                else
                {
                    // A change of type closes the previous run. A run of five or more of types 1
                    // to 3 is announced before the count restarts at 1 with the new type.
                    if (sameSheepNum.sheepNum >= 5)
                    {
                        switch (sameSheepNum.sheepTyp)
                        {
                            case 1:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent
                                    ("SHOW_KEBAB", "sheepTip1");
                                break;
                            case 2:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent
                                    ("SHOW_KEBAB", "sheepTip2");
                                break;
                            case 3:
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent
                                    ("SHOW_KEBAB", "sheepTip3");
                                break;
                        }
                    }
                    sameSheepNum.sheepTyp = sheep.sheepTyp;
                    sameSheepNum.sheepNum = 1;
                }

            }

            // This keeps the combo alive through the next one-second tick in Update.
            sheepReached = true;
            // This returns true from the third arrival of a combo onward. For example, arrivals 1
            // and 2 return false, and arrival 3 returns true.
            if (doubleHit >= 3)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This is a struct field, so its members are changed in place.
        /// </summary>
        SameSheepInfo sameSheepNum = new SameSheepInfo(0, 0);

        public UILabel lbl_comboseed;
        UILabel lbl_combo;

        private void InitDoubleHitLbl()
        {
            if (lbl_combo == null)
            {
             
                // The label is a clone of lbl_comboseed, parented under TargetPoint. It is created
                // once per lane and stays hidden until it is shown.
                lbl_combo = NGUITools.AddChild(TargetPoint, lbl_comboseed.gameObject).GetComponent<UILabel>();
                // Left lanes anchor the label on its right edge and right lanes on its left, so
                // the text grows away from the centre.
                if (direction == -1)
                {
                    lbl_combo.pivot = UIWidget.Pivot.Right;
                    lbl_combo.transform.localPosition = new Vector3(-50, 145, 0);
                }
                else
                {                    
                    lbl_combo.pivot = UIWidget.Pivot.Left;
                    lbl_combo.transform.localPosition = new Vector3(70, 145, 0);
                }
                lbl_combo.gameObject.SetActive(false);
               
            }
        }

        private void ShowDoubleHitTime()
        {           
            // The font grows 10 points per hit. For example, doubleHit 3 gives size 80 and the
            // text "x3".
            lbl_combo.fontSize = 50 + doubleHit * 10;
            lbl_combo.text = "x" + doubleHit.ToString();                       
            lbl_combo.gameObject.SetActive(true);
            lbl_combo.gameObject.SetActive(true);              
        }

        private void HideDoubleHitTime()
        {
            lbl_combo.gameObject.SetActive(false);
        }

      

        private void ShakeCamera()
        {
            if (camera_tr == null)
            {
                // The camera tween is cached in a static field and shared by all lanes.
                camera_tr = Camera.main.GetComponent<TweenRotation>();
            }

                // The shake grows 0.05 degrees per hit beyond three. For example, doubleHit 5
                // gives delta 0.1, a swing of ±0.3 degrees and a duration of 0.5 s. The duration
                // is clamped to the range 0.4 to 0.6 s.
                float delta = (float)(doubleHit - 3)*0.05f;
                camera_tr.from = new Vector3(0, 0, -(0.2f + delta));
                camera_tr.to = new Vector3(0, 0, (0.2f + delta));
                camera_tr.duration = Mathf.Clamp(0.4f + delta, 0.4f, 0.6f);
                camera_tr.ResetToBeginning();
                camera_tr.PlayForward();
            
        }

    }
}
