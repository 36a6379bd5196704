/*
 * Runs the main menu screen as a singleton view that is created on first access. Awake gathers the
 * menu items under Bottom/Menu and Right/Menu into a dictionary keyed by name. Start either enters
 * one of two first-run guides or dispatches the scene-enter event. Each Show asks the server for
 * mission, sign-in and unread-email data, subscribes to notification and red-point events, and
 * then replays the current red-point and bubble state onto the cached items; Exit removes those
 * same subscriptions. The bottom and right panels slide on TweenPosition tweens, whose resting
 * positions are captured on the first ShowAnim and tweened back to later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using QFramework;

namespace Sky.Privirex
{
    /// <summary>
    /// 主界面
    /// </summary>
    public class MainMenuView : IView
    {
        /// <summary>
        /// Hidden and shown by the world-chat view's show and out events; Show sets its first
        /// visibility from the server config switch.
        /// </summary>
        public UIButton btnWorldChat;
        /// <summary>
        /// Holds the newest world-chat line, formatted as nickName:text.
        /// </summary>
        public UILabel textWorldChat;

        public static readonly string PrefabName = "MainMenu";
        private static MainMenuView instance;

        /// <summary>
        /// Built from the MainMenu prefab through IView.InitInstance on first access. OnDestroy
        /// clears it, so the next access after destruction builds a new view.
        /// </summary>
        public static MainMenuView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<MainMenuView>(PrefabName);
                }
                return instance;
            }
        }

        private TitleHandler title { get { return TitleHandler.Instance; } }

        /// <summary>
        /// Guards InitTween so the right tween's from/to are rebased only once per instance.
        /// </summary>
        private bool tweenInited = false;
        private TweenPosition tp_bottom;
        private TweenPosition tp_right;
        /// <summary>
        /// Resting local positions, captured on the first ShowAnim after Awake; reSetPosition
        /// tweens the panels back to these.
        /// </summary>
        private Vector3 tp_bottomPosition;
        private Vector3 tp_rightPosition;
        /// <summary>
        /// Set by Enter and InitTween. FixedUpdate consumes it and calls reSetPosition, but only
        /// after ShowAnim has cleared setPosition.
        /// </summary>
        private bool reSet = false;
        /// <summary>
        /// True from Awake until ShowAnim captures the resting positions. While it is true,
        /// FixedUpdate does not reset the panels.
        /// </summary>
        private bool setPosition = false;
        public GameObject heart;
        public GameObject flower;

        /// <summary>
        /// Reassigned to the menu_social child each time reSetPosition runs.
        /// </summary>
        public GameObject social;

        //新手引导
        private bool isGuideChangeName;


        /// <summary>
        /// Used when no guide runs or a retry room is pending; it lets listeners of the scene-enter
        /// event continue.
        /// </summary>
        private void noGuideStart()
        {
            NotificationCenter.GetInstance().DispatchEvent(SceneEventType.SceneEventType_START_ENTER.ToString());
        }

        #region override
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Clearing the static makes Instance rebuild the view. The leave event that follows
            // pairs with the enter event from noGuideStart.
            instance = null;
            NotificationCenter.GetInstance().DispatchEvent(SceneEventType.SceneEventType_START_LEAVE.ToString());
        }

        /// <summary>
        /// Order matters here. For a player with fights, the first block stores 1 for both guide
        /// keys in PlayerPrefs, so both IsGuideFinish checks below return true and no guide starts.
        /// </summary>
        void Start ()
        {
            //检测查看是否要进行新手指引
			if (NetworkGameData.Users.fightCount > 0) {
				//新号第一次登陆时引导人员才会设置本地新手引导记录所以其他时候避免错误检测到玩家没有进行新手引导导致的重复弹出
				MarkFinishedFreshmanGuideReq markGuideReq = new MarkFinishedFreshmanGuideReq();
				// Example: a player with fightCount 3 sends one request naming both guides before
				// any guide check runs.
				markGuideReq.guideNames.Clear ();
				//检测两个新手指引
				markGuideReq.guideNames.Add("FirstGuide0");
				markGuideReq.guideNames.Add ("FirstGuide1");
				PlayerPrefsManager.setVal("FirstGuide0",1);
				PlayerPrefsManager.setVal("FirstGuide1",1);
				NetWorkManager.GetInstance().SendMessage<MarkFinishedFreshmanGuideReq>(markGuideReq);

			}

            // A pending retry room skips the guides entirely; Show offers the rejoin prompt
            // instead.
            if(RuntimeGameData.RetryRoom != null)
            {
                noGuideStart();
                return;
            }

            // Guide 0 comes first. Guide 1 runs only once guide 0 counts as finished, and
            // Guide.guideLevel tells the guide mode which one to run.
            if (!IsGuideFinish(0))
            {
                Guide.bGuideLevel = true;
                Guide.guideLevel = 0;
                IngameGuide.enterGuideMode(false);
                
            }
            else if (!IsGuideFinish(1))
            {
                Guide.bGuideLevel = true;
                Guide.guideLevel = 1;
                IngameGuide.enterGuideMode(false);
            }
            else
            {
                noGuideStart();
            }
            
        }

        /// <summary>
        /// A guide counts as finished if the server's FinishGuide list holds FirstGuide plus the
        /// level, or if the local key equals 1. A null FinishGuide falls back to the local key
        /// alone. Every true result resends the finished mark, so one Start can send up to two of
        /// these requests.
        /// </summary>
        bool IsGuideFinish(int level)
        {
            bool bret = false;

            string guideName = "FirstGuide" + level;

            if(NetworkGameData.FinishGuide != null && NetworkGameData.FinishGuide.Contains(guideName)
                || PlayerPrefsManager.getVal<int>(guideName, 0) == 1)
            {
                bret = true;

                MarkFinishedGuide(level);
            }

            return bret;
        }

        void MarkFinishedGuide(int level)
        {            
            // Builds the same key format that IsGuideFinish and Start use, for example FirstGuide1
            // for level 1.
            string guideName = "FirstGuide" + level;

            //新手引导完成标记发送到服务器
            MarkFinishedFreshmanGuideReq markGuideReq = new MarkFinishedFreshmanGuideReq();
            // Clearing first guarantees the request names only this one guide.
            markGuideReq.guideNames.Clear();
            markGuideReq.guideNames.Add(guideName);

            NetWorkManager.GetInstance().SendMessage<MarkFinishedFreshmanGuideReq>(markGuideReq);

        }


        /// <summary>
        /// The Bottom and Right children must exist and carry TweenPosition; InitTween, ShowAnim
        /// and reSetPosition all use them.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            tweenInited = false;
            tp_bottom = transform.Find("Bottom").GetComponent<TweenPosition>();
            tp_right = transform.Find("Right").GetComponent<TweenPosition>();

            // Must run before any red-point handler, because those handlers index Menus by fixed
            // names.
            CacheMenu();

            QSingleton<ModelChooseCtrl>.Instance.sendModeReqInEnter();

            // Arms ShowAnim to capture the resting panel positions on its next run.
            setPosition = true;
        }
      

        /// <summary>
        /// Keyed by child GameObject name. The handlers look up menu_social, menu_phrase,
        /// menu_chest and menu_email by name, so these must be among the children, or the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, IMenu> Menus;
        private void CacheMenu()
        {
            if (Menus == null)
            {
                Menus = new Dictionary<string, IMenu>();
            }
            // Cleared before refilling so a repeat call does not hit Add's duplicate-key
            // exception. A name found under both parents still throws ArgumentException.
            Menus.Clear();

            Transform menu = transform.Find("Bottom/Menu");
            for (int i = 0, iMax = menu.childCount; i < iMax; ++i)
            {
                Transform child = menu.GetChild(i);
                // A child without an IMenu component is stored as a null entry.
                Menus.Add(child.name, child.GetComponent<IMenu>());
            }

            menu = transform.Find("Right/Menu");
            for (int i = 0, iMax = menu.childCount; i < iMax; ++i)
            {
                Transform child = menu.GetChild(i);
                Menus.Add(child.name, child.GetComponent<IMenu>());
            }
        }

        /// <summary>
        /// The share item sits under Left/Menu, which is not in Menus, so it is found through the
        /// scene object named MainMenu. Setting reSet lets FixedUpdate restore the panel positions.
        /// </summary>
        public override void Enter()
        {
            base.Enter();
            Show();
            if (PlayerPrefsManager.getVal<int>("shareRedPoint", 0) == 1)
            {
                GameObject mainMenu = GameObject.Find("MainMenu");
                if (mainMenu != null)
                {
                    IMenu iMenu = mainMenu.transform.Find("Left/Menu/menu_share").GetComponent<IMenu>();
                    iMenu.ShowRedPoint();
                }
            }

            reSet = true;
        }

        public override void Exit()
        {
            // Everything added in Show and RegisterBDC is removed here, so Show and Exit must stay
            // paired. Otherwise the next Show would register the handlers a second time.
            base.Exit();

            RemoveBDC();
            title.LeftMenusOut();

            NotificationCenter.GetInstance().RemoveEventListener(WorldChatMgrEvent.NewWorldChat.ToString(), NewWorldChat);
            NotificationCenter.GetInstance().RemoveEventListener(EventWorldChatView.EventWorldChatViewShow.ToString(), HideWorldChat);
            NotificationCenter.GetInstance().RemoveEventListener(EventWorldChatView.EventWorldChatViewOut.ToString(), ShowWorldChat);
            NotificationCenter.GetInstance().RemoveEventListener("Notifi_GrassUpRedPoint", GrassUpRedPointRefresh);

            Out();
        }

        void FixedUpdate()
        {
            // Waits until ShowAnim has captured the positions (setPosition false), then resets
            // once per request.
            if (reSet && setPosition == false)
            {
                reSetPosition();
                reSet = false;
            }
        }
        #endregion

        /// <summary>
        /// Listeners are registered before DealPassedBDCMSG replays the current state. That way the
        /// menu items get both the stored state and any later updates.
        /// </summary>
        public void Show()
        {
            QSingleton<MissionMgr>.Instance.sendMyMissionStatusReq();

            // Any stored value other than 0 counts as the rename prompt having already been shown.
            isGuideChangeName = PlayerPrefsManager.getVal<int>("GuideChangeName", 0) == 0 ? false : true;
            base.Show();
            RegisterBDC();
            title.LeftMenusShow();
            SetActive(true);
            DealPassedBDCMSG();

            //天天签到状态获取
            System.DateTime tsNow = GameUtil.CovertIntDateTime(PlatformInterFaceInstance.GetInstance().userRegisterDay);
            System.DateTime curTime = GameUtil.GetNowDateTime();
            // Both times are rebuilt from year-month-day strings to drop the time of day, so day
            // counts calendar days. Example: registering late one evening and opening two mornings
            // later gives 2.
            System.DateTime registerTime = Convert.ToDateTime(string.Format("{0}-{1}-{2}", tsNow.Year, tsNow.Month, tsNow.Day));
            System.DateTime nowTime = Convert.ToDateTime(string.Format("{0}-{1}-{2}", curTime.Year, curTime.Month, curTime.Day));
            int day = (nowTime - registerTime).Days;
            QSingleton<FiveDayManager>.Instance.curDay = day;
            // Only days 0 to 4 since registration request the five-day sign-in info; curDay is set
            // every time regardless.
            if (day < 5)
                QSingleton<FiveDayManager>.Instance.getFreshManSignInfoReq();

            //周签状态获取
            QSingleton<WeeklySignedManager>.Instance.SendWeeklySignInfoReq();

            // The rename prompt needs all of these: the server shows guide 1 finished, the player
            // has no fights yet, the player has at least one rename card, and the local flag is
            // unset. The flag keeps it to one showing per device.
            if (NetworkGameData.FinishGuide != null &&
                NetworkGameData.FinishGuide.Contains("FirstGuide1") &&
                NetworkGameData.Users.fightCount == 0)
            {
                if (!isGuideChangeName && NetworkGameData.Users.changeNameCard > 0) //第一次
                {
                    isGuideChangeName = true;
                    PlayerPrefsManager.setVal("GuideChangeName", 1);
                    ChangeNameViewHandler.Instance.isShowAds = false;
                    ViewManager.JumpTo(ChangeNameViewHandler.PrefabName, ViewType.levitate);
                }
                
            }

            if(RuntimeGameData.RetryRoom != null )
            {
                // Confirming sets the retry room as the current room and jumps to the match view
                // as a view that cannot go back.
                PopupTip.Show(Root.gameObject, string.Empty, "您有一盘游戏尚未结束，请确认进入游戏", "确定", null, () => { 
                    RoomChooseMgr.Instance.CurRoom = RuntimeGameData.RetryRoom;
                    ViewManager.JumpTo(MatchView.PrefabName, ViewType.cantBack);
                
                }, null);
            }

            GetUnReadEmailNum();
            NotificationCenter.GetInstance().AddEventListener(WorldChatMgrEvent.NewWorldChat.ToString(), NewWorldChat);
            NotificationCenter.GetInstance().AddEventListener(EventWorldChatView.EventWorldChatViewShow.ToString(), HideWorldChat);
            NotificationCenter.GetInstance().AddEventListener(EventWorldChatView.EventWorldChatViewOut.ToString(), ShowWorldChat);
            NotificationCenter.GetInstance().AddEventListener("Notifi_GrassUpRedPoint", GrassUpRedPointRefresh);

            btnWorldChat.gameObject.SetActive(false);
            // The button is visible only when chat_world_chat_switch equals 1; any other value
            // leaves it hidden.
            btnWorldChat.gameObject.SetActive(NetworkConfig.GetInstance().config.chat_world_chat_switch == 1);
            // Called with null to fill the label straight away; the handler ignores its argument.
            NewWorldChat(null);
        }

        void ShowWorldChat(Notification obj)
        {
            btnWorldChat.gameObject.SetActive(true);
        }
        void HideWorldChat(Notification obj)
        {
            btnWorldChat.gameObject.SetActive(false);
        }

        void NewWorldChat(Notification obj)
        {
            // Shows the last entry in chatQueue. An empty queue or a missing manager leaves the
            // label as it was.
            if (WorldChatMgr.GetInstance() != null && WorldChatMgr.GetInstance().chatQueue.Count > 0)
            {
                com.melretra.yangyang.protobuf.ChatInfo chatInfo = WorldChatMgr.GetInstance().chatQueue[WorldChatMgr.GetInstance().chatQueue.Count - 1];
                textWorldChat.text = chatInfo.simpleUser.nickName + ":" + chatInfo.text;
            }
            
        }
        void GrassUpRedPointRefresh(Notification obj)
        {
            // param is unboxed to int. Busy or CanUpgrade turns on the home red point, and any
            // other state turns it off.
            if ((int)obj.param == (int)GrassUpManager.StateType.Busy || (int)obj.param == (int)GrassUpManager.StateType.CanUpgrade)
            {
                transform.Find("content/Grid/menu_home/redpoint").gameObject.SetActive(true);
            }
            else
            {
                transform.Find("content/Grid/menu_home/redpoint").gameObject.SetActive(false);
            }
        }

        public void GetUnReadEmailNum()
        {
            GetUserUnreadEmailCountReq getRedReq = new GetUserUnreadEmailCountReq();
            // The response comes back through ReceiveRedNumResp.
            NetWorkManager.GetInstance().SendMessage<GetUserUnreadEmailCountReq>(getRedReq, ReceiveRedNumResp, true);
        }

        /// <summary>
        /// Only result 200 stores the email count under RP_EMAIL_NEW_EMAILS. In either case the
        /// response is rebroadcast as Notifi_RefershRedResp, which Email_NewEmail listens for while
        /// the view is shown, so the email red point refreshes from the stored count. Always
        /// returns true.
        /// </summary>
        bool ReceiveRedNumResp(object resp)
        {
            NotifyProtocol ret = resp as NotifyProtocol;

            if(ret.result == 200)
            {
                int num = ret.getUserUnreadEmailCountResp.emailCount;
                BDCProccesser.Instance.setRedPointData("RP_EMAIL_NEW_EMAILS", num, true);
            }
            else
            {
                Debug.LogError("Get unread email num => !!!!!!" + ret.msg + ret.result);
            }

            //通知邮箱界面红点
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("Notifi_RefershRedResp", resp);

            return true;
        }

        /// <summary>
        /// Tweens both panels back to the captured resting positions. It runs 0.5 seconds after
        /// ShowAnim and again from FixedUpdate.
        /// </summary>
        private void reSetPosition()
        {
            tp_bottom.to = tp_bottomPosition;
            tp_right.to = tp_rightPosition;
            tp_bottom.PlayForward();
            tp_right.PlayForward();
            social = gameObject.transform.Find("Bottom/Menu/menu_social").gameObject;
        }

        #region 按钮方法
        public override void Out()
        {
            base.Out();
        }

        /// <summary>
        /// Runs each state handler with null, so the menu shows red-point and bubble data that
        /// arrived before the listeners were registered.
        /// </summary>
        private void DealPassedBDCMSG()
        {
            Social_NewFriendsBDC(null);
            Shop_ProductExpiredBDC(null);
            Chest_NewChestBDC(null);
            Email_NewEmail(null);
            UNEquipPhrase(null);

            //检查公会自动升级状态
            QSingleton<GrassUpManager>.Instance.SendGetCurGrassStateReq();
        }

        public void onClickChallenge()
        {
            ViewManager.JumpTo(ChallengeView.PrefabName, ViewType.fortune_back);
        }

        public void OnClickGrassUp()
        {
            ViewManager.JumpTo(GrassUpView.PrefabName, ViewType.fortune_back);
        }

        public void onClickStartContent()
        {
            ViewManager.JumpTo(ModelChooseView.PrefabName,ViewType.fortune_back);
        }

        public void onClickEmail()
        {
            ViewManager.JumpTo(EmailView.PrefabName, ViewType.levitate);
        }

        public void onClickWorldChat()
        {
            WorldChatView.Instance.Show();
        }
        public void onClickSocial()
        {
            ViewManager.JumpTo(SocialView.PrefabName, ViewType.levitate);
        }

        public void onClickHead()
        {
            ViewManager.JumpTo(ShopHeadIconView.PrefabName, ViewType.hideTitle);
        }

        public void onClickShop()
        {
            ViewManager.JumpTo(ShopFashionView.PrefabName, ViewType.hideTitle);
        }

        public void onClickSetting()
        {
            ViewManager.JumpTo(SettingHandler.PrefabName, ViewType.levitate);
        }

        public void onClickChest()
        {
            ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
        }

        public void onClickPhrase()
        {
            ViewManager.JumpTo(PhraseView.PrefabName, ViewType.levitate);
        }

        public void onClickPropBuy()
        {
            ViewManager.JumpTo(PropBuyHandler.PrefabName, ViewType.levitate);
        }

        public void onClickRank()
        {
            ViewManager.JumpTo(RankListView.PrefabName, ViewType.levitate);
        }
        #endregion

        private void RegisterBDC()
        {
            BDCProccesser.Instance.RegisterRefreshListener("RP_SOCIAL_NEW_FANS", Social_NewFriendsBDC);
            BDCProccesser.Instance.RegisterRefreshListener("RP_SOCIAL_NEW_CHAT", Social_NewChatBDC);
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.RefreshFriend.ToString(), Social_NewChatInfoBDC);
            BDCProccesser.Instance.RegisterRefreshListener("CHEST_NEWCHEST", Chest_NewChestBDC);
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, UNEquipPhrase);
            NotificationCenter.GetInstance().AddEventListener("Notifi_RefershRedResp", Email_NewEmail);
        }

        private void RemoveBDC()
        {
            BDCProccesser.Instance.RemoveRefreshListener("RP_SOCIAL_NEW_FANS", Social_NewFriendsBDC);
            BDCProccesser.Instance.RemoveRefreshListener("RP_SOCIAL_NEW_CHAT", Social_NewChatBDC);
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.RefreshFriend.ToString(), Social_NewChatInfoBDC);
            BDCProccesser.Instance.RemoveRefreshListener("CHEST_NEWCHEST", Chest_NewChestBDC);
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, UNEquipPhrase);
            NotificationCenter.GetInstance().RemoveEventListener("Notifi_RefershRedResp", Email_NewEmail);
        }

        /// <summary>
        /// A fan count above zero shows the social red point; zero or less hides it.
        /// </summary>
        private void Social_NewFriendsBDC(UniEventDispatcher.Notification notify)
        {
            int count = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_FANS");
            if (count > 0)
            {
                Menus["menu_social"].ShowRedPoint();
            }
            else
            {
                Menus["menu_social"].HideRedPoint();
            }
        }

        /// <summary>
        /// The argument is ignored. The phrase red point shows while at least one phrase is owned
        /// but not equipped.
        /// </summary>
        private void UNEquipPhrase(System.Object notify)
        {
            if (PhraseCtrl.Instance.HaveAndNoEquipNum() > 0)
            {
                Menus["menu_phrase"].ShowRedPoint();
            }
            else
            {
                Menus["menu_phrase"].HideRedPoint();
            }
        }

        /// <summary>
        /// This needs both a positive chat count and a stored bubble uid, and the uid must parse as
        /// a long. The tap callback is installed only once, and it re-reads the bubble uid when
        /// tapped, so it opens the latest chatter rather than the one from install time. If the
        /// friend or their user data is missing, it requests the user info instead of showing the
        /// bubble.
        /// </summary>
        private void Social_NewChatBDC(UniEventDispatcher.Notification notify)
        {
            int count = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_CHAT");
            string uidStr = BDCProccesser.Instance.GetBunbbleData("BUBBLE_SOCIAL_NEW_CHAT");
            if (count > 0 && !string.IsNullOrEmpty(uidStr))
            {
                long uid = long.Parse(uidStr);
                if(Menus["menu_social"].bubbleNotify == null)
                {
                    Menus["menu_social"].bubbleNotify = () => {
                        Menus["menu_social"].HideBubbleSelf();
                        string uidStrTemp = BDCProccesser.Instance.GetBunbbleData("BUBBLE_SOCIAL_NEW_CHAT");
                        if(string.IsNullOrEmpty(uidStrTemp))
                        {
                            return;
                        }
                        long uidTemp = long.Parse(uidStrTemp);
                        Social_RecentChatCtrl.Instance.SetJumpToUserId(uidTemp); 
                        onClickSocial();
                        SocialView.Instance.onClickBtn_RecentChat();
                    };
                }
                if (FriendSys.getInstance().MapFriend.ContainsKey(uid))
                {
                    Friend friend = FriendSys.getInstance().MapFriend[uid];
                    if (friend.friend != null)
                    {
                        WordsItemInfo chatItem = ChatHandler.Instance.getLastChatItemInfo(uid);
                        Menus["menu_social"].ShowBubble(friend.friend.nickName, chatItem.Text, null, true);
                    }
                    else
                    {
                        FriendSys.getInstance().getUserInfo(uid);
                    }
                }
                else
                {
                    FriendSys.getInstance().getUserInfo(uid);
                }
            }
        }

        /// <summary>
        /// Handles RefreshFriend after a user-info request. It uses the same checks as
        /// Social_NewChatBDC but shows the bubble without installing the tap callback or requesting
        /// anything.
        /// </summary>
        private void Social_NewChatInfoBDC(UniEventDispatcher.Notification notify)
        {
            int count = BDCProccesser.Instance.GetRedPointData("RP_SOCIAL_NEW_CHAT");
            string uidStr = BDCProccesser.Instance.GetBunbbleData("BUBBLE_SOCIAL_NEW_CHAT");
            if (count > 0 && !string.IsNullOrEmpty(uidStr))
            {
                long uid = long.Parse(uidStr);
                if (FriendSys.getInstance().MapFriend.ContainsKey(uid))
                {
                    Friend friend = FriendSys.getInstance().MapFriend[uid];
                    if (friend.friend != null)
                    {
                        Menus["menu_social"].ShowBubble(friend.friend.nickName, ChatHandler.Instance.getLastChatItemInfo(uid).Text, null, true);
                    }
                }
            }
        }

        private void Shop_ProductExpiredBDC(UniEventDispatcher.Notification notify)
        {
        }

        private void Chest_NewChestBDC(UniEventDispatcher.Notification notify)
        {
            // Any non-empty CHEST_NEWCHEST bubble value shows the fixed new-chest text; an empty
            // or null value hides the bubble.
            string uidStr = BDCProccesser.Instance.GetBunbbleData("CHEST_NEWCHEST");
            if (!string.IsNullOrEmpty(uidStr))
            {
                Menus["menu_chest"].ShowBubble(string.Empty, "新宝箱开启", null, false);
            }
            else
            {
                Menus["menu_chest"].HideBubbleNew();
            }
        }

        private void Email_NewEmail(UniEventDispatcher.Notification notify)
        {
            // A positive count shows the email red point; zero or less hides it.
            int count = BDCProccesser.Instance.GetRedPointData("RP_EMAIL_NEW_EMAILS");
            if (count > 0)
            {
                Menus["menu_email"].ShowRedPoint();
            }
            else
            {
                Menus["menu_email"].HideRedPoint();
            }
        }

        /// <summary>
        /// Rebases the right tween so that from keeps the same offset from the current local
        /// position. Example: from (500,0), to (0,0) and local (20,0) give from (520,0) and to
        /// (20,0). The bottom tween is left unchanged.
        /// </summary>
        private void InitTween()
        {
            if (!tweenInited)
            {
                tweenInited = true;

                tp_right.from = tp_right.from + tp_right.transform.localPosition - tp_right.to;
                tp_right.to = tp_right.transform.localPosition;
            }
            reSet = true;
        }

        /// <summary>
        /// Captures the resting positions only while setPosition is true. It then plays both tweens
        /// forward to their current positions and schedules reSetPosition by name, so that string
        /// must match the method name.
        /// </summary>
        protected override void ShowAnim()
        {
            base.ShowAnim();
            InitTween();

            if (setPosition)
            {
                tp_bottomPosition = tp_bottom.gameObject.transform.localPosition;
                tp_rightPosition = tp_right.gameObject.transform.localPosition;
                setPosition = false;
            }
            tp_bottom.to = tp_bottom.gameObject.transform.localPosition;
            tp_right.to = tp_right.gameObject.transform.localPosition;
            tp_bottom.PlayForward();
            tp_right.PlayForward();
           
            Invoke("reSetPosition", 0.5f);

        }

        /// <summary>
        /// InitTween runs here too, so the right tween is rebased even if the view leaves before it
        /// ever showed. Both tweens play backward toward their from positions.
        /// </summary>
        protected override void OutAnim()
        {
            base.OutAnim();
            InitTween();

            tp_bottom.PlayReverse();
            tp_right.PlayReverse();
        }
    }
}
