/*
 * Drives the top title bar of the UI: user name and rank icons, diamond and gold counts, a back
 * button, a daily chest button, an ads button and a collapsible left menu with red-point markers.
 * Paired calls such as Show/Out, showHead/hideHead, showFortune/hideFortune and
 * showBackBtn/hideBackBtn slide parts in and out with NGUI TweenPosition components, and each one
 * first calls InitTween, which fixes tween endpoints from the current layout. User data is read
 * from NetworkGameData.Users on enable and on the user-refresh event, and chest state comes from
 * PropManager plus a stored "dayChest" value. Listeners added in Awake are removed in OnDestroy,
 * while chest and left-menu listeners follow the showHead/hideHead and LeftMenusShow/LeftMenusOut
 * pairs, so those calls should stay balanced.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QFramework;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class TitleHandler : IView
    {
        /// <summary>
        /// Created on first access of Instance and reused after that.
        /// </summary>
        static TitleHandler instance;
        public static readonly string PrefabName = "Title";

        /// <summary>
        /// Nullable so Show can tell whether the Content position has been captured yet; the first
        /// captured value stays the slide-in target for every later Show.
        /// </summary>
        Vector3? tp_tilteLocalPosition;
        public UIButton dayChest;
        public UISprite chestKey;
        public ParticleSystem chestParticle;

        UIButton backBtn;
        UILabel lbl_name;
        UILabel lbl_Dimon;
        UILabel lbl_Gold;
        UILabel lbl_time;
        UISprite icon_lv;
        UISprite icon_level;
        UIButton icon_head;

        /// <summary>
        /// Guards the one-time endpoint adjustment in InitTween.
        /// </summary>
        bool tweenInited;
        TweenPosition tp_title;
        TweenPosition tp_back;
        TweenPosition tp_head;
        TweenPosition tp_fortune;
        /// <summary>
        /// Filled by InitTween while setPosition is true; reSetPosition replays tweens toward these
        /// stored positions.
        /// </summary>
        Vector3 tp_titlePosition;
        Vector3 tp_backPosition;
        Vector3 tp_headPosition;
        Vector3 tp_fortunePosition;
        /// <summary>
        /// FixedUpdate calls reSetPosition only when reSet is true and setPosition is false, that
        /// is, only after InitTween has captured the positions. Awake sets both flags to true.
        /// </summary>
        bool reSet;
        bool setPosition;
        /// <summary>
        /// Selects which tween reSetPosition replays: 1 head, 2 fortune, 3 back button, 4 fortune
        /// moved to x 634. Any other value only clears reSet.
        /// </summary>
        int index;

        /// <summary>
        /// Keyed by child name under Content/Left/Menu; the red-point handlers index fixed keys
        /// such as "menu_achive", so a missing child makes them throw KeyNotFoundException.
        /// </summary>
        Dictionary<string, IMenu> LeftMenus;
        Transform transMenu;
        TweenPosition tp_left;
        Vector3 tp_leftPosition;
        /// <summary>
        /// Kept so Show can restore the left panel's visibility after the title bar is shown again.
        /// </summary>
        bool isShowLeft;

        /// <summary>
        /// Armed by Show and consumed once by the midnight check in FixedUpdate.
        /// </summary>
        public bool manualRefesh;

        public GameObject fiveDayEnter;

        public GameObject adsButton;
        public GameObject adsRedPoint;
        public GameObject particleAds;


        public static TitleHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<TitleHandler>(PrefabName);
                }
                return instance;
            }
        }

        /// <summary>
        /// If the player holds at least one of prop 8003, sends an open request; the reply arrives
        /// in OpenChestResp while showHead's registration is active. Otherwise the stored
        /// "dayChest" value picks a popup: 0 offers a jump to ModelChooseView, 2 shows an
        /// information popup, and any other value does nothing.
        /// </summary>
        public void OpenDayChest()
        {
            if (QSingleton<PropManager>.Instance.PropsDic.ContainsKey(8003) && QSingleton<PropManager>.Instance.PropsDic[8003].Propnum > 0)
            {
                ChestMgr.Instance.OpenChestReq(8003);
            }
            else
            {
                if (PlayerPrefsManager.getVal("dayChest", 0) == 0)
                {
                    PopupTip.ShowInRoot(string.Empty, localization.getValue(52), "前往排位赛", string.Empty, () =>
                    {
                        ViewManager.JumpTo(ModelChooseView.PrefabName, ViewType.fortune_back);
                    });
                }
                else if (PlayerPrefsManager.getVal("dayChest", 0) == 2)
                {
                    PopupTip.ShowInRoot(string.Empty, localization.getValue(53), "确定");
                }

            }
        }

        /// <summary>
        /// Removes the listeners added in Awake and the chest listener that showHead adds.
        /// </summary>
        protected override void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", refreshUser);
            NotificationCenter.GetInstance().RemoveEventListener("ADS_STATE_REFRESH", AdsRefresh);
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_openDayChest, OpenChestResp);
            QSingleton<PropManager>.Instance.RemoveUpdateNotify(RefreshDayChest);

        }

        /// <summary>
        /// Caches child components by fixed hierarchy paths; a renamed node makes Find return null
        /// and the GetComponent call throw. Both reSet and setPosition start true so FixedUpdate
        /// waits until InitTween has captured the positions.
        /// </summary>
        protected override void Awake()
        {
            tweenInited = false;
            backBtn = transform.Find("Content/backbtn").GetComponent<UIButton>();
            lbl_Dimon = transform.Find("Content/fortune/diamond/lbl_num").GetComponent<UILabel>();
            lbl_Gold = transform.Find("Content/fortune/gold/lbl_num").GetComponent<UILabel>();
            lbl_name = transform.Find("Content/headpanel/head/userName").GetComponent<UILabel>();
            icon_head = transform.Find("Content/headpanel/head").GetComponent<UIButton>();
            tp_title = transform.Find("Content").GetComponent<TweenPosition>();
            tp_fortune = transform.Find("Content/fortune").GetComponent<TweenPosition>();
            icon_level = transform.Find("Content/headpanel/head/level_mark").GetComponent<UISprite>();

            tp_back = backBtn.GetComponent<TweenPosition>();
            // The head tween sits on the head node, which is the parent of the name label.
            tp_head = lbl_name.transform.parent.GetComponent<TweenPosition>();
            lbl_time = transform.Find("Content/headpanel/head/season/lbl_time").GetComponent<UILabel>();
            icon_lv = transform.Find("Content/headpanel/head/level_mark/icon_lv").GetComponent<UISprite>();
            tp_left = transform.Find("Content/Left").GetComponent<TweenPosition>();

            // The name stays hidden until the head tween finishes in showHead.
            lbl_name.enabled = false;

            NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", refreshUser);
            NotificationCenter.GetInstance().AddEventListener("ADS_STATE_REFRESH", AdsRefresh);
            reSet = true;
            setPosition = true;

            QSingleton<PropManager>.Instance.RegisterUpdateNotify(RefreshDayChest);
            CacheLeftMenu();
        }

        void FixedUpdate()
        {
            // Replays the last shown tween once after positions are known, for example when a
            // tween started before InitTween captured its target.
            if (reSet && !setPosition)
            {
                reSetPosition();
            }
            DateTime now = GameUtil.GetNowDateTime();
            // The condition holds on every fixed step during minute 00:00, but clearing
            // manualRefesh limits the refresh to one run per Show. If no fixed steps run in that
            // minute, the refresh is skipped until the next midnight after another Show.
            if (now.Hour == 0 && now.Minute == 0 && manualRefesh)
            {
                if (QSingleton<FiveDayManager>.Instance.curDay >= 5)
                {
                    fiveDayEnter.SetActive(false);
                }
                else
                {
                    fiveDayEnter.SetActive(true);
                }
                QSingleton<MissionMgr>.Instance.sendMyMissionStatusReq();
                RefreshDayChest(null);
                manualRefesh = false;
            }
        }

        /// <summary>
        /// Red point, collider and particle follow the state directly. True also activates the
        /// button; false leaves it visible but unclickable with the disabled sprite.
        /// </summary>
        void AdsState(bool state)
        {
            adsRedPoint.SetActive(state);
            adsButton.GetComponent<BoxCollider>().enabled = state;
            particleAds.SetActive(state);
            if (state)
            {
                adsButton.gameObject.SetActive(true);
                adsButton.GetComponent<UISprite>().spriteName = "ads_able";
            }
            else
            {
                adsButton.GetComponent<UISprite>().spriteName = "ads_disable";
            }
        }

        void AdsRefresh(object notification)
        {
            Debug.LogError("AdsRefresh");
            AdsState(AdsViewCtrl.Instance.IsAdsSupport());
        }


        /// <summary>
        /// Example: with index 4 and a captured fortune position of (400, 300, 0), the fortune
        /// tween goes to (634, 300, 0).
        /// </summary>
        void reSetPosition()
        {
            if (index == 1)
            {
                tp_head.to = tp_headPosition;
                tp_head.PlayForward();
            }
            else if (index == 2)
            {
                tp_fortune.to = tp_fortunePosition;
                tp_fortune.PlayForward();
            }
            else if (index == 3)
            {
                tp_back.to = tp_backPosition;
                tp_back.PlayForward();
            }
            else if (index == 4)
            {
                tp_fortune.to = new Vector3(634, tp_fortunePosition.y, tp_fortunePosition.z);
                tp_fortune.PlayForward();
            }
            reSet = false;
        }

        void refreshUser(Notification notific)
        {
            refreshUserData();
        }

        /// <summary>
        /// Refreshes the header on each activation, so values that changed while the bar was
        /// inactive show up at once.
        /// </summary>
        void OnEnable()
        {
            refreshUserData();
        }

        public override void Enter()
        {

        }

        public override void Exit()
        {

        }

        public void onClickHeadBtn()
        {
            UserInfoViewHandler.tagId = Userinfo_type.userInfo_info;
            ViewManager.JumpTo(UserInfoViewHandler.PrefabName, ViewType.levitate);
        }

        /// <summary>
        /// If the current view entry has no live instance, one is created from its name and stored
        /// into the entry before BackView is called on it.
        /// </summary>
        public void onClickBackBtn()
        {
            if (ViewManager.GetCurView().view == null)
            {
                ViewManager.ViewInfo info = ViewManager.GetCurView();
                info.view = IView.InitInstance<IView>(ViewManager.GetCurView().name);
            }
            ViewManager.GetCurView().view.BackView();
        }

        public void onClickDimonBtn()
        {
            // The shop is opened first, then its singleton is told which tab to select.
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Diamond();
        }

        public void onClickGoldBtn()
        {
            ViewManager.JumpTo(IapShopView.PrefabName, ViewType.levitate);
            IapShopView.Instance.onClickTab_Gold();
        }

        public void onClickSeasonFlag()
        {
            ViewManager.JumpTo(RankInfoHandler.PrefabName, ViewType.levitate);
        }

        void OpenChestResp(object notify)
        {
            NotifyProtocol np = notify as NotifyProtocol;
            // 200 marks success; any other code shows an error popup with the code and the server
            // message.
            if (np.result == 200)
            {
                OpenTreasureBoxResp resp = np.openTreasureBoxResp;
                List<awards_Prop> ps = new List<awards_Prop>();
                List<awards_Prop> ps1 = new List<awards_Prop>();
                // finalProps is read with the same index as oriProps, so it must have at least as
                // many entries; ps holds the original rewards and ps1 the final ones, pair by
                // pair.
                for (int i = 0, count = resp.lootRewards.oriProps.Count; i < count; i++)
                {
                    ps.Add(new awards_Prop() { propId = resp.lootRewards.oriProps[i].id, count = resp.lootRewards.oriProps[i].num });
                    ps1.Add(new awards_Prop() { propId = resp.lootRewards.finalProps[i].id, count = resp.lootRewards.finalProps[i].num });
                }
                getAwardsTip_View awardTip = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);
                // The experience line appears only when addExp is positive; otherwise the label is
                // emptied.
                awardTip.lbl_tips.text = resp.addExp > 0 ? "宝箱经验 +" + resp.addExp : string.Empty;
                awardTip.Props = ps;
                awardTip.RealProps.Clear();
                awardTip.RealProps = ps1;
                awardTip.Enter();
            }
            else
            {
                PopupTip.Show(IView.Root, string.Empty, string.Format("错误:{0}", np.result), np.msg, "确定", null, null);
            }
        }

        /// <summary>
        /// Skipped while the head is hidden. Holding prop 8003 shows the enabled chest with key and
        /// particle. Without the prop, the stored "dayChest" value 0 shows the enabled chest
        /// without a key, and 2 checks whether a new day has started. Other values leave the button
        /// unchanged.
        /// </summary>
        void RefreshDayChest(List<PropInv> props)
        {
            if (!icon_head.gameObject.activeSelf)
            {
                return;
            }
            if (QSingleton<PropManager>.Instance.PropsDic.ContainsKey(8003) && QSingleton<PropManager>.Instance.PropsDic[8003].Propnum > 0)
            {
                dayChest.isEnabled = true;
                chestKey.gameObject.SetActive(true);
                chestParticle.Play();
                dayChest.normalSprite = "dayChest/4";
            }
            else
            {
                if (PlayerPrefsManager.getVal("dayChest", 0) == 0)
                {
                    dayChest.isEnabled = true;
                    chestKey.gameObject.SetActive(false);
                    chestParticle.Stop();
                    dayChest.normalSprite = "dayChest/4";
                }
                else if (PlayerPrefsManager.getVal("dayChest", 0) == 2)
                {
                    DateTime now = GameUtil.GetNowDateTime();
                    // A missing "dayChestTime" defaults to 1970-01-01 as a UTC file time, so a
                    // never-stored time counts as an earlier day.
                    DateTime last = DateTime.FromFileTimeUtc(long.Parse(PlayerPrefsManager.getVal("dayChestTime", new DateTime(1970, 1, 1).ToFileTimeUtc().ToString())));
                    // Both times are cut back to midnight so only calendar days are compared.
                    // Example: last at 23:50 on day D and now at 00:10 on day D+1 differ by one
                    // day, so the flag resets to 0 and sprite "dayChest/4" shows. A time on the
                    // same day keeps "dayChest/5".
                    now -= now.TimeOfDay;
                    last -= last.TimeOfDay;
                    if ((now - last).Days > 0)
                    {
                        PlayerPrefsManager.setVal("dayChest", 0);
                        dayChest.normalSprite = "dayChest/4";
                    }
                    else
                    {
                        dayChest.normalSprite = "dayChest/5";
                    }
                    chestKey.gameObject.SetActive(false);
                    chestParticle.Stop();
                }
            }
        }

        /// <summary>
        /// InitTween must run first so the tweens have their endpoints. The ads button starts
        /// visible but disabled until AdsRefresh sets the state reported by AdsViewCtrl.
        /// </summary>
        public void Show()
        {
            InitTween();
            // The Content position is captured only on the first Show, so later calls slide back
            // to that same spot.
            if (tp_tilteLocalPosition == null)
            {
                tp_tilteLocalPosition = tp_title.gameObject.transform.localPosition;
            }
            tp_title.to = (Vector3)tp_tilteLocalPosition;
            tp_title.PlayForward();
            tp_left.transform.gameObject.SetActive(isShowLeft);
            manualRefesh = true;
            if (QSingleton<FiveDayManager>.Instance.curDay >= 5)
            {
                fiveDayEnter.SetActive(false);
            }
            else
            {
                fiveDayEnter.SetActive(true);
            }
            adsButton.SetActive(true);
            AdsState(false);
            AdsViewCtrl.Instance.InitAdsData();
        }

        public void Out()
        {
            InitTween();
            tp_title.PlayReverse();
        }

        public void showHead()
        {
            InitTween();
            // Clearing first keeps repeated showHead calls from stacking completion handlers.
            tp_head.onFinished.Clear();
            tp_head.onFinished.Add(new EventDelegate(() =>
            {
                lbl_name.enabled = true;
            }));
            tp_head.PlayForward();
            // With setPosition already cleared by InitTween, the next FixedUpdate replays the head
            // tween toward its captured position.
            index = 1;
            reSet = true;
            // Chest replies are handled only while the head is shown; hideHead removes this
            // listener.
            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_openDayChest, OpenChestResp);
            RefreshDayChest(null);
        }

        public void onClickShare()
        {
            ViewManager.JumpTo(ShareHandler.PrefabName, ViewType.levitate);
        }

        public void onClickMission()
        {
            MissionView.tagId = Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY;
            ViewManager.JumpTo(MissionView.PrefabName, ViewType.levitate);
        }

        public void onClickWeekly()
        {
            ViewManager.JumpTo(WeeklySignedView.PrefabName, ViewType.levitate);
        }

        public void onClickRule()
        {
            ViewManager.JumpTo(RuleHandler.PrefabName, ViewType.levitate);
        }

        public void onClickRenew()
        {
            ViewManager.JumpTo(RenewHandler.PrefabName, ViewType.levitate);
        }

        public void onClickFiveDay()
        {
            ViewManager.JumpTo(FiveDayView.PrefabName, ViewType.levitate);
        }

        public void OnClickAds()
        {
            UmengHelper.AdsEvent("AdsMain");
            AdsView.Instance.enterName = "AdsDetailView";
            ViewManager.JumpTo(AdsView.PrefabName, ViewType.levitate);
        }

        //侧边菜单出来
        public void LeftMenusShow()
        {
            isShowLeft = true;
            RegisterLeftMenusBDC();
            transMenu.gameObject.SetActive(true);
            DealRedPointBDC();
            NotificationCenter.GetInstance().AddEventListener(MissionEvent.missonEvent_RedPoint_Total.ToString(), RedMission);
            NotificationCenter.GetInstance().AddEventListener("WEEKLY_SIGNED_RED", RedWeeklySigned);

            if (PlayerPrefsManager.getVal("shareRedPoint", 0) == 1)
            {
                transform.Find("Content/Left/Menu/menu_share").GetComponent<IMenu>().ShowRedPoint();
            }
            InitTween();
            tp_left.PlayForward();
        }

        /// <summary>
        /// Undoes everything LeftMenusShow registered before sliding the panel out.
        /// </summary>
        public void LeftMenusOut()
        {
            isShowLeft = false;
            RemoveLeftMenusBDC();
            NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missonEvent_RedPoint_Total.ToString(), RedMission);
            NotificationCenter.GetInstance().RemoveEventListener("WEEKLY_SIGNED_RED", RedWeeklySigned);
            InitTween();
            tp_left.PlayReverse();
            transMenu.gameObject.SetActive(false);


        }

        //处理红点
        void DealRedPointBDC()
        {
            RenewChanged_BDC(null);
            RedMission(null);
            RedShare(null);
            RedWeeklySigned(null);
        }

        //注册通知
        void RegisterLeftMenusBDC()
        {
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);
        }

        void RemoveLeftMenusBDC()
        {
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);
        }

        //任务红点通知
        void RedMission(Notification obj)
        {
            Debuger.Log("MissionMgr.Instance.redPoint  = " + QSingleton<MissionMgr>.Instance.RedPoint);
            if (QSingleton<MissionMgr>.Instance.RedPoint)
            {
                LeftMenus["menu_achive"].ShowRedPoint();
            }
            else
            {
                LeftMenus["menu_achive"].HideRedPoint();
            }

        }

        void RedShare(Notification obj)
        {
            if (ShareMsg.Instance.isRedPoint)
            {
                LeftMenus["menu_share"].ShowRedPoint();
            }
            else
            {
                LeftMenus["menu_share"].HideRedPoint();
            }
        }

        void RedWeeklySigned(Notification obj)
        {
            if (QSingleton<WeeklySignedManager>.Instance.RedPoint)
            {
                LeftMenus["menu_weekly"].ShowRedPoint();
            }
            else
            {
                LeftMenus["menu_weekly"].HideRedPoint();
            }
        }


        /// <summary>
        /// Jumps to the renew view only when the renew data is new, non-empty and BSendShowRenew is
        /// set, and only if that view is not already current. Clearing the flag afterwards limits
        /// the jump to one per time the flag is set, while the red point always follows the renew
        /// count.
        /// </summary>
        void RenewChanged_BDC(object notify)
        {

            ShopMgr.Renews rp = ShopMgr.Instance.renews;
            Debug.Log("RenewChanged_BDC~~~~~~~~~~~~~~~~~~~" + rp.renews.Count);
            if (rp.isNew && rp.renews.Count > 0 && ShopMgr.Instance.BSendShowRenew)
            {
                if (!ViewManager.GetCurView().name.Equals(RenewHandler.PrefabName))
                {
                    ViewManager.JumpTo(RenewHandler.PrefabName, ViewType.levitate);
                }
            }
            ShopMgr.Instance.BSendShowRenew = false;
            if (rp.renews.Count > 0)
            {
                LeftMenus["menu_renew"].ShowRedPoint();
            }
            else
            {
                LeftMenus["menu_renew"].HideRedPoint();
            }
        }

        /// <summary>
        /// Rebuilds the map from the current children; Dictionary.Add throws ArgumentException if
        /// two children share a name.
        /// </summary>
        void CacheLeftMenu()
        {
            if (LeftMenus == null)
                LeftMenus = new Dictionary<string, IMenu>();
            LeftMenus.Clear();
            transMenu = transform.Find("Content/Left/Menu");
            for (int i = 0, count = transMenu.childCount; i < count; i++)
            {
                Transform t = transMenu.GetChild(i);
                LeftMenus.Add(t.name, t.GetComponent<IMenu>());
            }
        }

        public void hideHead()
        {
            InitTween();
            // Removing the chest listener here pairs with its registration in showHead.
            tp_head.PlayReverse();
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_openDayChest, OpenChestResp);

        }

        public void showFortune()
        {
            InitTween();
            // Targets the captured position so an earlier FortuneToRight move is undone.
            tp_fortune.to = tp_fortunePosition;
            tp_fortune.PlayForward();
            index = 2;
            reSet = true;
        }

        public void hideFortune()
        {
            InitTween();
            tp_fortune.PlayReverse();
        }

        public void showBackBtn()
        {
            InitTween();
            // The back button shows only when there is a view to go back to; at depth 0 it is slid
            // out instead.
            if (ViewManager.GetViewDepth() > 0)
            {
                tp_back.PlayForward();
                index = 3;
                reSet = true;
            }
            else
            {
                hideBackBtn();
            }

        }

        /// <summary>
        /// Only sets index. The move to x 634 happens the next time FixedUpdate runs reSetPosition,
        /// which needs reSet to be true and index not to have been changed first by another show
        /// call.
        /// </summary>
        public void FortuneToRight()
        {
            index = 4;
        }

        public void hideBackBtn()
        {
            InitTween();
            tp_back.PlayReverse();
        }

        void InitTween()
        {
            if (!tweenInited)
            {
                // Pins from.x and to.x of the fortune and head tweens to their current x, so these
                // tweens only move along y and z.
                tp_fortune.from.x = tp_fortune.to.x = tp_fortune.transform.localPosition.x;
                tp_head.from.x = tp_head.to.x = tp_head.transform.localPosition.x;

                // Shifts the start point by the same amount the end point moves. Example: to
                // (0,0), from (-100,0) and a current position of (20,0) give from (-80,0) and to
                // (20,0), which keeps the designed offset of -100 relative to the actual layout.
                tp_back.from = tp_back.transform.localPosition - tp_back.to + tp_back.from;
                tp_back.to = tp_back.transform.localPosition;

                tp_left.from = tp_left.transform.localPosition - tp_left.to + tp_left.from;
                tp_left.to = tp_left.transform.localPosition;
                tweenInited = true;
            }
            // Captured once, after the one-time adjustment, and used later by reSetPosition,
            // showFortune and the x 634 move.
            if (setPosition)
            {

                tp_backPosition = tp_back.gameObject.transform.localPosition;
                tp_headPosition = tp_head.gameObject.transform.localPosition;
                tp_fortunePosition = tp_fortune.gameObject.transform.localPosition;
                tp_leftPosition = tp_left.gameObject.transform.localPosition;
                setPosition = false;
            }

        }

        /// <summary>
        /// Each refresh method does nothing while NetworkGameData.Users is null.
        /// </summary>
        public void refreshUserData()
        {
            refreshHeadIcon();
            refreshUserName();
            refreshDimon();
            refreshGold();
        }

        public void refreshHeadIcon()
        {
            if (NetworkGameData.Users != null)
            {
                icon_head.normalSprite = SkyTools.getPropIcon(NetworkGameData.Users.headId);
            }
        }

        public void refreshUserName()
        {
            if (NetworkGameData.Users != null)
            {
                lbl_name.text = NetworkGameData.Users.nickName;
                // The rank lookup turns experience into a dictionary whose "image" and "lv"
                // entries are used as sprite names; an entry that is not a string gives a null
                // sprite name.
                Dictionary<string, object> rank = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
                icon_level.spriteName = rank["image"] as string;
                icon_lv.spriteName = rank["lv"] as string;
                // Shows the current month number followed by the month character.
                lbl_time.text = GameUtil.GetNowDateTime().Month + "月";
            }
        }

        public void refreshDimon()
        {
            if (NetworkGameData.Users != null)
            {
                lbl_Dimon.text = NetworkGameData.Users.diamond.ToString();
            }
        }

        public void refreshGold()
        {
            if (NetworkGameData.Users != null)
            {
                lbl_Gold.text = NetworkGameData.Users.gold.ToString();
            }
        }
    }
}
