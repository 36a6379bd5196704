/*
 * Runs a scripted in-game tutorial for a guide level. When Guide.bGuideLevel is set, Awake calls
 * Init, which loads the guide JSON, picks the step list for the level and schedules FirstGuide one
 * second later; Start then runs the level's prepare action. Each step goes through startGuide and,
 * after the step's start delay, through showGuideFrame. showGuideFrame either ends the guide or
 * sets pause or play, schedules text bubbles, queues the next step, highlights a control and runs
 * the step's action. The step index is the static curGuideId, which text coroutines compare to
 * drop stale bubbles. The helper methods build command objects and pass them to
 * gameManager.ProcessCommnd to place sheep or fruit, settle the match and so on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniEventDispatcher;
using ProtoBuf;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// Awake sets instance and OnDestroy clears it, so the static field points to the live guide
    /// only while it exists.
    /// </summary>
    public class IngameGuide : MonoBehaviour
    {
        /// <summary>
        /// The overlay shown during the guide. showCommond puts highlighted copies of controls
        /// under it, and closeGuide destroys those children.
        /// </summary>
        public GameObject Mask;
        /// <summary>
        /// The step list chosen in Init. startGuide and showNextGuide use its Count as the upper
        /// bound for curGuideId.
        /// </summary>
        public  List<IngameGuideInfo> ingameGuideList;
        public GameObject GuideWords;
        public GameObject Finger;
        /// <summary>
        /// Step data read by index in startGuide and showGuideFrame. Init fills it from
        /// ingameGuideList.
        /// </summary>
        public List<IngameGuideInfo> GuideInfos = new List<IngameGuideInfo>();
        /// <summary>
        /// Shared step index. showWords captures it before waiting, so bubbles scheduled for an
        /// earlier step are not shown.
        /// </summary>
        public static int curGuideId;
        /// <summary>
        /// Set by showWords only for step 5 with background type 3.
        /// </summary>
        public static GameObject longWord;
        public static IngameGuide instance = null;
        public IngameGuideInfoRoot guideInfoRoot;
        public int lv;
        /// <summary>
        /// The copied hand-sheep button made by showCommond for the extraSheep control.
        /// </summary>
        public static GameObject extraSheep;
        /// <summary>
        /// The entry gameLv[lv].gameGuide names one of three lists; for example, "ingameGuideInfo2"
        /// selects ingameGuideInfo2. Any other name leaves ingameGuideList as it was, and an empty
        /// or null list returns early, so FirstGuide is never scheduled.
        /// </summary>
        public void Init()
        {
            lv = Guide.guideLevel;
            Mask.SetActive(true);

            guideInfoRoot = JsonUtility.FromJson<IngameGuideInfoRoot>(SheepJsonDate.getDate("ingameGuide"));
            switch (guideInfoRoot.gameLv[lv].gameGuide)
            {
                case "ingameGuideInfo1":
                    ingameGuideList = guideInfoRoot.ingameGuideInfo1;
                    break;
                case "ingameGuideInfo2":
                    ingameGuideList = guideInfoRoot.ingameGuideInfo2;
                    break;
                case "ingameGuideInfo3":
                    ingameGuideList = guideInfoRoot.ingameGuideInfo3;
                    break;
            }
            if (ingameGuideList == null || ingameGuideList.Count == 0)
            {
                return;
            }
            // GuideInfos is filled just below, in the same frame, so it is complete before
            // FirstGuide runs a second later.
            Invoke("FirstGuide", 1.0f);
            for (int i = 0, imax = ingameGuideList.Count; i < imax; i++)
            {
                GuideInfos.Add(ingameGuideList[i]);
            }
        }

        void OnDestroy()
        {
            instance = null;
        }
        /// <summary>
        /// Awake runs before Start, so lv and guideInfoRoot are already loaded when Start reads
        /// them. instance is set even outside guide mode.
        /// </summary>
        void Awake()
        {
            Debug.Log("IngameGuide Awake 111111111111111111111111");
            instance = this;
            if (!Guide.bGuideLevel)
            {
                return;
            }

            Init();
        }
        void Start()
        {
            if (!Guide.bGuideLevel)
            {
                return;
            }
            Debug.Log("IngameGuide Start 1111111111111111111111");
            // The prepare action runs before the first step, which only starts one second after
            // Awake.
            DoAction(guideInfoRoot.gameLv[lv].prepareAction);
            // guideExit stays hidden until FirstGuide turns it back on.
            Mask.transform.Find("guideExit").gameObject.SetActive(false);
        }

        /// <summary>
        /// Starts the match with an empty GameStartBDC and begins the step chain at 0. The exit
        /// button is shown only when the rule view is found. Both max scores are then set to 255.
        /// </summary>
        void FirstGuide()
        {
            GameStartBDC test = new GameStartBDC();
            gameManager.GetInstance().GameStart(test);
            curGuideId = 0;
            startGuide(curGuideId);
            if (ViewManager.FindView(RuleHandler.PrefabName))
                Mask.transform.Find("guideExit").gameObject.SetActive(true);
            gameManager.myMaxScore = 255;
            gameManager.enemyMaxScore = 255;
        }
        
        /// <summary>
        /// The guard checks curGuideId, not index. StopAllCoroutines cancels pending
        /// showGuideFrame, showNext and showWords timers, so only the current step's timers remain.
        /// Step id 8 also shows timeGuide, which the finishing branch of showGuideFrame hides
        /// again.
        /// </summary>
        public void startGuide(int index)
        {
            if (curGuideId >= ingameGuideList.Count)
            {
                return;
            }
            StopAllCoroutines();
            Finger.SetActive(false);
            float t = GuideInfos[index].startTime;
            StartCoroutine(showGuideFrame(t, index));
            int id = GuideInfos[index].id;
            switch (id)
            {
                case 8:
                    //倒计时指引
                    gameManager.GetInstance().TitleObj.transform.Find("center").Find("timeGuide").gameObject.SetActive(true);
                    break;
            }
        }
        public void downSheep4()
        {
            downSheep(1, 3);
        }
        
        /// <summary>
        /// Moves to the next step. Past the last step it returns without starting anything, but
        /// curGuideId stays incremented.
        /// </summary>
        public void showNextGuide()
        {
            curGuideId += 1;
            if (curGuideId >= ingameGuideList.Count)
            {
                return;
            }
            startGuide(curGuideId);
        }
        /// <summary>
        /// action.type must be a GuideAction member name, because Enum.Parse throws on unknown
        /// names. Members without their own case activate the child object with that name. parame
        /// is read by position. A null action or empty type does nothing.
        /// </summary>
        void DoAction(GuideActionInfo action)
        {
            if (action != null && !string.IsNullOrEmpty(action.type))
            {
                GuideAction guideType = (GuideAction)Enum.Parse(typeof(GuideAction), action.type);
                switch (guideType)
                {
                    case GuideAction.DownSheep:
                        downSheep(action.parame[0], action.parame[1]);
                        break;
                    case GuideAction.ShowSheepTip:
                        ShowSheepTip(action.parame[0]);
                        break;
                    case GuideAction.ShowCD:
                        ShowCD(action.parame[0]);
                        break;
                    case GuideAction.saveSheep:
                        saveSheep(action.parame[0], action.parame[1]);
                        break;
                    case GuideAction.setDownFruit:
                        setDownFruit();
                        break;
                    case GuideAction.selectSaveSheep:
                        SelectSaveSheep();
                        break;
                    default:
                        this.gameObject.transform.Find(action.type).gameObject.SetActive(true);
                        break;
                }
            }
        }
        public void FinishGuide()
        {
        }

        /// <summary>
        /// WaitForSeconds uses scaled time, so the start delay stretches or pauses with
        /// Time.timeScale.
        /// </summary>
        IEnumerator showGuideFrame(float t, int index)
        {
            yield return new WaitForSeconds(t);
            // Final step: it resets the step index, clears the guide flag, hides the timer hint,
            // returns the state machine to Prepare and empties both card slots. It then stores
            // "FirstGuide" plus lv (for example, "FirstGuide2" at level 2) in PlayerPrefs, sends
            // it to the server and closes the guide.
            if (GuideInfos[index].bFinsh == 1)
            {
                IngameGuide.curGuideId = 0;
                Guide.bGuideLevel = false;
                gameManager.GetInstance().TitleObj.transform.Find("center").Find("timeGuide").gameObject.SetActive(false);
                gameManager.GetInstance().Fsm.ChangeState(GameStates.Prepare);
                gameManager.GetInstance().EnterGuide();

                sheepCardCtrl FightItem = gameManager.GetInstance().sheepCardCtrls[0].GetComponent<sheepCardCtrl>();
                FightItem.emptyCard();
                sheepCardCtrl FetchItem = gameManager.GetInstance().sheepCardCtrls[1].GetComponent<sheepCardCtrl>();
                FetchItem.emptyCard();
                MarkFinishedFreshmanGuideReq finshMsg = new MarkFinishedFreshmanGuideReq();
                finshMsg.guideNames.Clear();
                finshMsg.guideNames.Add("FirstGuide" + lv);
                string finsh = "FirstGuide" + lv;
                PlayerPrefsManager.setVal<int>(finsh, 1);
                Debug.LogError("完成新手引导" + lv + "同步给服务器");
                NetWorkManager.GetInstance().SendMessage<MarkFinishedFreshmanGuideReq>(finshMsg);
                this.closeGuide();
            }
            else
            {
                //暂停属性
                if (GuideInfos[index].bPause != 0)
                {
                    gameManager.GetInstance().Fsm.ChangeState(GameStates.Pause);
                }
                else
                {
                    gameManager.GetInstance().Fsm.ChangeState(GameStates.Play);
                }
                //text显示
                string[] words = new string[] { };
                float t1 = 0;
                // Each ';' entry reads "x:y:textId:bgType". An entry whose second field is "0"
                // shows nothing, but it still uses a timing slot. Delays build up: with three
                // entries and intervalTime 2, they are 0, 2 and 4 seconds.
                words = GuideInfos[index].words.Split(';');
                for (int i = 0; i < words.Length; i++)
                {
                    if (i == 0)
                    {
                        t1 = 0;
                    }
                    else
                    {
                        t1 += GuideInfos[index].intervalTime;
                    }
                    if (words[i].Split(':')[1] != "0")
                    {
                        string[] word = words[i].Split(':');
                        string logW = localization.getValue(int.Parse(word[2]));
                        // The text is scanned for j from 1 to data.Count, and the first j whose
                        // "SheepType_j_" prefix appears wins. Only that sheep's _kg, _volecity and
                        // _score placeholders are replaced with values from sheepInfo.json.
                        if (logW.Contains("SheepType_"))
                        {
                            var data = GameUtil.getJson("sheepInfo.json");
                            for (int j = 1; j < data.Count + 1; j++)
                            {
                                if (logW.Contains("SheepType_" + j + "_"))
                                {
                                    var sheepInfos = data["sheep" + j] as Dictionary<string, object>;

                                    long star = (long)sheepInfos["star"];
                                    string name = sheepInfos["name"] as string;
                                    string sprite = "sheep_" + j;
                                    long kg = (long)sheepInfos["kg"];
                                    long velocity = (long)sheepInfos["velocity"];
                                    long score = (long)sheepInfos["score"];

                                    if (logW.Contains("SheepType_" + j + "_kg"))
                                    {
                                        logW = logW.Replace("SheepType_" + j + "_kg", kg + "");
                                    }
                                    if (logW.Contains("SheepType_" + j + "_volecity"))
                                    {
                                        logW = logW.Replace("SheepType_" + j + "_volecity", velocity + "");
                                    }
                                    if (logW.Contains("SheepType_" + j + "_score"))
                                    {
                                        logW = logW.Replace("SheepType_" + j + "_score", score + "");
                                    }
                                    break;
                                }
                            }
                        }
                        // The first two fields become the bubble's x and y, with z at 0. The
                        // fourth field is the background type.
                        StartCoroutine(showWords(logW, new Vector3(int.Parse(word[0]), int.Parse(word[1])), t1, int.Parse(word[3])));
                    }

                    // After the last entry, steps with bPause 0 or 2 move on by themselves one
                    // interval after the last delay (4 + 2 = 6 seconds in the example above).
                    // Other steps wait for showNextGuide or startGuide.
                    if (i == words.Length - 1)
                    {
                        if (GuideInfos[index].bPause == 0 || GuideInfos[index].bPause == 2)
                        {
                            if (GuideInfos[index].bFinsh != 1)
                                StartCoroutine(showNext(t1 + GuideInfos[index].intervalTime));
                        }
                    }
                }
                //显示按钮
                if (!string.IsNullOrEmpty(GuideInfos[index].showCommond))
                {
                    showCommond(GuideInfos[index].showCommond);
                }

                // The step's action runs after its text and highlight are set up.
                DoAction(GuideInfos[index].action);
            }
        }
        /// <summary>
        /// startGuide's own guard stops the chain once the index passes the last step.
        /// </summary>
        IEnumerator showNext(float t)
        {
            yield return new WaitForSeconds(t);
            IngameGuide.curGuideId += 1;
            startGuide(IngameGuide.curGuideId);
        }

        public void overGuide(string Id)
        {
        }

        /// <summary>
        /// Builds a local room and player with ids based on 900 plus Guide.guideLevel (level 1
        /// gives room id and roomType 901), creates the local runtime data and loads the "level"
        /// scene.
        /// </summary>
        public static void enterGuideMode(bool forceJumpToLevel = false)
        {
            RoomInfo temp = new RoomInfo();
            temp.id = 900 + Guide.guideLevel;
            temp.picurl = string.Empty;
            RoomChooseMgr.Instance.CurRoom = temp;
            PlayerInfo player = new PlayerInfo();
            player.headId = NetworkGameData.Users.headId;
            player.nickName = NetworkGameData.Users.nickName;
            player.skinId = NetworkGameData.Users.skinId;
            player.userId = 55555555;
            player.nickName = "常山赵子龙";
            RuntimeGameData.CreatLocalRunTimeData(NetworkGameData.Users.userId, player);
            RuntimeGameData.Room.roomType = 900 + Guide.guideLevel;
            ViewManager.JumpToScene("level", true);
        }

        /// <summary>
        /// The delay uses real time, so text still appears while the game is paused. Nothing is
        /// shown if the step changed during the wait. Type 4 pushes the text onto FlyLblStack.
        /// Other types instantiate GuideWords and use bgType as a 1-based index into typeObjs.
        /// </summary>
        IEnumerator showWords(string words, Vector3 pos, float time, int bgType)
        {
            int index = curGuideId;
            yield return new WaitForSecondsRealtime(time);
            if (index == curGuideId)
            {
                if (bgType == 4)
                {
                    Singleton2Mono<FlyLblStack>.GetInstance().StackPush(words, transform.parent.parent.parent.gameObject);
                }
                else
                {
                    GameObject newWord = Instantiate(GuideWords, this.transform) as GameObject;
                    newWord.GetComponentInChildren<UILabel>().text = words;
                    newWord.transform.localPosition = pos;
                    if (bgType == 3)
                    {

                        // The step 5 bubble is kept fully opaque, with its fade tween off, and
                        // stored in longWord.
                        if (IngameGuide.curGuideId == 5)
                        {
                            IngameGuide.longWord = newWord;
                            newWord.GetComponent<TweenAlpha>().enabled = false;
                            newWord.GetComponent<UIWidget>().alpha = 1;
                        }
                        newWord.GetComponentInChildren<UILabel>(true).color = new Color(255, 255, 255, 255);
                    }
                    else
                    {
                        // The bubble background is mirrored when x is 0 or more, and z is set to
                        // cameraDisDev.
                        newWord.GetComponent<wordItem>().typeObjs[bgType - 1].transform.localScale = new Vector3(pos.x < 0 ? 1 : -1, 1, 1);
                        newWord.transform.localPosition = new Vector3(pos.x, pos.y, gameManager.cameraDisDev);
                    }
                    newWord.GetComponent<wordItem>().typeObjs[bgType - 1].SetActive(true);
                }
            }
        }
        /// <summary>
        /// Parenting the copy to the original's parent first lets it take the original's position,
        /// rotation and scale. It is then moved under Mask so it sits in the overlay. Finger is
        /// placed on it. closeGuide destroys these copies.
        /// </summary>
        void showCommond(string ComName)
        {
            Mask.SetActive(true);
            Transform Com = GameObject.Find(ComName).transform;
            Transform newCom = Instantiate(Com) as Transform;
            newCom.parent = Com.parent;
            newCom.position = Com.position;
            newCom.localRotation = Com.localRotation;
            newCom.localScale = Com.localScale;
            newCom.parent = Mask.transform;
            // The hand-sheep copy is bound to the local user. Its background sprite is cleared,
            // its particles are stopped, its icon is drawn above it (261 over 260) and the
            // original's data is copied over. Other controls blink and get z -1.
            if (ComName != "left_team/extraSheep/sheep2")
            {
                newCom.GetComponent<HoverRelease>().ButtonBlink();
                newCom.transform.localPosition = new Vector3(newCom.transform.localPosition.x, newCom.transform.localPosition.y, -1);
            }
            else
            {
                newCom.GetComponent<HandSheepButton>().UserId = NetworkGameData.Users.userId;
                newCom.transform.GetComponent<UISprite>().spriteName = string.Empty;
                newCom.transform.GetComponent<HandSheepButton>().StopAllParticle();
                newCom.Find("icon").GetComponent<UISprite>().depth = 261;
                newCom.GetComponent<HandSheepButton>().Data = Com.GetComponent<HandSheepButton>().Data;
                extraSheep = newCom.gameObject;
            }
            newCom.GetComponent<UISprite>().depth = 260;
            Finger.SetActive(true);
            Finger.transform.transform.position = newCom.transform.position;
        }
        /// <summary>
        /// Clears the guide flag, stops timers, destroys the highlighted copies, hides the overlay
        /// and deactivates this object.
        /// </summary>
        public void closeGuide()
        {
            Guide.bGuideLevel = false;
            StopAllCoroutines();
            NGUITools.DestroyChildren(Mask.transform);
            Mask.SetActive(false);
            this.gameObject.SetActive(false);
        }

        void showDescription(string Words)
        {
        }

        /// <summary>
        /// Builds one AddSheepInQueueBDC: entry 0 holds the main team's sheep and card types, entry
        /// 1 the vice team's. Ids run from 10000 across the lists in the order MySheep, EmenySheep,
        /// MySheepCardType, EmenySheepCardType. For example, with 2 of mine, 1 enemy and 1 card,
        /// mine get 10000 and 10001, the enemy 10002 and the card 10003.
        /// </summary>
        public void AddSheep()
        {
            int curlv = lv;

            int id = 0;
            List<Sheepobject> mySheeps = new List<Sheepobject>();
            for (int i = 0; i < guideInfoRoot.gameLv[curlv].MySheep.Count; i++)
            {
                mySheeps.Add(new Sheepobject { id = id++ + 10000, type = guideInfoRoot.gameLv[curlv].MySheep[i].sheepType });
            }
            List<Sheepobject> ememySheeps = new List<Sheepobject>();
            for (int i = 0; i < guideInfoRoot.gameLv[curlv].EmenySheep.Count; i++)
            {
                ememySheeps.Add(new Sheepobject { id = id++ + 10000, type = guideInfoRoot.gameLv[curlv].EmenySheep[i].sheepType });
            }
            List<Sheepobject> mySheepCardType = new List<Sheepobject>();
            for (int i = 0; i < guideInfoRoot.gameLv[curlv].MySheepCardType.Count; i++)
            {
                mySheepCardType.Add(new Sheepobject { id = id++ + 10000, type = guideInfoRoot.gameLv[curlv].MySheepCardType[i] });
            }
            List<Sheepobject> emenySheepCardType = new List<Sheepobject>();
            for (int i = 0; i < guideInfoRoot.gameLv[curlv].EmenySheepCardType.Count; i++)
            {
                emenySheepCardType.Add(new Sheepobject { id = id++ + 10000, type = guideInfoRoot.gameLv[curlv].EmenySheepCardType[i] });
            }
            AddSheepInQueueBDC addSheepCommon = new AddSheepInQueueBDC();
            addSheepCommon.addSheepInfo.Add(new UserSheeps());
            for (int i = 0; i < mySheeps.Count; i++)
            {
                addSheepCommon.addSheepInfo[0].sheepobject.Add(new Sheepobject { id = mySheeps[i].id, type = mySheeps[i].type });
                // userId is only set inside these loops, so an entry whose lists are both empty
                // keeps its default userId.
                addSheepCommon.addSheepInfo[0].userId = RuntimeGameData.MainTeam[0].playerInfo.userId;
            }
            for (int i = 0; i < mySheepCardType.Count; i++)
            {
                addSheepCommon.addSheepInfo[0].sheepobject.Add(new Sheepobject { id = mySheepCardType[i].id, type = mySheepCardType[i].type });
                addSheepCommon.addSheepInfo[0].userId = RuntimeGameData.MainTeam[0].playerInfo.userId;
            }
            addSheepCommon.addSheepInfo.Add(new UserSheeps());
            for (int i = 0; i < ememySheeps.Count; i++)
            {
                addSheepCommon.addSheepInfo[1].sheepobject.Add(new Sheepobject { id = ememySheeps[i].id, type = ememySheeps[i].type });
                addSheepCommon.addSheepInfo[1].userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
            }
            for (int i = 0; i < emenySheepCardType.Count; i++)
            {
                addSheepCommon.addSheepInfo[1].sheepobject.Add(new Sheepobject { id = emenySheepCardType[i].id, type = emenySheepCardType[i].type });
                addSheepCommon.addSheepInfo[1].userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
            }
            gameManager.GetInstance().ProcessCommnd<AddSheepInQueueBDC>(addSheepCommon);

            // After queueing, each configured sheep is put down on its sheepListId line and then
            // moved to its sheepPosX.
            for (int i = 0; i < guideInfoRoot.gameLv[curlv].MySheep.Count; i++)
            {
                sheep temp = downSheep(0, guideInfoRoot.gameLv[curlv].MySheep[i].sheepListId);
                temp.gameObject.transform.localPosition = new Vector3(guideInfoRoot.gameLv[curlv].MySheep[i].sheepPosX, temp.transform.localPosition.y, temp.transform.localPosition.z);
            }

            for (int i = 0; i < guideInfoRoot.gameLv[curlv].EmenySheep.Count; i++)
            {
                sheep temp = downSheep(1, guideInfoRoot.gameLv[curlv].EmenySheep[i].sheepListId);
                temp.gameObject.transform.localPosition = new Vector3(guideInfoRoot.gameLv[curlv].EmenySheep[i].sheepPosX, temp.transform.localPosition.y, temp.transform.localPosition.z);
            }
        }

        /// <summary>
        /// Closes the guide, then settles the match with team 1 as winner and video saving off.
        /// Scores come from ScoreEffHandler, or are 0 when it does not exist.
        /// </summary>
        public void overGame()
        {
            closeGuide();
            SettleRepotBDC repot = new SettleRepotBDC();
            repot.forbidSaveVideo = true;
            repot.winTeam = 1;
            PlayerSettleInfo player1 = new PlayerSettleInfo();
            PlayerSettleInfo player2 = new PlayerSettleInfo();
            if(ScoreEffHandler.Instance == null)
            {
                player1.fightScore = 0;
                player2.fightScore = 0;
            }
            else
            {
                player1.fightScore = (int)ScoreEffHandler.Instance.score[0];
                player2.fightScore = (int)ScoreEffHandler.Instance.score[1];
            }
            
            player1.playerId = RuntimeGameData.MainTeam[0].playerInfo.userId;
            player2.playerId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
            repot.playerSettleInfo.Add(player1);
            repot.playerSettleInfo.Add(player2);
            if (repot.GetType() == typeof(SettleRepotBDC))
            {
                gameManager.GetInstance().ProcessCommnd<SettleRepotBDC>(repot);
            }
        }
        /// <summary>
        /// Takes the head card of the team's card controller. For team 0, a selected saved sheep
        /// overrides it. The placed sheep is then looked up by that same id and returned.
        /// </summary>
        public sheep downSheep(int team, int lineId)
        {
            bool ai = team == 0;
            SetDownSheepBDC testSheep = new SetDownSheepBDC();
            if (team == 0)
            {
                testSheep.userId = RuntimeGameData.MainTeam[0].playerInfo.userId;
            }
            else
            {
                testSheep.userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
            }

            int baseSheepId = gameManager.GetInstance().getCardCtrl(testSheep.userId).getCardwithId(GETCARDTYPE.GETCARD_HEAD).Id;

            if (gameManager.GetInstance().SelectSaveSheep() != null && team == 0)
            {
                baseSheepId = gameManager.GetInstance().SelectSaveSheep().Id;
                Debug.LogError("select save sheep => " + baseSheepId);
            }
            testSheep.lineId = lineId;
            testSheep.sheepId = baseSheepId;
            gameManager.GetInstance().ProcessCommnd(testSheep);
            return sheep.getSheep(baseSheepId);
        }
        /// <summary>
        /// Sends SetHandSheepBDC with grid 1 and the team's head card id.
        /// </summary>
        public void saveSheep(int team, int gridId)
        {
            SetHandSheepBDC testSheep = new SetHandSheepBDC();
            if (team == 0)
            {
                testSheep.userId = RuntimeGameData.MainTeam[0].playerInfo.userId;
            }
            else
            {
                testSheep.userId = RuntimeGameData.ViceTeam[0].playerInfo.userId;
            }
            testSheep.gridId = 1;
            testSheep.sheepId = gameManager.GetInstance().getCardCtrl(testSheep.userId).getCardwithId(GETCARDTYPE.GETCARD_HEAD).Id;
            gameManager.GetInstance().ProcessCommnd(testSheep);
        }

        public void SelectSaveSheep()
        {
            gameManager.GetInstance().SelectSaveSheep(0, 1);
        }
        public void setDownFruit()
        {
            NotificationCenter.GetInstance().DispatchEvent("EVENT_BUFFTIP", 1);
            SetDownFruitBDC downFruitBody = new SetDownFruitBDC();
            downFruitBody.groundFruit.Clear();
            GroundFruit teamOne = new GroundFruit();
            teamOne.lineId = 2;
            teamOne.effTeamId = 2;
            teamOne.propType = 13101;
            teamOne.objectId = 10010;
            downFruitBody.groundFruit.Add(teamOne);
            GroundFruit teamTwo = new GroundFruit();
            teamTwo.lineId = 3;
            teamTwo.effTeamId = 1;
            teamTwo.propType = 13101;
            teamTwo.objectId = 10011;
            downFruitBody.groundFruit.Add(teamTwo);
            gameManager.GetInstance().ProcessCommnd(downFruitBody);
        }
        /// <summary>
        /// Sends one RemoveSheepBDC holding the score and every id passed.
        /// </summary>
        public void removeSheep(int score, params int[] sheepID)
        {
            RemoveSheepBDC rm = new RemoveSheepBDC();
            rm.score = score;
            rm.sheepId.AddRange(sheepID);
            gameManager.GetInstance().ProcessCommnd(rm);
        }
        /// <summary>
        /// Activates the child named "sheepTip" plus the id; for example, 3 gives "sheepTip3".
        /// </summary>
        public void ShowSheepTip(int sheepId)
        {
            this.gameObject.transform.Find("sheepTip" + sheepId).gameObject.SetActive(true);
        }

        /// <summary>
        /// With 0, the left team's cd is hidden and its tween is snapped to its end value. The
        /// guide's own cd child is shown in every case.
        /// </summary>
        public void ShowCD(int visable)
        {
            if (visable == 0)
            {
                GameObject.Find("left_team").transform.Find("cd").gameObject.SetActive(false);
                TweenPosition a = GameObject.Find("left_team").transform.Find("cd").GetComponent<TweenPosition>();
                a.value = a.to;
                a.enabled = false;
            }
            this.gameObject.transform.Find("cd").gameObject.SetActive(true);
        }
        /// <summary>
        /// Activates the extraSheep objects of both teams by scene path.
        /// </summary>
        public void ShowExtraSheep()
        {
            GameObject.Find("left_team/extraSheep").transform.gameObject.SetActive(true);
            GameObject.Find("right_team/extraSheep").transform.gameObject.SetActive(true);
        }
    }
}
