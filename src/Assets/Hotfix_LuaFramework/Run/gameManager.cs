/*
 * Runs one match scene. It takes game frames from the server, buffers them, replays them in
 * lockstep against a fixed local clock, and turns each frame's broadcasts into sheep, card, prop,
 * buff and score changes on screen. Frames come in through addCommndtoList into a locked cache.
 * FixedUpdate and Play_FixedUpdate move them into the ordered gameCommnd list, and PlayFixedUpdate
 * advances GameFixedTime by NetFrameRate per step, runs a frame once local time reaches its server
 * time, and raises Time.timeScale when it falls far behind. Two MonsterLove state machines carry
 * the flow: fsm holds the match phase and Mode_fsm holds Normal, Crazy or Overtime from server
 * mode broadcasts. Keep-alive and reconnect paths re-request missing frames, and the static
 * instance set in Awake lets other objects reach the manager.
 */
using UnityEngine;
using System.Collections;
using com.melretra.yangyang.protobuf;
using yangyang.Type;
using System;
using System.Collections.Generic;
using System.Linq;
using MonsterLove.StateMachine;
using QFramework;


 /*游戏场景管理，处理游戏流程的消息*/
public enum GameStates
{
    /// <summary>
    /// NULL is the phase fsm starts in from Awake. It is also the phase the code forces when
    /// entering a table fails or a frame re-fetch reports the table or frame range as gone.
    /// </summary>
    NULL,
    Prepare,
    CountDown,
    Play,
    Pause,
    Over,
}
namespace Sky.Privirex
{
    /// <summary>
    /// Methods named as a state plus _Enter, _Update, _FixedUpdate or _Exit are bound by the
    /// MonsterLove state machines created in Awake. Renaming one silently detaches it from the
    /// state flow.
    /// </summary>
    public class gameManager : MonoBehaviour
    {
        
        public GameObject sheepObj;
        public Transform sheepObjParent;

        public GameObject clickParticleObj;
        public Transform clickParticleParent;


        /// <summary>
        /// Hand slots for held sheep. Selection and sending only accept indices 0 and 1.
        /// OpenOrCloseHandButton walks enemyHandSheepButton with the same index as
        /// myHandSheepButton, so the enemy list must be at least as long.
        /// </summary>
        public List<HandSheepButton> myHandSheepButton;
        public List<HandSheepButton> enemyHandSheepButton;
        private int resStartTime = 0;
        private bool hasSendResReq = false;
        public static string username = "AAA60";//双人对战默认名称
        /// <summary>
        /// Copy of Time.realtimeSinceStartup refreshed at the start of every FixedUpdate.
        /// addCommndtoList and PlayFixedUpdate read it in milliseconds for keep-alive timing.
        /// </summary>
        private float realtimeSinceStartup = 0;
        public float RealtimeSinceStartup { get { return realtimeSinceStartup; } set { realtimeSinceStartup = value; } }


        #region 播放时间
        /// <summary>
        /// Simulated match time in milliseconds. PlayFixedUpdate sets it to gameStartTime at the
        /// start frame and then adds NetFrameRate per step, so GameFixedTime minus gameStartTime is
        /// the elapsed match time.
        /// </summary>
        private int gameFixedTime;//以游戏开始为的时间计时
        /// <summary>
        /// Integer division drops the remainder: 12345 ms gives 12.
        /// </summary>
        public int GameFixedTimeS { get { return (GameFixedTime) / 1000; } }
        public int GameFixedTime { get { return gameFixedTime; } set { gameFixedTime = value; } }
        
        /// <summary>
        /// Whole elapsed seconds, written by Play_Update or Overtime_Update each frame.
        /// </summary>
        private int showGameTime;
        public int ShowGameTime { get { return showGameTime; } }
		#endregion


        #region 变量
       
        /// <summary>
        /// These start values make addCacheCommndtoList accept frame id 2, the start frame, as the
        /// first frame. Anything below 2 is rejected unless it carries valid id 3.
        /// </summary>
        long lastValidFrameId = 2;//最近一次收到的有效的服务器帧ID

        long lastFrameId = 1;//最近一次收到的服务器帧ID

        /// <summary>
        /// True while PlayFixedUpdate has raised Time.timeScale to catch up with the server. The
        /// keep-alive re-fetch is skipped while it is set.
        /// </summary>
        private bool speedMode = false;
        public bool bSpeedMode { get { return speedMode; } set { speedMode = value; } }

        /// <summary>
        /// Set once a frame carrying protocol 517 is queued. After that, PlayFixedUpdate stops
        /// waiting for newer network frames and skips the keep-alive re-fetch.
        /// </summary>
        private bool bGameOver;
        public bool BGameOver { get { return bGameOver; } set { bGameOver = value; } }

        /// <summary>
        /// Cleared by NetWorkDisconnect and set again by NetWorkReconnect. While it is false,
        /// Play_Update and Play_FixedUpdate return at once, so the match freezes.
        /// </summary>
        public bool bCanConnect = true;

        /// <summary>
        /// Set by sendGameReGetCommndReq and cleared by the next FixedUpdate, which also shows the
        /// loading screen. This limits re-fetch requests to at most one per fixed step.
        /// </summary>
        private bool isReGetMsg = false;
        /// <summary>
        /// Set by addCommndtoList when a live frame arrives. The next FixedUpdate uses it to hide
        /// the network-loading indicator, then clears it.
        /// </summary>
        private bool isFixedUpdateNewFrame = false;

        public GameObject loading;
        public UIProgressBar progressloading;
        #endregion


        #region 缓存队列
        public long LastFrameId { get { return lastFrameId; } set { lastFrameId = value; } }
        public long LastValidFrameId { get { return lastValidFrameId; } set { lastValidFrameId = value; } }
        #endregion

        #region 设置控制
        /// <summary>
        /// Time.time in milliseconds, taken when the start frame runs. Every clock subtracts it
        /// from GameFixedTime plus makeUpTime to get the elapsed match time.
        /// </summary>
        public int gameStartTime = 0;//开始游戏时间
        /// <summary>
        /// Server sysTime of the start frame. Frame N is treated as happening at netStartTime + (N
        /// - 2) * NetFrameRate.
        /// </summary>
        public long netStartTime = 0;//服务器开始游戏时间
        /// <summary>
        /// Server time of the newest frame in gameCommnd, recomputed on each PlayFixedUpdate.
        /// </summary>
        public long lastNetTime = 0;//最近一次接收的网络帧的服务器时间
        /// <summary>
        /// Added to GameFixedTime in every elapsed-time calculation, both for the clocks and for
        /// frame scheduling.
        /// </summary>
        public long makeUpTime = 0;//加速时间

        /// <summary>
        /// Local real time in milliseconds of the last re-fetch. PlayFixedUpdate waits at least
        /// 6000 ms after it before sending another keep-alive re-fetch.
        /// </summary>
        public long lastReGetTime = 0;
        /// <summary>
        /// Local real time in milliseconds when a frame was last queued or the cache was last found
        /// empty. A gap of more than 1000 ms lets PlayFixedUpdate re-request frames.
        /// </summary>
        public long lastKeepAliveTime = 0;
        public int realStartTime = 0;

        public bool bfast = false;//论证是不是二倍速  

        #endregion

        #region other obj
        public GameObject GameMask;

        public GameOverViewHandler overView;
        public UILabel CountZeroObj;//倒数  
        public UISprite tickCountdown; // 倒计时
        /// <summary>
        /// Base camera z. AdjustCameraDis replaces this default with the computed distance, and
        /// MoveCamera pushes the camera relative to this base in the closing seconds.
        /// </summary>
        private float startCameraPositionZ = -1380f; //默认Z轴
        /// <summary>
        /// Units of z per second of remaining time that MoveCamera applies in its push phase.
        /// MoveCamera overwrites it during the last second of the match.
        /// </summary>
        public float cameraMoveSpeed = 30; //摄像机移动速度

        public GameObject PropBag;//道具背包
        public GameObject Surrender;//投降

        public UISprite levelBG;
        public GameObject hotShader;

        #endregion


        /// <summary>
        /// Static play flag, changed only through canPlay. It is false during the opening
        /// countdown, while waiting for network frames, and during catch-up speed mode.
        /// </summary>
        public static bool bPlay;//游戏时候处于状态

        public TweenWidth bufTipTw;
        public GameObject[] bufTip;
        public GameObject bufTime;
        public GameObject selfhead;
        public GameObject opphead;
        /// <summary>
        /// Scores taken from ResourceLoadBDC and already swapped so the first one belongs to the
        /// local player's team.
        /// </summary>
        public static int myMaxScore;
        public static int enemyMaxScore;
        /// <summary>
        /// isTimeCountDown and startCountTime drive the 30-second buff timer in bufTime. BufTipShow
        /// starts it at the current elapsed second, and the clock updates count it down and hide it
        /// at zero.
        /// </summary>
        private bool isTimeCountDown = false;
        private int countTime = 30;
        private int startCountTime = 0;

        #region buff
        /// <summary>
        /// Active buffs. PlayFixedUpdate adds each step's length to DurationTime and fires
        /// EVENT_REMOVEBUFF once DurationTime reaches EffectTime.
        /// </summary>
        public List<Buff> _buff=new List<Buff>();
        public List<Buff> Buff { get { return _buff; } set { _buff = value; } }

        public GameObject leftLight;
        public GameObject rightLight;
        public ParticleSystem leftParticleLoop;
        public ParticleSystem leftParticleOnce;
        public ParticleSystem rightParticleLoop;
        public ParticleSystem rightParticleOnce;
        public GameObject bufLeftStart;
        public GameObject bufRightStart;
        #endregion

        /// <summary>
        /// Offset of the adjusted camera distance from the base of -1110, set by AdjustCameraDis.
        /// </summary>
        public static float cameraDisDev;

        #region 玩家队伍信息
        private long _userid = 0;
        public GameObject rock;

        /// <summary>
        /// Number of frames FixedUpdate keeps in gameCacheCommnd outside replay. With 10, a cache
        /// holding 13 frames moves 3 into gameCommnd and keeps 10.
        /// </summary>
        private int frameCacheNum = 10;
        /// <summary>
        /// Set when Play_FixedUpdate finds the cache empty. It stops all draining until
        /// addCommndtoList queues a new frame.
        /// </summary>
        private bool waitCacheNetFrame = false;
        /// <summary>
        /// Set when local time has caught up with the newest frame. PlayFixedUpdate then only shows
        /// the network-loading indicator until addCacheCommndtoList adds a frame and clears it.
        /// </summary>
        private bool waitNetFrame = false;

        public int FrameCacheNum { get { return frameCacheNum; } set { frameCacheNum = value; } }
        public bool WaitCacheNetFrame { get { return waitCacheNetFrame; } set { waitCacheNetFrame = value; } }
        public bool WaitNetFrame { get { return waitNetFrame; } set { waitNetFrame = value; } }
 #endregion

 #region Transform

        public Transform uiCamera;
        #endregion

        #region 显示
        public GameObject TitleObj;
        
        public GameObject videoExit;
        public GameObject videoPlay;
        public GameObject videoFast;
        public GameObject RedSide;
        public GameObject CrazyWord;
        public GameObject alert;
        #endregion

        #region 时间轴处理
        /// <summary>
        /// Clock digits, in order: tens of minutes, minutes, tens of seconds, seconds.
        /// </summary>
        public UILabel timeLabel1;
        public UILabel timeLabel2;
        public UILabel timeLabel3;
        public UILabel timeLabel4;
        #endregion

        #region UFO相关
        public GameObject ufo;
        #endregion

        #region 统计官方活动相关的分数
        string path = "GameCtrl.json";//采集地址
        Dictionary<string, object> ScoreJson;//采集json


        public int overGameScore;//活动的分数
        /// <summary>
        /// Seconds added to fightTime for the overtime clock. It starts at 5 and each
        /// Overtime_Enter adds 30, so the first overtime ends 35 seconds after fightTime.
        /// </summary>
        public int OverGameLimmitTime = 5;
        #endregion


        MonsterLove.StateMachine.StateMachine<GameStates> fsm;
        MonsterLove.StateMachine.StateMachine<GameMode> mode_fsm;
        public MonsterLove.StateMachine.StateMachine<GameMode> Mode_fsm { get { return mode_fsm; } set { mode_fsm = value; } }
        public MonsterLove.StateMachine.StateMachine<GameStates> Fsm { get { return fsm; } set { fsm = value; } }
        /// <summary>
        /// Set in Awake and cleared in OnDestroy. GetInstance falls back to a scene search while it
        /// is unset.
        /// </summary>
        private static gameManager instance;

        /// <summary>
        /// Index 0 holds the local player's card controller and index 1 the opponent's, matching
        /// SheepCardCtrlEnum.
        /// </summary>
        public GameObject[] sheepCardCtrls;

        /// <summary>
        /// Guards gameCacheCommnd. Every enqueue and dequeue in this class happens inside a lock on
        /// this object.
        /// </summary>
        private object gameCacheCommndLock = new object();
        //暂时包含缓存帧的缓存 
        GameCacheCommndList gameCacheCommnd = new GameCacheCommndList();
        /// <summary>
        /// Frames ready to run, in order. sequence is the 1-based index of the next frame, so
        /// gameCommnd[sequence - 1] is the one PlayFixedUpdate runs next.
        /// </summary>
        List<GameFrameBDC> gameCommnd = new List<GameFrameBDC>();
        private int sequence = 1;

        public GameObject goSheepIconPrefab;
        private GameObject goSheepIconClone;
        private bool bClickSheepIcon = false;

        #region 道具机制特效Point
        /// <summary>
        /// Screen heights where a UFO can appear. Awake fills them from PropBag's y plus the y of
        /// children prop0 to prop2.
        /// </summary>
        private int[] ufoGoPoint = new int[] { 1, 1, 1 };
        #endregion

        /// <summary>
        /// Match length in seconds. Start replaces it based on the room type.
        /// </summary>
        int fightTime = 180;
        bool isTickCountdownStart = false;
        int currentCountdownTime = 0;
        /// <summary>
        /// Ensures the clock recolouring at 60 seconds left happens only once.
        /// </summary>
        bool firstChange = true;

        private enum AILv
        {
            AIlvOff=0,
            AILv1=1,
            AILv2=2,
            AILv3=3,
        }

        private enum SheepCardCtrlEnum
        {
           MYCARD,
           ENEMYCARD
        };

        #region 单例
        /// <summary>
        /// Returns the field as it is, with no scene search, so it is null before Awake and after
        /// OnDestroy.
        /// </summary>
        public static gameManager GetInstanceThreadSafe()
        {
            return instance;
        }

        /// <summary>
        /// Looks the component up in the scene when the field is unset, so callers that run before
        /// Awake still get the object. If none exists, it logs an error and returns null.
        /// </summary>
        public static gameManager GetInstance()
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(gameManager)) as gameManager;
                if (!instance)
                {
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
                }
            }
            return instance;
        }
        #endregion

        #region 手中的羊
        /// <summary>
        /// Takes the held sheep out of a hand slot. It finds the slot whose card id matches in the
        /// local or enemy hand, chosen by userId, clears the slot, and returns the card, or null
        /// when no slot holds that id.
        /// </summary>
        public sheepCard GetSaveSheep(int sheepId, long userId)
        {
            HandSheepButton handButton = null;
            sheepCard card = null;
            Predicate<HandSheepButton> match = c => c.Data != null && c.Data.Id == sheepId;
            // Any userId other than the cached local id is treated as the enemy, including an
            // unset local id of 0.
            if (userId == _userid)
            {
                handButton = myHandSheepButton.Find(match);
                if (handButton != null)
                {
                    card = handButton.Data;
                    handButton.Data = null;
                }
            }
            else
            {
                handButton = enemyHandSheepButton.Find(match);
                if (handButton != null)
                {
                    card = handButton.Data;
                    handButton.Data = null;
                }
            }
            return card;
        }

        public void SelectSaveSheep(int teamId, int gtidId)
        {
            // No bounds check here. gtidId must be a valid index into myHandSheepButton.
            myHandSheepButton[gtidId].State = HandSheepStates.ONSELETE;
            myHandSheepButton[gtidId].PlayParticle(2);
        }

        public void SelectSaveSheep(HandSheepButton handButton)
        {
            // Selects one of the first two local slots. Any other slot currently in ONSELETE drops
            // back to FULL, with its sprite and particles reset, so at most one slot stays
            // selected.
            int selectIndex = myHandSheepButton.IndexOf(handButton);
            // A button outside the list gives -1, and indices of 2 or more are ignored, so nothing
            // changes in those cases.
            if (selectIndex >= 0 && selectIndex < 2)
            {
                for (int i = 0; i < myHandSheepButton.Count; i++)
                {
                    if (i == selectIndex)
                    {
                        myHandSheepButton[i].State = HandSheepStates.ONSELETE;
                    }
                    else if (myHandSheepButton[i].State == HandSheepStates.ONSELETE)
                    {
                        myHandSheepButton[i].State = HandSheepStates.FULL;
                        myHandSheepButton[i].transform.GetComponent<UIButton>().normalSprite = "extraSheepMine1";
                        myHandSheepButton[i].transform.GetComponent<HandSheepButton>().StopAllParticle();
                    }
                }
            }
        }

        public sheepCard SelectSaveSheep()
        {
            // Returns the card in the selected slot among the first two, or null when no slot is
            // selected.
            int selectIndex = myHandSheepButton.FindIndex(c => c.State == HandSheepStates.ONSELETE);
            if (selectIndex >= 0 && selectIndex < 2)
            {
                return myHandSheepButton[selectIndex].Data;
            }
            return null;
        }

        /// <summary>
        /// Puts a card into a hand slot. Local cards advance the local card queue display first;
        /// any other userId fills the enemy slot and advances the enemy display. It always returns
        /// true.
        /// </summary>
        public bool SaveSheep(sheepCard sheepcard, long userId, int saveIndex)
        {
            if (userId == _userid)
            {
                sheepCardCtrls[(int)SheepCardCtrlEnum.MYCARD].GetComponent<sheepCardCtrl>().ShowNextSheepIcon();
                myHandSheepButton[saveIndex].Data = sheepcard;
                return true;
            }
            enemyHandSheepButton[saveIndex].Data = sheepcard;
            sheepCardCtrls[(int)SheepCardCtrlEnum.ENEMYCARD].GetComponent<sheepCardCtrl>().ShowNextSheepIcon();
            return true;
        }

        public bool SendSaveSheep(HandSheepButton handbutton)
        {
            // Moves the head card of the local queue into a slot. It only goes ahead when the
            // button is one of ours, the queue is not empty and its cooldown is over; otherwise it
            // shows a not-ready label and particle 1.
            int saveIndex = -1;
            saveIndex = myHandSheepButton.IndexOf(handbutton);
            if (saveIndex > -1)
            {
                sheepCardCtrl cardCtrl = sheepCardCtrls[(int)SheepCardCtrlEnum.MYCARD].GetComponent<sheepCardCtrl>();
                if (cardCtrl.GetSheepCardsNum() > 0 && cardCtrl.isCDOver())
                {
                    // The card is only read here. The slot itself is filled later, when the
                    // server's SetHandSheepBDC reaches ProcessCommnd and calls SaveSheep.
                    sheepCard card = cardCtrl.getCardwithId(GETCARDTYPE.GETCARD_HEAD);
                    handbutton.GetComponent<HandSheepButton>().PlayParticle(3);
                    return SendSaveSheep(card, saveIndex);
                }
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("羊羊没准备好", IView.Root);
                handbutton.GetComponent<HandSheepButton>().PlayParticle(1);
            }
            return false;
        }

        /// <summary>
        /// Sends the request to hold a sheep. The slot must be 0 or 1 and currently empty,
        /// otherwise it returns false without sending.
        /// </summary>
        public bool SendSaveSheep(sheepCard sheepcard, int saveIndex)
        {
            if (saveIndex >= 2 || saveIndex < 0)
            {
                return false;
            }
            if (myHandSheepButton.ElementAt(saveIndex).Data != null)
            {
                return false;
            }
            SetHandSheepReq req = new SetHandSheepReq();
            req.sheepId = sheepcard.Id;
            req.gridId = saveIndex;
            NetWorkManager.GetInstance().SendMessage<SetHandSheepReq>(req, null, false);
            return true;
        }
        #endregion

        #region 生命周期
        private bool ResourceLoadBDC(NotifyProtocol notifyPro)
        {
            // Handles broadcast 503 with the resource-load result. While the phase is not NULL, it
            // confirms loading again. It then stores both teams' scores so myMaxScore belongs to
            // whichever room team contains the main team's first player.
            if (notifyPro.result == 200)
            {
                UnityEngine.Debug.LogError("ResourceLoadBDC");
                if (Fsm.State != GameStates.NULL)
                {
                    NetWorkManager.GetInstance().SendMessage<ResourceLoadedReq>(new ResourceLoadedReq(), null, false);
                }
                // If the local player is in team1, team1Score is ours; otherwise the two scores
                // are swapped.
                if (RuntimeGameData.Room.team1.Find(c => c.playerInfo.userId == RuntimeGameData.MainTeam[0].playerInfo.userId) != null)
                {
                    myMaxScore = notifyPro.resourceLoadBDC.team1Score;
                    enemyMaxScore = notifyPro.resourceLoadBDC.team2Score;
                }
                else
                {
                    myMaxScore = notifyPro.resourceLoadBDC.team2Score;
                    enemyMaxScore = notifyPro.resourceLoadBDC.team1Score;
                }
            }
            return true;
        }

        private void Start()
        {
            // Registered in Start and unregistered with the same handler in OnDestroy.
            MSG_CommndManager.getInstance().RegisterCommndType(503, typeof(com.melretra.yangyang.protobuf.ResourceLoadBDC), new MSG_CommndManager.PushFun(ResourceLoadBDC));
            NetWorkManager.GetInstance().NetWorkDisconnect += NetWorkDisconnect;
            NetWorkManager.GetInstance().NetWorkReconnect += NetWorkReconnect;
            GameStartHandler.Instance.ShowAnim();
            // Match length in seconds by room type: 900 and 902 give 60, 901 gives 120, anything
            // else 180.
            switch (RuntimeGameData.Room.roomType)
            {
                case 900:
                    fightTime = 60;
                    break;
                case 901:
                    fightTime = 120;
                    break;
                case 902:
                    fightTime = 60;
                    break;
                default:
                    fightTime = 180;
                    break;
            }
        }

        /// <summary>
        /// Runs after a successful login, as after a reconnect. If the server reports a room, it
        /// re-enters that table. If only local room data exists and the match is not over, it
        /// re-enters by room id, or by room type for types from 900 up while still in Prepare. With
        /// no room at all, it shows the room-gone tip.
        /// </summary>
        private void loginCall(NotifyProtocol resp)
        {
            UnityEngine.Debug.LogError("game loginCall ");
            if (resp.loginResp.roomInfo != null)
            {
                MatchMgr.Instance.ReEnterTableReq(resp.loginResp.roomInfo.id, resp.loginResp.tableId);
            }
            else if (RuntimeGameData.Room != null)
            {
                if (Fsm.State != GameStates.Over)
                {
                    if (RuntimeGameData.Room.roomId != 0)
                    {
                        EnterTableReq(RuntimeGameData.Room.roomType, (int)RuntimeGameData.Room.roomId);
                    }
                    else if (Fsm.State == GameStates.Prepare && RuntimeGameData.Room.roomType >= 900)
                    {
                        EnterTableReq(RuntimeGameData.Room.roomType);
                    }
                }
            }
            else
            {
                ShowRoomNotExitTip(new NotifyProtocol() { result = -1, msg = localization.getValue(60) });
            }
        }

        private bool receiveInvitemessageBDC(NotifyProtocol _msg)
        {
            // Handles broadcast 310. It only acts when the protocol id is registered and the
            // result is 200, and returns false otherwise.
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId) && _msg.result == 200)
            {
                InvitemessageBDC invite = _msg.invitemessageBDC;
                switch (invite.handleMsg)
                {
                    case 1:
                        // Invite kind 1 is answered at once with handleMsg 4 addressed to the
                        // inviter. Kinds 2 to 4 are accepted without action.
                        AgreeInvitemessageReq req = new AgreeInvitemessageReq() { inviterid = invite.playerInfo.userId, handleMsg = 4 };
                        NetWorkManager.GetInstance().SendMessage<AgreeInvitemessageReq>(req, null, false);
                        break;
                    case 2:
                    case 3:
                    case 4:
                        break;
                }
                return true;
            }
            return false;
        }

        private void OpenOrCloseHandButton(bool state)
        {
            // Both lists are indexed with the same i, so the enemy hand must have at least
            // myHandSheepButton.Count entries.
            for (int i = 0; i < myHandSheepButton.Count; i++)
            {
                myHandSheepButton[i].transform.gameObject.SetActive(state);
                enemyHandSheepButton[i].transform.gameObject.SetActive(state);
            }
        }

        private void Awake()
        {
            // Pools are created before anything can spawn sheep or click effects, and OnDestroy
            // destroys them again.
            global::Singleton<SheepPool>.GetInstance().InitPool(sheepObj, sheepObjParent, true, 15);
            global::Singleton<ClickParticlePool>.GetInstance().InitPool(clickParticleObj, clickParticleParent, true, 5);
            MSG_CommndManager.getInstance().RegisterCommndType(310, typeof(InvitemessageBDC), new MSG_CommndManager.PushFun(receiveInvitemessageBDC));
            LoginMgr.Instance.SuccessNotifyBase += loginCall;
            hotShader.SetActive(false);
            // Room type 2 gets the hot background and shader. Types 6, 901 and 902 get the other
            // background and are the only ones that show hand slots.
            if (RuntimeGameData.Room.roomType == 2)
            {
                levelBG.spriteName = "battle_bg2";
                hotShader.SetActive(true);
                OpenOrCloseHandButton(false);
            }
            else if (RuntimeGameData.Room.roomType == 6 || RuntimeGameData.Room.roomType == 901 || RuntimeGameData.Room.roomType == 902)
            {
                levelBG.spriteName = "battle_bg1";
                OpenOrCloseHandButton(true);
            }
            else
            {
                levelBG.spriteName = "battle_bg";
                OpenOrCloseHandButton(false);
            }
            // In replay, the recording is read here, before the state machines exist.
            // Prepare_Enter reads it again later.
            if (replay.GetInstance().isreplay)
            {
                replay.GetInstance().readRecording(true);
            }
            CreateRock();
            // Both machines must exist before any frame or broadcast can call ChangeState. They
            // start in NULL and Normal.
            fsm = MonsterLove.StateMachine.StateMachine<GameStates>.Initialize(this, GameStates.NULL);
            Mode_fsm = MonsterLove.StateMachine.StateMachine<GameMode>.Initialize(this, GameMode.Normal);
            // Stores each UFO spawn height in ufoGoPoint, in the same index order as the children
            // prop0 to prop2.
            for (int i = 0; i < ufoGoPoint.Length; i++)
            {
                ufoGoPoint[i] = (int)(PropBag.transform.localPosition.y + PropBag.transform.Find("prop" + i).localPosition.y);
            }
            sheepCtrl.Init();
            // The instance is set last, so GetInstance called during Awake still falls back to the
            // scene search.
            instance = this;
        }
        #endregion

        #region new function

        public void AdjustCameraDis()
        {
            // Fits the UI camera's depth to the screen aspect, starting from a distance of -1110
            // at a width of 960. The computed value is: dis = -1110 * 960 / (540 * aspect).
            float baseDis = -1110f;
            float baseScreenH = 960;
            float currentScreenH = Camera.main.aspect;

            // For an aspect of 2.0, winW is 1080 and dis is about -986.7.
            float winW = 1080 * currentScreenH / 2;
            float dis = baseDis * (baseScreenH / (winW));
            // The aspect is truncated to hundredths and compared with three fixed ratios. A
            // matching ratio replaces the computed distance outright.
            int bigScreen = 133; //将字符串替换成int 比较大小： 
            if ((int)(currentScreenH * 100) == bigScreen)
            {
                dis = -1435f;
            }
            bigScreen = 150;
            if ((int)(currentScreenH * 100) == bigScreen)
            {
                dis = -1275f;
            }
            bigScreen = 177;
            // A 16:9 screen gives (int)177.7 = 177, so dis becomes -1075 instead of the computed
            // -1110. 3:2 gives 150 and -1275 instead of about -1315.6.
            if ((int)(currentScreenH * 100) == bigScreen)
            {
                dis = -1075f;
            }

            GameObject mask = IngameGuide.instance.Mask;
            // Keeps the guide mask a fixed 936 in front of the camera. A dis of -1075 puts the
            // mask at z 139.
            mask.transform.localPosition = new Vector3(mask.transform.localPosition.x, mask.transform.localPosition.y, -(936f + dis));
            // startCameraPositionZ becomes the base that MoveCamera works from, so this must run
            // before the final-seconds camera push.
            cameraDisDev = baseDis - dis;
            startCameraPositionZ = dis;
            uiCamera.localPosition = new Vector3(uiCamera.localPosition.x, uiCamera.localPosition.y, dis);
        }


        public void startGameAniOver()
        {
            // Called when the opening animation finishes. This moves the match into Prepare, and
            // Prepare_Enter then runs.
            fsm.ChangeState(GameStates.Prepare);
        }

        #region GameState
        //Crazy

        void Crazy_Enter()
        {
            // Entered when a server mode broadcast switches Mode_fsm to Crazy. It shows the red
            // edges, the word banner and the alert, and plays the ticking sound.
            RedSide.SetActive(true);
            CrazyWord.SetActive(true);
            SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.DiDa);
            alert.SetActive(true);
        }

         /// <summary>
         /// Each entry extends the overtime deadline by 30 seconds.
         /// </summary>
         void Overtime_Enter()
        {
            OverGameLimmitTime += 30;
        }

        /// <summary>
        /// Runs every frame while Mode_fsm is in Overtime, and replaces the clock in Play_Update.
        /// It counts down to fightTime + OverGameLimmitTime instead of fightTime.
        /// </summary>
        void Overtime_Update()
        {
            int fightTimeSec = fightTime; //对局时间

            int dueTimeSec = fightTimeSec + OverGameLimmitTime;//到期时间		
            // Elapsed match seconds, truncated. GameFixedTime 215500 with gameStartTime 15000 and
            // makeUpTime 0 gives 200.
            int currentTimeSec = (int)((GetInstance().GameFixedTime + makeUpTime - gameStartTime) / 1000);
            showGameTime = currentTimeSec;
            // With fightTime 180 and OverGameLimmitTime 35, 200 elapsed seconds leave 15, shown as
            // 00:15.
            int TimeSec = dueTimeSec - currentTimeSec;

            // A negative remainder is clamped, so the clock holds at 00:00 rather than showing
            // negative digits.
            int showMin = Mathf.Max(TimeSec / 60, 0);

            int showSec = Math.Max(TimeSec, 0) % 60;

            timeLabel1.text = (showMin / 10).ToString();
            timeLabel2.text = (showMin % 10).ToString();
            timeLabel3.text = (showSec / 10).ToString();
            timeLabel4.text = (showSec % 10).ToString();

            if (isTimeCountDown)
            {
                // The buff timer counts 30 seconds from startCountTime. Started at second 190, it
                // shows 20 at second 200 and hides at second 220.
                int bufCountDown = startCountTime - currentTimeSec + 30;
                if (bufCountDown <= 0)
                {
                    isTimeCountDown = false;
                    bufTime.SetActive(false);

                }
                else
                {
                    bufTime.GetComponentInChildren<UILabel>().text = (startCountTime - currentTimeSec + 30).ToString();
                }
            }

            // At 60 seconds or less, the seconds digits turn orange with an outline. firstChange
            // keeps this from repeating.
            if (TimeSec <= 60 && firstChange)
            {
                firstChange = false;
                timeLabel3.color = new Color(0.90588236f, 0.3019608f, 0f);
                timeLabel4.color = new Color(0.90588236f, 0.3019608f, 0f);
                timeLabel3.effectStyle = UILabel.Effect.Outline8;
                timeLabel3.effectDistance = new Vector2(3, 3);
                timeLabel3.effectColor = new Color(0.78431374f, 0.28235295f, 0.1254902f);
                timeLabel4.effectStyle = UILabel.Effect.Outline8;
                timeLabel4.effectDistance = new Vector2(3, 3);
                timeLabel4.effectColor = new Color(0.78431374f, 0.28235295f, 0.1254902f);
            }

            // Fractional remaining seconds, so MoveCamera can move smoothly within each second.
            float giveCameraTime = dueTimeSec - ((GetInstance().GameFixedTime + makeUpTime - gameStartTime) / 1000.0f);
            MoveCamera(giveCameraTime, 5);
            TickCountdown(TimeSec);
        }

        void Pause_Enter()
        {
            // A time scale of 0 stops Unity time-based updates, including the coroutines here that
            // wait with WaitForSeconds, until Pause_Exit restores 1.
            Time.timeScale = 0;
        }

        void Pause_Exit()
        {
            Debuger.LogError("Pause_Exit");
            Time.timeScale = 1;
        }

        public void EnterGuide()
        {
            // Tutorial tables use room type 900 plus the tutorial level.
            EnterTableReq(900 + Guide.guideLevel);
        }

        public void EnterTableReq(int roomId, long? tableId = null)
        {
            Debuger.Log("EnterTable " + roomId);
            EnterTableReq req = new EnterTableReq() { roomType = roomId };
            // A null tableId is sent as 0.
            req.tableId = tableId.GetValueOrDefault();
            NetWorkManager.GetInstance().SendMessage<EnterTableReq>(req, EnterTableResponse, true);
        }

        private bool EnterTableResponse(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            // On success, the room data is replaced and the player declares ready. Result 10005 is
            // ignored without any message.
            if (notify.result == 200)
            {
                RuntimeGameData.Room = notify.enterTableResp;
                MatchMgr.Instance.PlayerGetReadyReq();
            }
            else if (notify.result != 10005)
            {
                // Any other failure shows the room-gone tip, drops the loading screens and resets
                // the phase to NULL.
                ShowRoomNotExitTip(notify);
                loading.SetActive(false);
                if (LoadingHandler.Instance)
                {
                    LoadingHandler.Instance.Out(true);
                }
                Fsm.ChangeState(GameStates.NULL);
            }
            return true;
        }

        public void CreateRock()
        {
            // Places the stored ground rocks. The first one reuses the scene rock object and each
            // further one is a clone under the same parent. All positions are taken from the main
            // team's first player's side.
            if (RuntimeGameData.GameGroundRock != null)
            {
                for (int i = 0; i < RuntimeGameData.GameGroundRock.Count; i++)
                {
                    if (i == 0)
                    {
                        rock.SetActive(true);
                        rock.transform.localPosition = PropObject.getPropPos(RuntimeGameData.MainTeam[0].playerInfo.userId, RuntimeGameData.GameGroundRock[i].lineId, RuntimeGameData.GameGroundRock[i].posX, null);
                    }
                    else
                    {
                        GameObject rockClone = Instantiate(rock.gameObject, rock.transform.parent);
                        rockClone.transform.localPosition = PropObject.getPropPos(RuntimeGameData.MainTeam[0].playerInfo.userId, RuntimeGameData.GameGroundRock[i].lineId, RuntimeGameData.GameGroundRock[i].posX, null);
                    }
                }
            }
        }

        public void sendResourceLoadedReq()
        {
            ResourceLoadedReq req = new ResourceLoadedReq();
            NetWorkManager.GetInstance().SendMessage<ResourceLoadedReq>(req, null, false);
            hasSendResReq = true;
            StartCoroutine(ResCheck());
        }

        void Prepare_Exit()
        {
        }

        void Prepare_Enter()
        {
            // Caches the local user id once it is known. GetSaveSheep, SaveSheep and the command
            // handlers compare against it to tell mine from the enemy's.
            if (_userid == 0 && NetworkGameData.Users != null && NetworkGameData.Users.userId != 0)
            {
                _userid = NetworkGameData.Users.userId;
            }
            // Hand slots are tagged with the local id so they know their owner.
            for (int i = 0; i < myHandSheepButton.Count; i++)
            {
                myHandSheepButton[i].UserId = _userid;
            }
            PrepareEnter();
            videoExit.SetActive(false);
            videoFast.SetActive(false);
            videoPlay.SetActive(false);
            // Replay hides surrender and shows the replay controls. A live match confirms
            // resources are loaded. The tutorial spawns its scripted sheep instead.
            if (replay.GetInstance().isreplay)
            {
                Surrender.GetComponent<UISprite>().spriteName = "Level_exit";
                Surrender.SetActive(false);
                videoExit.SetActive(true);
                videoFast.SetActive(true);
                videoPlay.SetActive(true);
                replay.GetInstance().readRecording();
                CreateRock();
            }
            else if (!Guide.bGuideLevel)
            {
                sendResourceLoadedReq();
            }
            else
            {
                IngameGuide.instance.AddSheep();
            }
            // After a reconnect, frames are re-requested from sequence 1.
            if (NetWorkManager.GetInstance().IsReGet)
            {
                Debuger.LogError("重连");
                sendGameReGetCommndReq(1);
            }
            // If the start frame (id 2) is already in gameCommnd, the match is started now instead
            // of waiting for the next physics step.
            int startFrameIndex = gameCommnd.FindIndex(c => c.frameId == 2);
            if (startFrameIndex > -1)
            {
                GetInstance().PlayFixedUpdate();
            }
        }

        /// <summary>
        /// Watches the resource-loaded confirmation while the phase is Prepare. Once per second, it
        /// counts the seconds spent connected and resets the count on any disconnect.
        /// </summary>
        private IEnumerator ResCheck()
        {
            while (hasSendResReq)
            {
                yield return new WaitForSeconds(1f);
                if (NetWorkManager.GetInstance().Connected)
                {
                    resStartTime++;
                }
                else
                {
                    resStartTime = 0;
                }
                // After 5 connected seconds still in Prepare, it offers re-login or keep waiting.
                // Re-login stops the watch and restarts the network. Keep waiting resets the
                // count, so the prompt can return 5 seconds later.
                if (resStartTime == 5)
                {
                    if (GetInstance().Fsm.State == GameStates.Prepare)
                    {
                        NetLoadingHandler.Out();
                        PopupTip.Show(IView.Root, null, "网络异常", "重新登录", "继续等待", () =>
                        {
                            hasSendResReq = false;
                            resStartTime = 0;
                            Time.timeScale = 1;
                            NetWorkManager.GetInstance().replay();
                        }, () =>
                        {
                            resStartTime = 0;
                        }, false, null).GetComponent<UIPanel>().depth = 101;
                    }
                    else
                    {
                        // Outside Prepare, the watch ends without prompting.
                        hasSendResReq = false;
                        resStartTime = 0;
                        yield break;
                    }
                }
                else if (GetInstance().Fsm.State != GameStates.Prepare)
                {
                    hasSendResReq = false;
                    resStartTime = 0;
                    yield break;
                }
            }
        }

        private GameFrameBDC gameCacheCommndDequeue()
        {
            // When the cache gives nothing but still knows of missing frames, it asks the server
            // for them, starting at the cache's valid frame index.
            GameFrameBDC frame = gameCacheCommnd.Dequeue();
            if (frame == null && gameCacheCommnd.HaveUnGetFrame)
            {
                sendGameReGetCommndReq((int)gameCacheCommnd.ValidFrameIdIndex);
            }
            return frame;
        }

        void FixedUpdate()
        {
            // Runs every physics step in every phase. It first reacts to flags set by the network
            // path: hiding the loading indicator after a new frame, and showing the loading screen
            // after a re-fetch request.
            if (isFixedUpdateNewFrame)
            {
                if (NetWorkManager.GetInstance().UnShowNetLoading != null)
                {
                    NetWorkManager.GetInstance().UnShowNetLoading();
                }
                isFixedUpdateNewFrame = false;
            }
            RealtimeSinceStartup = Time.realtimeSinceStartup;
            // Clearing isReGetMsg here lets sendGameReGetCommndReq send again on a later step.
            if (isReGetMsg)
            {
                isReGetMsg = false;
                loading.SetActive(true);
                if (LoadingHandler.Instance)
                {
                    LoadingHandler.Instance.Show();
                }
            }
            lock (gameCacheCommndLock)
            {
                // Draining happens under the cache lock. A live match keeps FrameCacheNum frames
                // in reserve to absorb network jitter, while replay moves everything. Both loops
                // stop as soon as WaitCacheNetFrame is set.
                if (replay.GetInstance() == null || !replay.GetInstance().isreplay)
                {
                    while (gameCacheCommnd.Count > FrameCacheNum && !WaitCacheNetFrame)
                    {
                        addCacheCommndtoList(gameCacheCommndDequeue());
                    }
                }
                else
                {
                    while (gameCacheCommnd.Count > 0 && !WaitCacheNetFrame)
                    {
                        addCacheCommndtoList(gameCacheCommndDequeue());
                    }
                }
            }
        }

        void CountDown_Enter()
        {
            // Starts the one-second countdown chain. The label must start as an integer text such
            // as "3".
            CountZero();
        }

        void Play_Enter()
        {
            // Room type 6 counts a super-fight statistic.
            if (RuntimeGameData.Room.roomType == 6)
            {
                UmengHelper.SuperFightCount();
            }
            TitleObj.SetActive(true);
            // Surrender is hidden during replay.
            Surrender.SetActive(!replay.GetInstance().isreplay);
            selfhead.SetActive(true);
            selfhead.GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(RuntimeGameData.MainTeam[0].playerInfo.headId);
            opphead.SetActive(true);
            opphead.GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(RuntimeGameData.ViceTeam[0].playerInfo.headId);
            // Debug builds clone the surrender button 200 px to its left and wire the clone to an
            // instant surrender-win.
            if (Option.TestDebug)
            {
                GameObject testButton = NGUITools.AddChild(Surrender.gameObject, Surrender);
                testButton.transform.localPosition = new Vector3(testButton.transform.localPosition.x - 200, testButton.transform.localPosition.y, testButton.transform.localPosition.z);
                UIRect surrenderRect = Surrender.GetComponent<UIRect>();
                testButton.transform.Find("test_par").gameObject.SetActive(true);
                testButton.GetComponent<UIRect>().leftAnchor.absolute = surrenderRect.leftAnchor.absolute - 200;
                testButton.GetComponent<UIRect>().rightAnchor.absolute = surrenderRect.rightAnchor.absolute - 200;
                testButton.GetComponent<UIButton>().onClick.Clear();
                testButton.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(SurrenderHandler.Instance.onClickSurrendWin)));
            }
        }

        void Play_Update()
        {
            Debuger.Log("Play_Update");
            // While disconnected, the clock, loading bar and drag icon all freeze.
            if (!bCanConnect)
            {
                return;
            }
            // In Overtime, Overtime_Update draws the clock, so it is skipped here.
            if (Mode_fsm.State != GameMode.Overtime)
            {
                int fightTimeSec = fightTime;
                int currentTimeSec = (int)((GetInstance().GameFixedTime + makeUpTime - gameStartTime) / 1000f);
                showGameTime = currentTimeSec;
                // The clock is only drawn while an object named "time1" exists in the scene.
                if (GameObject.Find("time1") != null)
                {
                    // With fightTime 180 and 95 elapsed seconds, 85 remain: showMin is 1 and
                    // showSec is 25, shown as 01:25.
                    int TimeSec = fightTimeSec - currentTimeSec;
                    int showMin = Mathf.Max(TimeSec / 60, 0);
                    int showSec = Math.Max(TimeSec, 0) % 60;
                    timeLabel1.text = (showMin / 10).ToString();
                    timeLabel2.text = (showMin % 10).ToString();
                    timeLabel3.text = (showSec / 10).ToString();
                    timeLabel4.text = (showSec % 10).ToString();
                    if (isTimeCountDown)
                    {
                        int bufCountDown = startCountTime - currentTimeSec + 30;
                        if (bufCountDown <= 0)
                        {
                            isTimeCountDown = false;
                            bufTime.SetActive(false);
                        }
                        else
                        {
                            bufTime.GetComponentInChildren<UILabel>().text = (startCountTime - currentTimeSec + 30).ToString();
                        }
                    }
                    if (TimeSec <= 60 && firstChange)
                    {
                        firstChange = false;
                        timeLabel3.color = new Color(0.90588236f, 0.3019608f, 0f);
                        timeLabel4.color = new Color(0.90588236f, 0.3019608f, 0f);
                        timeLabel3.effectStyle = UILabel.Effect.Outline8;
                        timeLabel3.effectDistance = new Vector2(3, 3);
                        timeLabel3.effectColor = new Color(1f, 0.98039216f, 0.09411765f);
                        timeLabel4.effectStyle = UILabel.Effect.Outline8;
                        timeLabel4.effectDistance = new Vector2(3, 3);
                        timeLabel4.effectColor = new Color(1f, 0.98039216f, 0.09411765f);
                    }
                    float giveCameraTime = fightTimeSec - (GetInstance().GameFixedTime + makeUpTime - gameStartTime) / 1000f;
                    MoveCamera(giveCameraTime, 5);
                    TickCountdown(TimeSec);
                }
            }
            // While catching up after a reconnect, the bar shows the share of buffered frames
            // already run. sequence 51 with 100 frames gives 0.5.
            if (loading.activeSelf)
            {
                progressloading.value = 1f * (sequence - 1) / gameCommnd.Count;
                // The bar and loading screens close once at most one frame is left to run.
                if (sequence + 1 >= gameCommnd.Count)
                {
                    Debuger.Log("重连追时间完成");
                    loading.SetActive(false);
                    if (LoadingHandler.Instance)
                    {
                        LoadingHandler.Instance.Out(true);
                    }
                }
            }
            // The dragged sheep icon follows the pointer at the screen depth of this object's
            // position.
            if (bClickSheepIcon)
            {
                Vector3 screenPos = UICamera.mainCamera.WorldToScreenPoint(transform.position);
                Vector3 mousePos = Input.mousePosition;
                Vector3 targetPos = new Vector3(mousePos.x, mousePos.y, screenPos.z);
                Vector3 worldPos = UICamera.mainCamera.ScreenToWorldPoint(targetPos);
                goSheepIconClone.transform.position = worldPos;
            }
        }

        /// <summary>
        /// Physics-step driver for the Play phase. It advances the simulation first, then checks
        /// the cache. An empty cache logs a key frame, restarts the keep-alive timer, sets
        /// WaitCacheNetFrame and re-requests frames the cache knows are missing.
        /// </summary>
        void Play_FixedUpdate()
        {
            if (!bCanConnect)
            {
                return;
            }
            PlayFixedUpdate();
            lock (gameCacheCommndLock)
            {
                if (gameCacheCommnd.Count == 0)
                {
                    TagLogKeyFrame keyFrame = new TagLogKeyFrame() { localTime = DateTime.UtcNow.Ticks / 10000, time = GetInstance().GameFixedTime - GetInstance().gameStartTime, commnd = "CacheCommnd null" };
                    Debuger.LogFile("KeyFrame", JsonUtility.ToJson(keyFrame));
                    lastKeepAliveTime = (long)(Time.realtimeSinceStartup * 1000);
                    WaitCacheNetFrame = true;
                    if (gameCacheCommnd.HaveUnGetFrame)
                    {
                        sendGameReGetCommndReq((int)gameCacheCommnd.ValidFrameIdIndex);
                    }
                }
            }
            // While waiting for the cache, nothing more is moved, unless the game is over.
            if (WaitCacheNetFrame && !BGameOver)
            {
                return;
            }
            lock (gameCacheCommndLock)
            {
                // At most one frame is moved per step here, and only when every frame in
                // gameCommnd has already run.
                if (gameCacheCommnd.Count > 0 && gameCommnd.Count <= sequence)
                {
                    addCacheCommndtoList(gameCacheCommndDequeue());
                }
            }
        }

        private void PrepareEnter()
        {
            // Runs on every Prepare entry. It records the start time, registers one handler per
            // prop type, and starts the two angry-bubble coroutines.
            realStartTime = (int)(Time.realtimeSinceStartup * 1000);
            PropObjectManager.GetInstance().AddpropEffectFun();
            // Refreshing my cards and refreshing the enemy's cards share one handler. It tells the
            // two apart by propType.
            PropObjectManager.ReceiveUsePropBDCFun refreshCard = new PropObjectManager.ReceiveUsePropBDCFun(OnRefreshCard);
            PropObjectManager.GetInstance().registerUsePropBDC(PropType.REFESH_MY_CARD, refreshCard);
            bool speedResult = PropObjectManager.GetInstance().registerUsePropBDC(PropType.SPEED_DOUBLE, new PropObjectManager.ReceiveUsePropBDCFun(OnSpeedDouble));
            Debuger.Log("注册加速结果 " + speedResult);
            PropObjectManager.GetInstance().registerUsePropBDC(PropType.REFESH_ENEMY_CARD, refreshCard);
            PropObjectManager.GetInstance().registerUsePropBDC(PropType.ADD_WIND, new PropObjectManager.ReceiveUsePropBDCFun(OnAddWind));
            PropObjectManager.GetInstance().registerUsePropBDC(PropType.PROP_TRAP, new PropObjectManager.ReceiveUsePropBDCFun(OnPropTrap));
            bool ufoResult = PropObjectManager.GetInstance().registerUsePropBDC(PropType.UFO, new PropObjectManager.ReceiveUsePropBDCFun(OnUfo));
            Debuger.Log("注册ufo结果 " + ufoResult);
            PropObjectManager.GetInstance().registerUsePropBDC(PropType.SCORE_DOUBLE, new PropObjectManager.ReceiveUsePropBDCFun(OnScoreDouble));
            PropObjectManager.GetInstance().registerUsePropBDC(PropType.ADD_ENEMY_CD, new PropObjectManager.ReceiveUsePropBDCFun(OnAddEnemyCD));
            StartCoroutine(CheckAngry());
            StartCoroutine(ShowAngry());
        }

        private IEnumerator ShowAngry()
        {
            while (true)
            {
                // Runs about 60 times per second (1/60 s). It collects sheep showing a bubble,
                // orders them with BUBBLE_priority, and plays the angry animation on the first
                // bubbleJson.MaxNum of them only.
                float waitTime = 0.016666668f;
                yield return new WaitForSeconds(waitTime);
                List<sheep> angrySheep = sheep.sheepList.FindAll(c => c.bubble_type != BUBBLE_RULE_TYPE.BUBBLE_RULE_TYPE_NULL);
                angrySheep.Sort((left, right) =>
                {
                    if (!right.BUBBLE_priority(right.bubble_type, left.bubble_type))
                    {
                        return 1;
                    }
                    if (!left.BUBBLE_priority(left.bubble_type, right.bubble_type))
                    {
                        return -1;
                    }
                    return 0;
                });
                for (int i = 0; i < angrySheep.Count; i++)
                {
                    if (i < QSingleton<BubbleMgr>.Instance.bubbleJson.MaxNum)
                    {
                        angrySheep[i].PlayAngryAnim();
                    }
                }
            }
        }

        private IEnumerator CheckAngry()
        {
            while (true)
            {
                // Asks every sheep to re-check its angry state once per second.
                float waitTime = 1f;
                yield return new WaitForSeconds(waitTime);
                for (int i = 0; i < sheep.sheepList.Count; i++)
                {
                    sheep.sheepList[i].CheckAngry();
                }
            }
        }

        public bool GameStart(GameStartBDC gameStartBDC)
        {
            if (gameStartBDC != null)
            {
                // The prop bag is shown only when the chosen room id is 3, and only when a start
                // message is given.
                if (RoomChooseMgr.Instance.curRoom.id == 3)
                {
                    PropBag.SetActive(true);
                }
                else
                {
                    PropBag.SetActive(false);
                }
            }
            // The buff listeners are added here and removed in OnDestroy.
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_ADDBUFF", new UniEventDispatcher.OnNotification(addBuff));
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_REMOVEBUFF", new UniEventDispatcher.OnNotification(RemoveBuff));
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_BUFFTIP", new UniEventDispatcher.OnNotification(BufTipShow));
            fsm.ChangeState(GameStates.Play);
            return true;
        }

        public bool SettleRepot(SettleRepotBDC settleRepot)
        {
            // The report is stored before gameOver, so the results view opened in gameOver can
            // read it.
            RuntimeGameData.SettleRepot = settleRepot;
            gameOver();
            return true;
        }

        public bool SettleRepot(NotifyProtocol notifyPro)
        {
            if (notifyPro.result == 200)
            {
                SettleRepot(notifyPro.settleRepotBDC);
            }
            return true;
        }

        private void CountZero()
        {
            // Runs once per second through Invoke, counting the label down: "3", "2", "1", "go",
            // then hidden. Play stays blocked until "go" is hidden.
            CountZeroObj.gameObject.SetActive(true);
            canPlay(false);
            if (CountZeroObj.text == "go")
            {
                CountZeroObj.gameObject.SetActive(false);
                canPlay(true);
                return;
            }
            if (CountZeroObj.text == "1")
            {
                CountZeroObj.text = "go";
            }
            else
            {
                // Any other label text must parse as an integer, or int.Parse throws.
                CountZeroObj.text = (int.Parse(CountZeroObj.text) - 1).ToString();
            }
            // Invoke looks the method up by name, so renaming CountZero breaks the chain.
            Invoke("CountZero", 1f);
        }
        #endregion

        #region buff处理
        private void addBuff(UniEventDispatcher.Notification notific)
        {
            UnityEngine.Debug.LogWarning("addBuff +" + notific.ToString());
            Buff notificBuff = notific.param as Buff;
            // Buff types above 2 can stack. Types 0 to 2 are kept once per line and type, so a
            // duplicate for the same line is dropped.
            if ((int)notificBuff.Type > 2)
            {
                Buff.Add(notificBuff);
            }
            else if (Buff.Find(c => c.ListId == notificBuff.ListId && c.Type == notificBuff.Type) == null)
            {
                Buff.Add(notificBuff);
            }
        }

        private void RemoveBuff(UniEventDispatcher.Notification notific)
        {
            Buff notificBuff = notific.param as Buff;
            // Mirrors addBuff: a stacking type removes that exact instance, while other types
            // remove the stored entry with the same line and type.
            if ((int)notificBuff.Type > 2)
            {
                Buff.Remove(notificBuff);
            }
            else
            {
                Buff.Remove(Buff.Find(c => c.ListId == notificBuff.ListId && c.Type == notificBuff.Type));
            }
        }

        private void BufTipShow(UniEventDispatcher.Notification notific)
        {
            bufTipTw.transform.gameObject.SetActive(true);
            bufTipTw.ResetToBeginning();
            bufTipTw.PlayForward();
            // The parameter is 0 or 1 and picks which of the two tips is shown. 0 also starts the
            // 30-second buff timer, and 1 hides it.
            int tipIndex = (int)notific.param;
            bufTip[tipIndex].SetActive(true);
            bufTip[1 - tipIndex].SetActive(false);
            if (tipIndex == 0)
            {
                bufTime.SetActive(true);
                isTimeCountDown = true;
                startCountTime = (int)((GetInstance().GameFixedTime + makeUpTime - gameStartTime) / 1000f);
            }
            else
            {
                bufTime.SetActive(false);
            }
        }
        #endregion

        public void canPlay(bool b)
        {
            bPlay = b;
        }

        private int getScoreList(int listid)
        {
            int score = 0;
            return score;
        }

        private int getVarList(int listid)
        {
            int score = 0;
            return score;
        }

        public void AddScore(int teamID, Vector3 worldPosition, Score score, list list, int direct = 0, bool isCombo = false, bool isAdd = false)
        {
            // Only a positive score produces the floating score effect. The line's doubleHit count
            // is passed along for the combo display.
            if (score.addScore > 0)
            {
                int doubleHit = list.doubleHit;
                ScoreEffHandler.Instance.AddScore(score.addScore, worldPosition, teamID, doubleHit, direct, isCombo, isAdd);
            }
        }

        //小白
        public void Ai3()
        {
            // Picks a line and clicks it for the AI, but only while the line click is not on
            // cooldown.
            sheepCardCtrl scc = sheepCardCtrls[0].GetComponent<sheepCardCtrl>();
            if (!list.isCD(true))
            {
                sheepBase _shb = sheepBase.GetInstance();
                int tsheepid = scc.getThisSheepID();

                // Returns when the current sheep has no info.
                if (_shb != null && _shb.getSheepInfo(tsheepid) == null) return;
                float temps = (_shb.getSheepInfo(tsheepid)).kg * (_shb.getSheepInfo(tsheepid)).velocity;
                float[] varScore = new float[5];
                float[] allscore = new float[5];
                float mins = 0;
                int whichline = 0;
                int i = 1;
                int tempScore = 5;

                for (int _i = 0; _i < 5; _i++)
                {
                    varScore[_i] = i * (getVarList(_i + 1)) + (tempScore) * getScoreList(_i + 1);
                    mins = Math.Min(mins, -varScore[_i]);//每次得分的最大值
                }
                for (int _i = 0; _i < 5; _i++)
                {
                    allscore[_i] = i * (varScore[_i] + temps) + (tempScore) * (getScoreList(_i + 1) + _shb.getSheepInfo(tsheepid).score);
                    mins = Math.Max(allscore[_i] - varScore[_i], mins);//每次得分的最大值								
                }
                for (int _i = 0; _i < 5; _i++)
                {
                    if (allscore[_i] - varScore[_i] == mins)
                    {
                        Debuger.LogWarning("max index= " + (_i + 1));
                        whichline = _i + 1;
                        break;
                    }
                }
                if (whichline > 0)
                {
                    Debuger.LogWarning("Ai Click " + whichline);
                    list.Click(true, whichline);
                }
                else list.Click(true, 1);
            }
        }
        public void Ai()
        {
        }



        public void KeepAliveReGet(long lastKeepAliveTime, int lastSequence)
        {

            // Stamping lastReGetTime starts the 6-second gap PlayFixedUpdate requires before the
            // next keep-alive re-fetch.
            lastReGetTime = lastKeepAliveTime;
            sendGameReGetCommndReq(lastSequence);

        }
        //在判断是否推进一帧游戏逻辑
        public void PlayFixedUpdate()
        {

            // Keep-alive: in a live, unfinished match that is not replaying or speeding up, a gap
            // of more than 1 s since the last frame arrived, more than 6 s since the last
            // re-fetch, and a valid frame id past 2 re-requests frames from LastValidFrameId.
            if (gameCommnd.Count > 0 && !replay.GetInstance().isreplay && !BGameOver && NetWorkManager.GetInstance().replayTime == 0f && !bSpeedMode)
            {
                long localTime = (long)(RealtimeSinceStartup * 1000);
                if (localTime - lastKeepAliveTime > 1000 && localTime - lastReGetTime > 6000 && LastValidFrameId > 2)
                {
                    Debuger.LogError("LastValidFrameId = " + LastValidFrameId);
                    Debuger.LogError("lastKeepAliveTime = " + lastKeepAliveTime);
                    KeepAliveReGet(lastKeepAliveTime, (int)LastValidFrameId);
                }
            }
            // While waiting for network frames, it only shows the loading indicator and does not
            // advance.
            if (WaitNetFrame)
            {
                if (NetWorkManager.GetInstance().ShowNetLoading != null)
                {
                    NetWorkManager.GetInstance().ShowNetLoading();


                }
                return;
            }
            if (_userid == 0 && NetworkGameData.Users != null && NetworkGameData.Users.userId != 0)
            {
                _userid = NetworkGameData.Users.userId;
            }

            // The start frame (id 2) anchors both clocks: server time to its sysTime, local time
            // to the current Time.time, and GameFixedTime to the same value, so the elapsed times
            // start at 0. It runs with no time advance.
            if (gameCommnd.Count > 0 && sequence <= gameCommnd.Count && gameCommnd[sequence - 1].frameId == 2)
            {


                netStartTime = gameCommnd[sequence - 1].sysTime;//把时间调准
                gameStartTime = (int)(Time.time * 1000);

                GameFixedTime = gameStartTime;//

                lastNetTime = 0;
                ProcessCommnd(gameCommnd[sequence - 1]);
                sequence++;//序列号增加
                return;
            }
            // The frame delta is overwritten at once. Every step advances exactly NetFrameRate ms,
            // so all clients move in equal steps.
            int time = (int)(Time.deltaTime * 1000);

            time = RuntimeGameData.NetFrameRate;//使用固定时间推进

            //本机接收数据时最新收到的服务器数据  ---  本机当前进度时间
            int localDiffTime = (int)(GameFixedTime + makeUpTime - gameStartTime) + time;//本地游戏进行时间差

            // Local progress after this step. With NetFrameRate 50 and 1000 ms elapsed,
            // localDiffTime is 1050.
            if (gameCommnd.Count > 0)
            {
                // The newest frame's server offset. Frame id 42 at a rate of 50 is 2000 ms after
                // the start.
                lastNetTime = netStartTime + (gameCommnd[gameCommnd.Count - 1].frameId - 2) * RuntimeGameData.NetFrameRate;
                long tempTime = lastNetTime - netStartTime;//目标时间 

                //目标时间  <=   本机当前进度
                if (!BGameOver && (tempTime <= localDiffTime)) //客户端如果赶上服务器数据则等待
                {
                    // If the newest frame is no further ahead than this step would reach, the
                    // simulation stops and sets WaitNetFrame. addCacheCommndtoList clears it when
                    // a frame is added. After game over, it keeps going.
                    UnityEngine.Debug.LogError("等待网络帧");
                    canPlay(false);
                    bSpeedMode = false;
                    WaitNetFrame = true;
                    return;
                }

                // The clock advances only after the wait check, so a waiting step does not move
                // time.
                GameFixedTime = GameFixedTime + time;


                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(GameEvent.PLAYFIXEDUPDATA.ToString(), time);
                for (int i = 0; i < sheep.sheepList.Count; i++)
                {
                    sheep.sheepList[i].SheepFixedUpdate(time);
                }
                //推进buff时间
                int countF = 0;
                int countS = 0;
                // Every buff ages by the step length. Those still active are counted for the local
                // player and for the opponent, and expired ones are announced for removal and line
                // speeds are re-calculated.
                for (int i = 0; i < Buff.Count; i++)
                {
                    Buff[i].DurationTime += time;//推进Buff时间
                    if (Buff[i].DurationTime < Buff[i].EffectTime)
                    {
                        if (Buff[i].UserId == NetworkGameData.Users.userId)
                        {
                            countF++;
                        }
                        else
                        {
                            countS++;
                        }
                    }
                    else
                    {
                        UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(("EVENT_REMOVEBUFF").ToString(), Buff[i]);//通知移除buff
                        sheepCtrl.RefreshListSpeed();//当buff效果过后，重新校正羊羊速度
                    }
                }
                // With no active buff on a side, that side's glow and particles are switched off.
                if(countF==0)
                {
                    leftLight.SetActive(false);
                    leftParticleLoop.Stop();
                    leftParticleOnce.Stop();
                }
                if (countS == 0)
                {
                    rightLight.SetActive(false);
                    rightParticleLoop.Stop();
                    rightParticleOnce.Stop();
                }



                Debuger.LogFile("diff", "localDiff = " + (GameFixedTime - gameStartTime));

                Debuger.LogFile("netDiff", "netDiff = " + (lastNetTime - netStartTime));
            }
            else if (Guide.bGuideLevel)
            {
                // The tutorial has no server frames. It advances by the real frame delta instead
                // of NetFrameRate and never runs frames.
                time = (int)(Time.deltaTime * 1000);
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(GameEvent.PLAYFIXEDUPDATA.ToString(), time);
                for (int i = 0; i < sheep.sheepList.Count; i++)
                {
                    sheep.sheepList[i].SheepFixedUpdate(time);
                }
                return;
            }

            if (gameCommnd.Count > 0 && sequence <= gameCommnd.Count)
            {

                // Server offset of the next frame to run. Below, it is compared with the local
                // progress to decide whether that frame is due.
                long tempTime = netStartTime + (gameCommnd[sequence - 1].frameId - 2) * RuntimeGameData.NetFrameRate;
                lastNetTime = netStartTime + (gameCommnd[gameCommnd.Count - 1].frameId - 2) * RuntimeGameData.NetFrameRate;
                System.Action<long, long> SpeedMode = (netDiffTime, localDiff) =>
                {
                    // Speed-up: if the newest frame is more than one step ahead, time runs faster.
                    // With newest 1000, local 500 and a rate of 50, (1000 - 500 - 50) / 50 = 9
                    // gives timeScale 9. The result is clamped to the range 2 to 10. Replay is
                    // never sped up.
                    if (netDiffTime > localDiff + RuntimeGameData.NetFrameRate)
                    {
                        canPlay(false);
                        WaitNetFrame = false;
                        if (replay.GetInstance().isreplay)
                        {
                            return;
                        }
                        bSpeedMode = true;
                        // A lead of just over one step, such as 600 against 550, gives 1 and is
                        // raised to the minimum of 2.
                        int temp = (int)((netDiffTime - localDiff - RuntimeGameData.NetFrameRate) / RuntimeGameData.NetFrameRate);
                        temp = Math.Max(temp, 2);
                        temp = Math.Min(temp, 10);
                        Time.timeScale = temp;
                    }
                    else
                    {
                        bSpeedMode = false;
                        canPlay(true);
                        Time.timeScale = 1;
                    }
                };

                System.Action<long, long, bool> PlaySheepMove = (netDiffTime, localDiff, netSequence) =>
                {
                    // A frame is due when its offset falls in (local - rate, local]. Frame id 12
                    // at a rate of 50 has offset 500 and runs on the step where localDiff is in
                    // 500 to 549, so each frame runs once.
                    if (netDiffTime > localDiff - RuntimeGameData.NetFrameRate && netDiffTime <= localDiff)//把本机到达网络时间一段时间内的羊羊都推进
                    {
                        WaitNetFrame = false;

                        if (fsm.State == GameStates.Play)
                        {
                            canPlay(true);
                        }
                        else
                        {
                            Debuger.LogError("ERROR:PlayFixedUpdate State!=Play");
                        }

                        if (netSequence)
                        {
                            GameFrameBDC f = gameCommnd[sequence - 1];

                            ProcessCommnd(f);
                            // A frame with validFrameId -1 is removed after running instead of
                            // advancing sequence, so the next frame moves into the same index.
                            if (gameCommnd[sequence - 1].validFrameId == -1)
                            {
                                gameCommnd.Remove(f);
                            }
                            else
                            {
                                sequence++;
                            }
                        }
                    }
                };
                Debuger.LogFile("netDiffNext", "netDiffNext = " + (tempTime - netStartTime));
                {
                        // The due frame runs before the speed decision, so a step can both run a
                        // frame and change the time scale.
                        PlaySheepMove(tempTime - netStartTime, localDiffTime, true);
                        SpeedMode(lastNetTime - netStartTime, localDiffTime);

                }
            }
        }

        #region

        void sendGameReGetCommndReq(int sequence)
        {
            // The parameter shadows the sequence field and is only the start index sent to the
            // server. Only one request goes out per fixed step.
            if (!isReGetMsg)
            {
                UnityEngine.Debug.LogError("sendGameReGetCommndReq =" + sequence);
                GameReGetCommndReq req = new GameReGetCommndReq();
                req.startSequence = sequence;
                NetWorkManager.GetInstance().SendMessage<GameReGetCommndReq>(req, receiveGameReGetCommndResq, false);
                isReGetMsg = true;
                Debuger.Log("请求重连 " + sequence);
            }
        }
        private void ShowRoomNotExitTip(NotifyProtocol resq)
        {

			// Shows the message with a single confirm button that leaves the match. It then marks
			// the user free and clears runtime match data.
			PopupTip.Show(GameObject.Find("LevelUI"), string.Empty , resq.msg, localization.getValue(36), string.Empty, () =>
			 { //退出本次对局，回到start场景  
				 ViewManager.BackView(() =>
				 {
					 Debuger.LogError("游戏退出成功，回到start场景");
					 NetworkGameData.userStatus = UserStatus.free;
					 PopupTip.PopNum = 0;
					 RuntimeGameData.ClearRunTimeData();

				 });
			 }, null, false, null);
        }

        private bool receiveGameReGetCommndResq(object notify)
        {
            UnityEngine.Debug.LogError("重连成功 start ");
            NotifyProtocol notifyPro = notify as NotifyProtocol;

            // IsReGet is cleared before the result is checked, so a failed re-fetch does not
            // repeat the reconnect request in Prepare_Enter.
            NetWorkManager.GetInstance().IsReGet = false;
            if (notifyPro.result == 200)//返回正确的数据
            {
                List<NotifyProtocol> gameReGetCommndResp = notifyPro.gameReGetCommndResp.notifyProtocol;
                UnityEngine.Debug.LogError("重连成功 count =" + gameReGetCommndResp.Count);
                for (int i=0;i< gameReGetCommndResp.Count;i++)
                {
                    // Returned frames go through the normal queue path with isReGet true, so the
                    // cache can handle them as re-fetched.
                    GetInstanceThreadSafe().addCommndtoList(gameReGetCommndResp[i].gameFrameBDC,true);
                }
                // addCommndtoList has just refreshed lastKeepAliveTime, so this starts the
                // 6-second re-fetch gap from now.
                lastReGetTime = lastKeepAliveTime;
            }
            else//错误码splusErrorCode
            {
                Debuger.LogError("重连失败 " + notifyPro.msg);
                Debuger.LogError("result" + notifyPro.result);
                // Frame out of range and missing table (13004, 13005, 12006) end the match
                // locally. Other error codes are only logged.
                switch (notifyPro.result)
                {

                    case 13004://请求的帧Id超出范围
                    case 13005://请求的桌子不存在
                    case 12006://请求的桌子不存在
                        ShowRoomNotExitTip(notifyPro);
                        loading.SetActive(false);
                        if (LoadingHandler.Instance)
                        {
                            LoadingHandler.Instance.Out(true);
                        }
                        Fsm.ChangeState(GameStates.NULL);
                        break;
                    default:
                        break;
                }
            }
            UnityEngine.Debug.LogError("重连成功 end ");
            return false;
        }

       
        #endregion

        public bool addCacheCommndtoList(GameFrameBDC frame)
        {
            try
            {

                // Moves one frame from the cache into gameCommnd, in order. A null frame ends in
                // the NullReferenceException handler and returns false.
                long frameId = frame.frameId;
                long validFrameId = frame.validFrameId;

                // Rejects a frame at or below the last frame id, unless it carries exactly the
                // next valid id. With last ids 10 and 5, frame 9 with valid id 7 is rejected and
                // frame 9 with valid id 6 is accepted.
                if (frameId < LastFrameId + 1 && validFrameId != LastValidFrameId + 1)
                {
                    return false;
                }
                else
                {

                    LastFrameId = frameId;

                    // A validFrameId of -1 does not move LastValidFrameId.
                    if (frame.validFrameId != -1)
                    {
                        LastValidFrameId = frame.validFrameId;
                    }

                    gameCommnd.Add(frame);

                    // A new frame ends any wait set by PlayFixedUpdate.
                    WaitNetFrame = false;
                    // Frame 2 starts the match, so the timer labels appear with it.
                    if (LastFrameId == 2)
                    {
                        TitleObj.transform.Find("center").Find("time").gameObject.SetActive(true);
                        timeLabel1.gameObject.SetActive(true);
                        timeLabel2.gameObject.SetActive(true);
                        timeLabel3.gameObject.SetActive(true);
                        timeLabel4.gameObject.SetActive(true);
                    }
                }

                // A frame carrying protocol 505 during Prepare runs PlayFixedUpdate immediately.
                bool gameOverFrame = frame.notifyProtocol.Find(c => c.protocolId == 505) != null;
                if (gameOverFrame && GetInstance().Fsm.State == GameStates.Prepare)
                {
                    GetInstance().PlayFixedUpdate();
                }

                return true;
            }
            catch (NullReferenceException ex)
            {
                Debuger.LogError(ex.Message);
            }

            return false;
        }

        //接收服务器信息
        public bool addCommndtoList<T>(T commnd, bool isReGet = false)
        {
            bool ret = false;

            // Only GameFrameBDC messages are queued. Any other type returns false.
            GameFrameBDC frame = commnd as GameFrameBDC;

            if (frame == null)
            {
                return false;
            }

            // The new-frame flag is only set when a replay object exists and is not replaying.
            if (replay.GetInstanceThreadSafe() != null && !replay.GetInstanceThreadSafe().isreplay)
            {
                isFixedUpdateNewFrame = true;
            }

            // Enqueue runs under the same lock as the drains in FixedUpdate and Play_FixedUpdate.
            lock (gameCacheCommndLock)
            {
                ret = gameCacheCommnd.Enqueue(frame, isReGet);
            }

            // A frame accepted into the cache releases the cache wait and restarts the keep-alive
            // timer.
            if (ret)
            {
                WaitCacheNetFrame = false;

                lastKeepAliveTime = (long)(RealtimeSinceStartup * 1000);
            }

            // Protocol 517 marks game over as soon as the frame arrives, whether or not the cache
            // accepted it.
            bool gameOverFrame = frame.notifyProtocol.Find(c => c.protocolId == 517) != null;
            if (gameOverFrame)
            {
                GetInstance().BGameOver = true;
            }

            return ret;
        }
        #region process reply
        public bool PlayerSurrender(PlayerGiveUpBDC msg)
        {
            // Wraps the broadcast in a successful protocol so both paths share the same handling.
            return PlayerSurrender(new NotifyProtocol() { result = 200, playerGiveUpBDC = msg });
        }
        public bool PlayerSurrender(NotifyProtocol notify)
        {
            if (notify.result == 200)
            {
                PlayerGiveUpBDC msg = notify.playerGiveUpBDC;
                // Shows a different label depending on whether the local player or the opponent
                // gave up.
                if (msg.userId == NetworkGameData.Users.userId)
                {
                    Singleton2Mono<FlyLblStack>.GetInstance().StackPush("你已投降", GameObject.Find("LevelUI"));
                }
                else
                {

                    Singleton2Mono<FlyLblStack>.GetInstance().StackPush("对手已投降", GameObject.Find("LevelUI"));
                }
            }
            else
            {
                Debuger.LogError("Error:" + notify.msg);

            }

            return true;
        }

        public void gameOver()
        {

            // Time is restored first, so the results view is not left frozen or sped up.
            Time.timeScale = 1;

            RedSide.SetActive(false);
            CrazyWord.SetActive(false);
            
            loading.SetActive(false);
            if (LoadingHandler.Instance)
            {
                LoadingHandler.Instance.Out(true);
            }
            // Mode goes back to Normal before the phase changes to Over.
            Mode_fsm.ChangeState(GameMode.Normal);
            Fsm.ChangeState(GameStates.Over);
            overView.Enter();
            tickCountdown.gameObject.SetActive(false);
            isTickCountdownStart = false;


            SoundManager.Instance.stopOneShotSound();
            SoundManager.Instance.stopAllLoopSound();
        }

        public void stopTime()
        {


            Time.timeScale = 0;

        }



        public int getOverScore()
        {
            return overGameScore;
        }

        public void OnApplicationPause(bool pauseStatus)
        {

            // Unity calls this on app pause and resume, and OnUfo calls it with true to freeze
            // time. Resuming sets the time scale back to 1 and tells a running replay it has focus
            // again.
            if (pauseStatus)
            {
                Time.timeScale = 0;
            }
            else
            {
                Debuger.LogError("OnApplicationPause bPause");
            Time.timeScale = 1;
            if (replay.GetInstance().isreplay)
            {
                replay.GetInstance().OnApplicationFocus(true);
            }
            }
        }

        #region Send
        public void sendRemvoeSheep(bool isScore, params int[] sheepid)
        {
            RemoveSheepReq req = new RemoveSheepReq();
            req.isScore = isScore;
            // The first id supplies the line and the sheep type, weight and speed for the whole
            // request, so at least one id is required.
            req.sheepId.AddRange(new List<int>(sheepid));
            sheep s = sheep.getSheep(sheepid[0]);
            req.line = s.ListId;
            req.sheepTypeInfo = new SheepTypeInfo() { typeId = s.sheepTyp, weight = s._sheepinfo.kg, speed = s._sheepinfo.velocity };
            for (int i = 0; i < sheepid.Length; i++)
            {
                Debuger.LogError("sendRemvoeSheep " + sheepid[i]);
            }
            NetWorkManager.GetInstance().SendMessage<RemoveSheepReq>(req, receiveRemvoeSheep, false);

        }

        private bool receiveRemvoeSheep(object resp)
        {
            return true;
        }

        #endregion

        private long getUnixTime()
        {
            // Milliseconds from the Unix epoch, both times taken on the local clock. Ticks are 100
            // ns, so dividing by 10000 gives ms.
            DateTime lDateTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));//时间戳
            long lUnixDateTime = (DateTime.Now.Ticks - lDateTime.Ticks) / 10000;
            return lUnixDateTime;
        }

        #region 帧处理
         
        public void ProcessCommnd<T>(T commnd)
        {
            // Routes a message to its typed overload by exact runtime type. Values from reflection
            // arrive here typed as object. Types not listed are ignored.
            Type type = commnd.GetType();
            if(type==typeof(AddSheepInQueueBDC))
            {
                ProcessCommnd(commnd as AddSheepInQueueBDC);
                return;
            }
            if (type == typeof(SetDownSheepBDC))
            {
                ProcessCommnd(commnd as SetDownSheepBDC);
                return;
            }
            if (type == typeof(SetDownPropBDC))
            {
                ProcessCommnd(commnd as SetDownPropBDC);
                return;
            }
            if (type == typeof(CollisionPropBDC))
            {
                ProcessCommnd(commnd as CollisionPropBDC);
                return;
            }
            if (type == typeof(UsePropBDC))
            {
                ProcessCommnd(commnd as UsePropBDC);
                return;
            }
            if (type == typeof(RemoveSheepBDC))
            {
                ProcessCommnd(commnd as RemoveSheepBDC);
                return;
            }
            if (type == typeof(GameStartBDC))
            {
                ProcessCommnd(commnd as GameStartBDC);
                return;
            }
            if (type == typeof(SettleRepotBDC))
            {
                ProcessCommnd(commnd as SettleRepotBDC);
                return;
            }
            if (type == typeof(PlayerGiveUpBDC))
            {
                ProcessCommnd(commnd as PlayerGiveUpBDC);
                return;
            }
            if (type == typeof(GameModeChangeBDC))
            {
                ProcessCommnd(commnd as GameModeChangeBDC);
                return;
            }
            if (type == typeof(SetHandSheepBDC))
            {
                ProcessCommnd(commnd as SetHandSheepBDC);
                return;
            }
            if (type == typeof(FruitBuffEffectBDC))
            {
                ProcessCommnd(commnd as FruitBuffEffectBDC);
                return;
            }
            if (type == typeof(SetDownFruitBDC))
            {
                ProcessCommnd(commnd as SetDownFruitBDC);
                return;
            }
            if (type == typeof(GrassLoseBloodBDC))
                            {
                ProcessCommnd(commnd as GrassLoseBloodBDC);
                return;
            }
        }

        public void ProcessCommnd(GameFrameBDC commnd)
        {
            if (commnd != null)
            {
                if (gameManager.GetInstance() == null)
                {
                    return;
                }
                // Runs every broadcast packed in one frame, in order.
                for (int i = 0; i < commnd.notifyProtocol.Count; i++)
                {
                    NotifyProtocol notifyPro = commnd.notifyProtocol[i];

                    // For a registered protocol id, every NotifyProtocol property whose type
                    // equals the registered type is passed on. This is how the payload field for
                    // that id is found.
                    if (MSG_CommndManager.getInstance().IsContainCommandType(notifyPro.protocolId))
                    {
                        Type tyep = MSG_CommndManager.getInstance().GetCommandType(notifyPro.protocolId);

                        foreach (var item in notifyPro.GetType().GetProperties())
                        {


                            if (tyep == item.PropertyType)
                            {
                                ProcessCommnd(item.GetValue(notifyPro, null));
                            }
                        }
                    }

                }

            }
        }

        public void ProcessCommnd(GameModeChangeBDC commnd)
        {

            GameModeChangeBDC msg = commnd;

            if (msg != null)
            {
                if (gameManager.GetInstance() == null)
                {
                    return;
                }
                // Server mode 0 is Normal, 1 is Crazy and 2 is Overtime. Other values are ignored.
                switch (commnd.gameMode)
                {
                    case 0:
                        Mode_fsm.ChangeState(GameMode.Normal);
                        break;
                    case 1:
                        Mode_fsm.ChangeState(GameMode.Crazy);
                        break;
                    case 2:
                        // When already in Overtime, Overtime_Enter is called directly so a
                        // repeated overtime broadcast still adds 30 seconds.
                        if (Mode_fsm.State == GameMode.Overtime) Overtime_Enter();
                        Mode_fsm.ChangeState(GameMode.Overtime);
                        break;
                    default:
                        break;
                }
            }

        }

        //青草减血
        public void ProcessCommnd(GrassLoseBloodBDC commnd)
        {

            // An empty list does nothing.
            List<PlayerScoreInfo> list = commnd.playerScoreInfo;
            if (list.Count == 0)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                int temps = list[i].scoreChange;
                // Uses the size of each change, so -15 and 15 both show a 15-point loss. Side 0 is
                // the main team's first player and side 1 is anyone else.
                temps = temps >= 0 ? temps : -temps;
                if (temps > 0)
                {
                    ScoreEffHandler.Instance.BloodLost(temps, list[i].playerId == RuntimeGameData.MainTeam[0].playerInfo.userId ? 0 : 1);
                }
            }
        }



        public void ProcessCommnd(SetHandSheepBDC commnd)
        {
            if (commnd != null)
            {
                sheepCard sheepcard = null;

                // The card comes from the owner's queue and goes into the slot the server chose.
                if (commnd.userId == _userid)
                {
                    sheepcard = sheepCardCtrls[(int)SheepCardCtrlEnum.MYCARD].GetComponent<sheepCardCtrl>().getCardwithId();
                }
                else
                {
                    sheepcard = sheepCardCtrls[(int)SheepCardCtrlEnum.ENEMYCARD].GetComponent<sheepCardCtrl>().getCardwithId();
                }
                SaveSheep(sheepcard, commnd.userId, commnd.gridId);
            }
        }

        public void ProcessCommnd(PlayerGiveUpBDC commnd)
        {

            PlayerGiveUpBDC msg = commnd;

            if (msg != null)
            {
                if (gameManager.GetInstance() == null)
                {
                    return;
                }
                gameManager.GetInstance().PlayerSurrender(commnd);
            }
        }

        public void ProcessCommnd(SettleRepotBDC commnd)
        {
            Debuger.LogError("ProcessCommnd = SettleRepotBDC");


            SettleRepotBDC msg = commnd;

            if (msg != null)
            {
                if (gameManager.GetInstance() == null)
                {
                    Debuger.LogError("gameManager=null");
                    return;
                }
                gameManager.GetInstance().SettleRepot(msg);
            }
        }

        public void ProcessCommnd(GameStartBDC commnd)
        {


            GameStartBDC msg = commnd;
            if (gameManager.GetInstance() == null)
            {
                Debuger.LogError("gameManager=null");
                return;
            }
            gameManager.GetInstance().GameStart(msg);
        }

        public void ProcessCommnd(RemoveSheepBDC commnd)
        {
            #region 新手引导,根据某种事件推动下一步
            // In tutorial level 2, removing a sheep also advances the guide and fakes a
            // buff-type-1 fruit effect for the local player.
            if (Guide.guideLevel == 2 && Guide.bGuideLevel)
            {
                FruitBuffEffectBDC msgerasers = new FruitBuffEffectBDC();
                msgerasers.userId = NetworkGameData.Users.userId;
                msgerasers.effectTime = 30;
                msgerasers.objectId = 10011;

                FruitEffectInfo fee = new FruitEffectInfo();
                fee.buffType = 1;
                msgerasers.fruitEffectInfo = fee;

                IngameGuide.instance.showNextGuide();

                ProcessCommnd(msgerasers);
            }
            #endregion


            long owernUserId = 0;
            // Score effects are only shown when exactly one sheep was removed. Side 0 is used for
            // the local player's sheep and side 1 for a sheep owned by a vice-team player.
            if (commnd.sheepId.Count == 1)
            {
                var thatSheep = sheep.getSheep(commnd.sheepId[0]);
                if (thatSheep != null)
                {
                    owernUserId = thatSheep.userId;
                    if (owernUserId == _userid)
                    {
                        if (commnd.comboScore != 0)
                        {
                            Score combScore = new Score(commnd.comboScore, 0);
                            instance.AddScore(0, thatSheep.transform.position, combScore, list.GetList(true, (thatSheep.ListId)), thatSheep.direction, true, false);
                        }
                        Score tempScore = new Score(commnd.score, 0);
                        instance.AddScore(0, thatSheep.transform.position, tempScore, list.GetList(true, (thatSheep.ListId)), thatSheep.direction, false, false);
                    }
                    else
                    {
                        for (int i = 0; i < RuntimeGameData.ViceTeam.Count; i++)
                        {
                            if (owernUserId == RuntimeGameData.ViceTeam[i].playerInfo.userId)
                            {
                                if (commnd.comboScore != 0)
                                {
                                    Score combScore = new Score(commnd.comboScore, 0);
                                    instance.AddScore(1, thatSheep.transform.position, combScore, list.GetList(false, (thatSheep.ListId)), thatSheep.direction, true, false);
                                }
                                Score tempScore = new Score(commnd.score, 0);
                                instance.AddScore(1, thatSheep.transform.position, tempScore, list.GetList(false, (thatSheep.ListId)), thatSheep.direction, false, false);
                                break;
                            }
                        }
                    }
                }
            }
            // Every listed sheep is removed through sheepCtrl. If sheepCtrl does not take it, the
            // sheep is destroyed directly.
            for (int i = 0; i < commnd.sheepId.Count; i++)
            {
                Debuger.Log("sheepId = " + commnd.sheepId[i]);
                var thatSheep = sheep.getSheep(commnd.sheepId[i]);
                if (thatSheep != null)
                {


                    Debuger.Log("RemoveSheepBDC " + thatSheep.Id);
                    Debuger.Log("RemoveSheepBDC " + thatSheep.ListId);
                    Debuger.Log("RemoveSheepBDC " + thatSheep._sheepinfo.Owenr);
                    owernUserId = thatSheep.userId;
                    if (!sheepCtrl.RemoveSheep(thatSheep))
                    {
                        thatSheep.SheepDestroy(false);
                    }

                }
            }

        }

        /// <summary>
        /// Called through Invoke by name one second after a local fruit buff, so renaming it breaks
        /// that call.
        /// </summary>
        private void PlayLeftLightParticle()
        {
            leftLight.SetActive(true);
            leftLight.GetComponent<UIPlayTween>().Play(true);
            leftParticleLoop.Play();
            leftParticleOnce.Play();
        }

        private void PlayRightLightParticle()
        {
            rightParticleLoop.Play();
            rightParticleOnce.Play();
            rightLight.SetActive(true);
            rightLight.GetComponent<UIPlayTween>().Play(true);
        }
        //使用指定水果显示特效
        public void ProcessCommnd(FruitBuffEffectBDC commnd)
        {


            // Effect time and user id are copied into every buff created below.
            int effTime = commnd.effectTime;//持续时间
            long user = commnd.userId; //使用玩家userId

            // The fruit object tweens from its spot toward its parent's origin, shrinking and
            // fading. Then the owner's side banner opens, and its light and particles start one
            // second later.
            BuffFruit buffF = BuffFruitMgr.GetInstance().FindBuffFruit(commnd.objectId); //根据道具FruitBuffEffectBDC里的ObjectId找到buff对应绑定的道具影响的路线
            PropAttr tempPropAttr = null; //

            if (buffF != null)
            {
                TweenPosition temptp = (buffF.gameObject.GetComponent<TweenPosition>());
                Vector3 tempTransform = new Vector3(0, 0, 0);
                temptp.from = tempTransform;
                temptp.from = new Vector3(0, 0, 0);
                // The target is the negated parent offset. A parent at (200, 50, 0) sends the
                // fruit to (-200, -50, 0).
                temptp.to = tempTransform - buffF.gameObject.transform.parent.localPosition;
                temptp.ResetToBeginning();
                temptp.PlayForward();
                buffF.gameObject.GetComponent<TweenScale>().ResetToBeginning();
                buffF.gameObject.GetComponent<TweenScale>().PlayForward();
                buffF.gameObject.GetComponent<TweenAlpha>().ResetToBeginning();
                buffF.gameObject.GetComponent<TweenAlpha>().PlayForward();


                if (user == _userid)
                {
                    bufLeftStart.SetActive(true);
                    bufLeftStart.GetComponent<TweenWidth>().ResetToBeginning();
                    bufLeftStart.GetComponent<TweenWidth>().PlayForward();
                    Invoke("PlayLeftLightParticle", 1);

                    //2.4版本 统计吃水果次数
                    UmengHelper.SuperEatFruitCount();
                }
                else
                {
                    bufRightStart.SetActive(true);
                    bufRightStart.GetComponent<TweenWidth>().ResetToBeginning();
                    bufRightStart.GetComponent<TweenWidth>().PlayForward();
                    Invoke("PlayRightLightParticle", 1);
                }

                

                // The buff amounts come from the prop's prop_attr JSON.
                var propfromprop = PropHelper.Instance.GetPropInfoWithPropId(buffF.PropId);
                if (propfromprop["prop_attr"] != null)
                {
                    tempPropAttr = JsonUtility.FromJson<PropAttr>(propfromprop["prop_attr"] as String);
                }

                // Only buff type 1, global, is applied. It adds a weight, speed or minimum-score
                // buff for each field not equal to -1, then re-calculates line speeds. Types 2 and
                // 3 do nothing.
                switch (commnd.fruitEffectInfo.buffType)
                {
                    case 1://全局加重量羊羊的 重量 速度  分第
                        {
                            Buff singleMinWeight = null;
                            if (tempPropAttr.addWeight != -1)
                            {
                                singleMinWeight = new Buff() { Type = BUFFType.AddWeight, Attr_add = tempPropAttr.addWeight, UserId = user, BuffFruitId = commnd.objectId, EffectTime = effTime, EffectRange = commnd.fruitEffectInfo.buffType };
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(("EVENT_ADDBUFF").ToString(), singleMinWeight);//通知创建buff

                            }
                            if (tempPropAttr.addSpeed != -1)
                            {
                                singleMinWeight = new Buff() { Type = BUFFType.AddSpeed, Attr_add = tempPropAttr.addSpeed, UserId = user, BuffFruitId = commnd.objectId, EffectTime = effTime, EffectRange = commnd.fruitEffectInfo.buffType };
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(("EVENT_ADDBUFF").ToString(), singleMinWeight);//通知创建buff

                            }
                            if (tempPropAttr.addScoreMin != -1)
                            {
                                singleMinWeight = new Buff() { Type = BUFFType.AddScoreMin, Attr_add = tempPropAttr.addScoreMin, UserId = user, BuffFruitId = commnd.objectId, EffectTime = effTime, EffectRange = commnd.fruitEffectInfo.buffType };
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(("EVENT_ADDBUFF").ToString(), singleMinWeight);//通知创建buff


                            }
                            sheepCtrl.RefreshListSpeed();
                            break;
                        }
                    case 2://单个羊羊  加 重量 速度
                        {
                            break;
                        }
                    case 3://部分羊羊 加 重量 速度
                        {
                            break;
                        }
                }
                
            }
            // The fruit is removed from its manager whether or not it was found.
            BuffFruitMgr.GetInstance().RemoveBuffFruit(commnd.objectId);




        }
        public void ProcessCommnd(SetDownFruitBDC commnd)
        {
            for (int i = 0; i < commnd.groundFruit.Count; i++)
            {
                bool isSelf_A = true;
                GroundFruit createF = commnd.groundFruit[i];
                {//本机是第几队
                    // The team number is found by comparing the two list objects: the local player
                    // is team 1 only when MainTeam is the same list as Room.team1.
                    int curTeamId = RuntimeGameData.MainTeam == RuntimeGameData.Room.team1 ? 1 : 2;

                    if (createF.effTeamId == curTeamId)
                    {
                        isSelf_A = true;
                    }
                    else
                    {
                        isSelf_A = false;
                    }
                }

                // Tip 1 is sent for each fruit. It shows the fruit tip and hides the buff timer.
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(("EVENT_BUFFTIP").ToString(), 1);//通知提示buff已生成
                BuffFruitMgr.GetInstance().CreatBuffFruit(commnd.groundFruit[i].objectId, commnd.groundFruit[i].lineId, commnd.groundFruit[i].propType, isSelf_A);
            }
        }
     
        public void ProcessCommnd(UsePropBDC commnd)
        {
            Debuger.Log("使用道具广播 " + commnd.propType);

            // Prop broadcasts are handed to PropObjectManager, which calls the handlers registered
            // in PrepareEnter.
            PropObjectManager.GetInstance().receiveUsePropBDC(commnd);

        }

      

        public void ProcessCommnd(CollisionPropBDC commnd)
        {
            PropObjectManager.GetInstance().receiveCollisionPropBDC(commnd);
        }
        public void ProcessCommnd(SetDownPropBDC commnd)
        {
            PropObjectManager.GetInstance().receiveSetDownPropBDC(commnd);
        }
        public void ProcessCommnd(SetDownSheepBDC commnd)
        {
            // The first argument tells RealyClick whether the sheep is the local player's.
            list.RealyClick(commnd.userId == _userid, commnd.lineId, commnd.sheepId);
        }

        private void ProcessCommnd(AddSheepInQueueBDC commnd)
        {
            Debuger.LogWarning("type is AddSheepInQueueBDC");
            for (int i = 0; i < commnd.addSheepInfo.Count; i++)
            {
                UserSheeps userSheeps = commnd.addSheepInfo[i];
                Debuger.LogWarning(userSheeps.userId + " " + _userid);
                // Entries without sheep are skipped. Other entries add cards to the local or the
                // enemy queue.
                if (userSheeps.sheepobject.Count > 0)
                {
                    if (userSheeps.userId == _userid)
                    {
                        sheepCardCtrl myCardCtrl = sheepCardCtrls[(int)SheepCardCtrlEnum.MYCARD].GetComponent<sheepCardCtrl>();
                        myCardCtrl.addCard(sheepCard.converTypeToSheepCard(userSheeps.sheepobject));
                    }
                    else
                    {
                        sheepCardCtrl enemyCardCtrl = sheepCardCtrls[(int)SheepCardCtrlEnum.ENEMYCARD].GetComponent<sheepCardCtrl>();
                        enemyCardCtrl.addCard(sheepCard.converTypeToSheepCard(userSheeps.sheepobject));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns 1 or 2 for the room team containing the user, and 0 when the user is in neither.
        /// </summary>
        public int isInteam(long userid)
        {
            for (int i = 0; i < RuntimeGameData.Room.team1.Count; i++)
            {
                if (RuntimeGameData.Room.team1[i].playerInfo.userId == userid)
                {
                    return 1;
                }
            }
            for (int i = 0; i < RuntimeGameData.Room.team2.Count; i++)
            {
                if (RuntimeGameData.Room.team2[i].playerInfo.userId == userid)
                {
                    return 2;
                }
            }
            return 0;
        }
        /// <summary>
        /// Any user other than the local one gets the enemy controller.
        /// </summary>
        public sheepCardCtrl getCardCtrl(long userid)
        {
            if (_userid == userid)
            {
                return sheepCardCtrls[(int)SheepCardCtrlEnum.MYCARD].GetComponent<sheepCardCtrl>();
            }
            else
            {
                return sheepCardCtrls[(int)SheepCardCtrlEnum.ENEMYCARD].GetComponent<sheepCardCtrl>();
            }
        }

        public void FlyLblAddScore(int score, Vector3 pos)
        {
            GameObject panel = GameObject.Find("UI Root/Camera/Panel");
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush(score.ToString(), panel);
        }

        #region 网络
        private void NetWorkDisconnect()
        {
            Debuger.LogError("NetWorkDisconnect");
            if (Guide.bGuideLevel)
            {
                return;
            }
            // The tutorial ignores disconnects and keeps running.
            bCanConnect = false;
        }

        private void NetWorkReconnect()
        {
            Debuger.LogError("NetWorkReconnect");
            bCanConnect = true;
        }
        #endregion

        private void OnDestroy()
        {
            // Removes the listeners that GameStart added and the protocol handlers that Awake and
            // Start registered.
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_ADDBUFF", new UniEventDispatcher.OnNotification(addBuff));
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_REMOVEBUFF", new UniEventDispatcher.OnNotification(RemoveBuff));
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_BUFFTIP", new UniEventDispatcher.OnNotification(BufTipShow));
            SoundManager.Instance.stopAllLoopSound();
            MSG_CommndManager.getInstance().UnRegisterCommndType(503, new MSG_CommndManager.PushFun(ResourceLoadBDC));
            MSG_CommndManager.getInstance().UnRegisterCommndType(310, new MSG_CommndManager.PushFun(receiveInvitemessageBDC));
            LoginMgr.Instance.SuccessNotifyBase -= loginCall;
            // Leaving the match switches back to the main background music at volume 0.4.
            SoundManager.Instance.playBgSound(SoundManager.SoundEnum.main, 0.4f);
            if (NetWorkManager.GetInstance())
            {
                NetWorkManager.GetInstance().NetWorkDisconnect -= NetWorkDisconnect;
                NetWorkManager.GetInstance().NetWorkReconnect -= NetWorkReconnect;
            }
            // Time scale goes back to 1, so a pause or speed-up does not carry over to the next
            // scene.
            Time.timeScale = 1;
            sheepCtrl.Clean();
            // Clearing instance means GetInstance searches the scene again afterwards.
            instance = null;
            global::Singleton<SheepPool>.GetInstance().DestoryPool(false);
            global::Singleton<ClickParticlePool>.GetInstance().DestoryPool(false);
        }

        #region 头像拖拽
        /// <summary>
        /// Starts dragging a copy of the current sheep icon under LevelUI. Play_Update moves it
        /// with the pointer until headIconRelease. Replay ignores the press.
        /// </summary>
        public void headIconPress()
        {
            if (replay.GetInstance().isreplay)
            {
                return;
            }
            sheepCardCtrl cardCtrl = sheepCardCtrls[(int)SheepCardCtrlEnum.MYCARD].GetComponent<sheepCardCtrl>();
            bClickSheepIcon = true;
            goSheepIconClone = Instantiate(goSheepIconPrefab);
            goSheepIconClone.GetComponent<UISprite>().spriteName = cardCtrl._goSheepIcon[cardCtrl.CurSheepIndex].GetComponent<UISprite>().spriteName;
            goSheepIconClone.transform.parent = GameObject.Find("LevelUI").transform;
            goSheepIconClone.transform.localScale = Vector3.one;
        }

        public void headIconRelease()
        {
            if (replay.GetInstance().isreplay)
            {
                return;
            }
            // The copy shrinks with its scale tween in reverse and is destroyed when the tween
            // ends.
            bClickSheepIcon = false;
            goSheepIconClone.GetComponent<TweenScale>().PlayReverse();
            goSheepIconClone.GetComponent<TweenScale>().AddOnFinished(new EventDelegate.Callback(releasefinish));
        }

        private void releasefinish()
        {
            Destroy(goSheepIconClone);
        }
        #endregion

        #region 镜头和倒计时
        /// <summary>
        /// Moves the camera in the closing seconds. Between startTime and 1 second left, it moves
        /// forward from the base at cameraMoveSpeed. With 30 and 5, 3 seconds left places it 60
        /// units past the base.
        /// </summary>
        private void MoveCamera(float remainTime, float startTime)
        {
            if (remainTime <= 1)
            {
                // In the last second, the current offset becomes the speed, and each frame removes
                // offset × (1 - remain). At 0.9 left, an offset of 120 drops to 108, so the camera
                // eases back toward the base.
                cameraMoveSpeed = uiCamera.localPosition.z - startCameraPositionZ;
                uiCamera.localPosition = new Vector3(uiCamera.localPosition.x, uiCamera.localPosition.y, uiCamera.localPosition.z - cameraMoveSpeed * (1 - remainTime));
            }
            else if (remainTime <= startTime)
            {
                uiCamera.localPosition = new Vector3(uiCamera.localPosition.x, uiCamera.localPosition.y, startCameraPositionZ + cameraMoveSpeed * (startTime - remainTime));
            }
        }

        /// <summary>
        /// Shows the big countdown number while in Play with 1 to startTime seconds left, and hides
        /// it at any other time.
        /// </summary>
        private void TickCountdown(int remainTime, int startTime = 5)
        {
            if (Fsm.State == GameStates.Play && remainTime > 0 && remainTime <= startTime)
            {
                // The first visible second only records the value. Each later change of second
                // plays the tick sound and restarts the pop tween.
                if (!isTickCountdownStart)
                {
                    currentCountdownTime = remainTime;
                }
                isTickCountdownStart = true;
                if (currentCountdownTime != remainTime)
                {
                    currentCountdownTime = remainTime;
                    TweenScale tickTween = tickCountdown.GetComponent<TweenScale>();
                    SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.TickCountdown);
                    tickTween.ResetToBeginning();
                    tickTween.PlayForward();
                }
                // The sprite is named after the number, so sprites "1" to "5" must exist.
                tickCountdown.gameObject.SetActive(true);
                tickCountdown.spriteName = remainTime.ToString();
            }
            else
            {
                tickCountdown.gameObject.SetActive(false);
                isTickCountdownStart = false;
                currentCountdownTime = 0;
            }
        }
        #endregion

        #region 道具

        /// <summary>
        /// Replaces each listed user's card queue with the new sheep. It then plays the refresh
        /// animation for that user, which re-initialises the queue icons when it ends.
        /// </summary>
        private bool OnRefreshCard(com.melretra.yangyang.protobuf.UsePropBDC msg)
        {
            for (int i = 0; i < msg.newSheepQueue.Count; i++)
            {
                getCardCtrl(msg.newSheepQueue[i].userId).resetCard(sheepCard.converTypeToSheepCard(msg.newSheepQueue[i].sheepobject));
                // The loop index is copied so each callback uses its own entry rather than the
                // final value of i.
                int temp = i;
                System.Action cb = () =>
                {
                    Debuger.LogError("i = " + temp);
                    Debuger.LogError("newSheepQueue count = " + msg.newSheepQueue.Count);
                    Debuger.LogError("userId = " + msg.newSheepQueue[temp].userId);
                    Debuger.LogError("CardCtrl = " + getCardCtrl(msg.newSheepQueue[temp].userId));
                    getCardCtrl(msg.newSheepQueue[temp].userId).sheepIconInit();

                };
                // Both refresh kinds play the same animation whether or not the user is local.
                if (msg.propType == (int)PropType.REFESH_ENEMY_CARD)
                {
                    if (msg.newSheepQueue[i].userId == _userid)
                    {

                        UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_REFESH_ENEMY_CARD, msg.newSheepQueue[i].userId, true, cb);

                    }
                    else
                    {
                        UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_REFESH_ENEMY_CARD, msg.newSheepQueue[i].userId, true, cb);

                    }
                }
                else if (msg.propType == (int)PropType.REFESH_MY_CARD)
                {

                    if (msg.newSheepQueue[i].userId == _userid)
                    {
                        UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_REFESH_MY_CARD, msg.newSheepQueue[i].userId, true, cb);


                    }
                    else
                    {
                        UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_REFESH_MY_CARD, msg.newSheepQueue[i].userId, true, cb);


                    }
                }
            }

            return true;
        }

        private static bool OnSpeedDouble(com.melretra.yangyang.protobuf.UsePropBDC msg)
        {
            for (int i = 0; i < msg.sheepId.Count; i++)
            {
                Debuger.Log("SPEED_DOUBLE sheepId = " + msg.sheepId[i]);

                sheep sp = sheep.getSheep(msg.sheepId[i]);
                if (sp)
                {
                    // Doubles the listed sheep's speed, re-calculates its line speed and shows its
                    // wind. The local player's wind is mirrored on x and the tween end is updated
                    // to the flipped scale.
                    sp._sheepinfo.velocity = sp._sheepinfo.velocity * 2;
                    sheepCtrl.getListSpeed(sheepCtrl.GetListWithSheep(sp));
                    GameObject wind = sp.wind;
                    GameObject SheepWind = sp.SheepWind;
                    wind.SetActive(true);
                    if (sp._sheepinfo.Owenr == sheepOwner.MySheep)
                    {
                        SheepWind.transform.localScale = new Vector3(SheepWind.transform.localScale.x * (-1), SheepWind.transform.localScale.y, SheepWind.transform.localScale.z);
                        wind.transform.localScale = new Vector3(wind.transform.localScale.x * (-1), wind.transform.localScale.y, wind.transform.localScale.z);
                        wind.GetComponent<TweenScale>().SetEndToCurrentValue();
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Raises one wind buff for each target user on the prop's line.
        /// </summary>
        private static bool OnAddWind(com.melretra.yangyang.protobuf.UsePropBDC msg)
        {
            for (int i = 0; i < msg.tagUserId.Count; i++)
            {
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(("EVENT_ADDBUFF").ToString(), new Buff(msg.tagUserId[i], BUFFType.WIND, msg.lineId));//通知创建buff
            }

            return true;
        }

        /// <summary>
        /// Trap props are created from the ground props in the message, owned by the user who used
        /// the prop.
        /// </summary>
        private static bool OnPropTrap(com.melretra.yangyang.protobuf.UsePropBDC msg)
        {
            Debuger.Log("处理陷阱");
            for (int i = 0; i < msg.groundProps.Count; i++)
            {
                Debuger.Log("生成陷阱" + msg.groundProps[i].objectId);
            }
            PropObjectManager.GetInstance().creatPropFromGroundProp(msg.groundProps, msg.userId);
            return true;
        }

        private bool OnUfo(com.melretra.yangyang.protobuf.UsePropBDC msg)
        {
            Debuger.Log("处理ufo");

            for (int i = 0; i < msg.sheepId.Count; i++)
            {
                // The side sets where the UFO enters: -1 for the main team's first player (x
                // -1000, tilt -20), 1 for the vice team's (x 1000, tilt 20), and 0 for anyone else
                // (x 0, no tilt).
                int Coe = 0;
                if (msg.userId == RuntimeGameData.MainTeam[0].playerInfo.userId)
                {
                    Coe = -1;
                }
                else if (msg.userId == RuntimeGameData.ViceTeam[0].playerInfo.userId)
                {
                    Coe = 1;
                }
                Debuger.Log("处理ufo sheepid = " + msg.sheepId[i]);

                sheep sp = sheep.getSheep(msg.sheepId[i]);
                if (sp)
                {
                    var go = UnityEngine.Object.Instantiate(this.ufo);

                    go.GetComponent<ufo>().tagSheep = sp.gameObject;
                    go.transform.parent = sp.transform.parent;
                    // Height is picked at random from the three heights stored in Awake.
                    go.transform.position = new Vector3(1000 * Coe, ufoGoPoint[UnityEngine.Random.Range(0, ufoGoPoint.Length)], 0);
                    go.transform.localEulerAngles = new Vector3(0, 0, 20 * Coe);
                    // Each targeted sheep freezes time and moves the match into Pause.
                    OnApplicationPause(true);

                    Fsm.ChangeState(GameStates.Pause);
                }
            }
            return true;
        }

        /// <summary>
        /// Raises one double-score buff for each target user on the prop's line.
        /// </summary>
        private static bool OnScoreDouble(com.melretra.yangyang.protobuf.UsePropBDC msg)
        {
            for (int i = 0; i < msg.tagUserId.Count; i++)
            {
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(("EVENT_ADDBUFF").ToString(), new Buff(msg.tagUserId[i], BUFFType.DOUBLE_SCORE, msg.lineId));//通知创建buff
            }

            return true;
        }

        private bool OnAddEnemyCD(com.melretra.yangyang.protobuf.UsePropBDC msg)
        {
            for (int i = 0; i < msg.tagUserId.Count; i++)
            {
                // durationTime arrives in milliseconds and is passed on in seconds: 3000 gives 3.
                getCardCtrl(msg.tagUserId[i]).AddLockCD(msg.durationTime / 1000f, msg.tagUserId[i]);
                UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_ADD_ENEMY_CD, msg.tagUserId[i], true, null);
            }

            return true;
        }
        #endregion
#endregion
#endregion
    }
}
