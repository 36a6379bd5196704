/*
 * Drives a tabbed user-profile panel. A lazily created singleton view shows the player's profile
 * fields and rank strip, plus two list tabs built from the shared BattleReportMgr report list.
 * Refresh switches the visible tab and sets the manager's Type. RefreshVideo and RefreshReport
 * only rebuild their grid when that Type matches, so a tab must be selected before its list
 * refresh does anything. Awake caches widgets by hierarchy path and subscribes to two
 * notifications, both handled by the private RefreshDate overload, which dispatches on the current
 * tab.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UniEventDispatcher;
using QFramework;

namespace Sky.Privirex {
    public class UserInfoViewHandler : IView {
        /// <summary>
        /// Static, so the last selected tab outlives the instance; Show passes it to Refresh to
        /// reopen that tab.
        /// </summary>
        public static Userinfo_type tagId = Userinfo_type.userInfo_info;

        public Userinfo_type type;

        /// <summary>
        /// Template cloned into the list grids for each report entry; RefreshVideo and
        /// RefreshReport dereference it, so it must be assigned before they run.
        /// </summary>
        public BattleReport_Item item = null;

        public static readonly string PrefabName = "UserInfo";

        private static UserInfoViewHandler instance;
        public static UserInfoViewHandler Instance {
            get {
                if (instance == null) {
                    // Created on first access through InitInstance with PrefabName, then reused by
                    // later calls.
                    instance = InitInstance<UserInfoViewHandler>(PrefabName);
                }

                return instance;
            }
        }

        /// <summary>
        /// Both root and tabs are indexed by the integer value of Userinfo_type, and Refresh walks
        /// every enum name, so each array needs one element per enum member, in enum order.
        /// </summary>
        public GameObject[] root;

        public GameObject[] tabs;

        /// <summary>
        /// Shown only as the denominator of the videoNums text; RefreshVideo lists every saved
        /// video without checking it.
        /// </summary>
        private const int videoNumMax = 5;
        public int VideoNumMax {
            get { return videoNumMax; }
        }
        public UILabel videoNums;

        private UIButton icon_head = null;
        private UILabel lbl_nickname = null;
        private UILabel lbl_id = null;
        private UILabel lbl_follow = null;
        private UILabel lbl_fans = null;
        private UILabel lbl_wins = null;
        private UILabel lbl_winrate = null;
        private UILabel lbl_secScore = null;

        private UILabel lbl_subsection = null;
        private Transform scoreGrid;
        /// <summary>
        /// Slot in icon_subsection that receives the player's own rank sprite; RefreshSubSection
        /// rotates the other tiers around this slot.
        /// </summary>
        private int selectIndex = 2;//选中段位的Index
        /// <summary>
        /// Order defines tier order for the rotation in RefreshSubSection, and entries are matched
        /// against the rank's "image" value.
        /// </summary>
        private string[] subsecName = new string[] { "tbl_rank_info_img_bronze", "tbl_rank_info_img_silver", "tbl_rank_info_img_gold", "tbl_rank_info_img_platnum", "tbl_rank_info_img_diamond", "tbl_rank_info_img_challenger" };
        private List<UISprite> icon_subsection;

        private void Refresh(Userinfo_type type) {
            tagId = type;

            // Compares (int)type with the loop index, so it relies on the enum values running 0 to
            // count-1; only the matching tab shows "Select" and only its page stays active.
            for (int i = 0; i < Enum.GetNames(typeof(Userinfo_type)).Length; i++) {
                if ((int)type == i) {
                    tabs[i].transform.Find("unSelect").gameObject.SetActive(false);
                    tabs[i].transform.Find("Select").gameObject.SetActive(true);
                    root[i].SetActive(true);
                } else {
                    tabs[i].transform.Find("unSelect").gameObject.SetActive(true);
                    tabs[i].transform.Find("Select").gameObject.SetActive(false);
                    root[i].SetActive(false);
                }
            }

            this.type = type;


            // List tabs only set the manager's Type and toggle the empty "Label" by the full list
            // count here; the grids themselves are rebuilt by RefreshVideo or RefreshReport.
            if (type == Userinfo_type.userInfo_video) {

                if (videoNums != null) {
                    videoNums.text = "0" + "/" + VideoNumMax;
                }

                QSingleton<BattleReportMgr>.Instance.Type = BattleReportType.BattleReportType_Video;
                GameObject temp = root[(int)type].transform.Find("Label").gameObject;
                if (QSingleton<BattleReportMgr>.Instance.BattleReportList.Count > 0) {
                    temp.SetActive(false);
                } else {
                    temp.SetActive(true);
                }
            } else if (type == Userinfo_type.userInfo_report) {
                QSingleton<BattleReportMgr>.Instance.Type = BattleReportType.BattleReportType_Normal;
                GameObject goReport = root[(int)type].transform.Find("Label").gameObject;
                if (QSingleton<BattleReportMgr>.Instance.BattleReportList.Count > 0) {
                    goReport.SetActive(false);
                } else {
                    goReport.SetActive(true);
                }
            }
        }

        public void RefreshVideo() {
            // Does nothing unless Refresh last put the manager in video mode.
            if (QSingleton<BattleReportMgr>.Instance.Type == BattleReportType.BattleReportType_Video) {
                int videoNumCount = 0;

                UIGrid grid = root[(int)type].transform.Find("Scroll View/Grid").GetComponent<UIGrid>();

                // Old clones are removed first so repeated refreshes do not stack duplicate
                // entries.
                NGUITools.DestroyChildren(grid.transform);

                for (int i = 0; i < QSingleton<BattleReportMgr>.Instance.BattleReportList.Count; i++) {
                    // Only entries flagged saveVideo are listed; for example, 3 saved out of 7
                    // reports gives three rows, text "3/5" and a hidden empty label.
                    if (QSingleton<BattleReportMgr>.Instance.BattleReportList[i].saveVideo == true) {
                        videoNumCount++;
                        GameObject temp = NGUITools.AddChild(grid.gameObject, item.gameObject);
                        temp.GetComponent<BattleReport_Item>().Data = QSingleton<BattleReportMgr>.Instance.BattleReportList[i];
                    }
                }
                if (videoNums != null) {
                    videoNums.text = videoNumCount + "/" + VideoNumMax;
                }

                // Lays out the children just added.
                grid.Reposition();

                GameObject temp2 = root[(int)type].transform.Find("Label").gameObject;
                if (videoNumCount > 0) {
                    temp2.SetActive(false);
                } else {
                    temp2.SetActive(true);
                }

                return;
            }
        }

        public void RefreshReport() {
            // Same mode guard as RefreshVideo, but every entry in the list gets a row.
            if (QSingleton<BattleReportMgr>.Instance.Type == BattleReportType.BattleReportType_Normal) {
                UIGrid grid = root[(int)type].transform.Find("Scroll View/Grid").GetComponent<UIGrid>();

                NGUITools.DestroyChildren(grid.transform);

                for (int i = 0; i < QSingleton<BattleReportMgr>.Instance.BattleReportList.Count; i++) {
                    GameObject temp = NGUITools.AddChild(grid.gameObject, item.gameObject);
                    temp.GetComponent<BattleReport_Item>().Data = QSingleton<BattleReportMgr>.Instance.BattleReportList[i];
                }

                grid.Reposition();

                GameObject rool = root[(int)type].transform.Find("Label").gameObject;
                if (QSingleton<BattleReportMgr>.Instance.BattleReportList.Count > 0) {
                    rool.SetActive(false);
                } else {
                    rool.SetActive(true);
                }
            }
        }

        protected override void Awake() {
            Debuger.Log("UserInfoViewHandler Awake = "+icon_head);
            base.Awake();
            // Each path must match the prefab hierarchy: Transform.Find returns null for a missing
            // path and the GetComponent call then throws.
            icon_head = transform.Find("content/Container/head").GetComponent<UIButton>();
            Debuger.Log("icon_head = " + icon_head);
            lbl_nickname = transform.Find("content/Container/nick/lbl_name").GetComponent<UILabel>();
            lbl_id = transform.Find("content/Container/lbl_id/value").GetComponent<UILabel>();
            lbl_follow = transform.Find("content/Container/property/follows/value").GetComponent<UILabel>();
            lbl_wins = transform.Find("content/Container/property/wins/value").GetComponent<UILabel>();
            lbl_fans = transform.Find("content/Container/property/fans/value").GetComponent<UILabel>();
            lbl_winrate = transform.Find("content/Container/property/winrate/value").GetComponent<UILabel>();
            lbl_subsection = transform.Find("content/Container/bottom/podium/lbl_level").GetComponent<UILabel>();
            lbl_secScore = transform.Find("content/Container/bottom/podium/lbl_score").GetComponent<UILabel>();
            scoreGrid = transform.Find("content/Container/bottom/Grid");
            // Needs scoreGrid, so it must stay after the line that finds it.
            CatcheSubSectionObj();
            // OnDestroy removes these same two listeners with the same handler.
            RegisterBDC();
        }

        protected override void OnDestroy() {
            base.OnDestroy();

            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", RefreshDate);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(RefreshBattleReport_TYPE.BattleReport_Refresh.ToString(), RefreshDate);
        }
        /// <summary>
        /// Reloads profile fields on every activation; RefreshDate returns early while user data is
        /// absent.
        /// </summary>
        private void OnEnable() {
            RefreshDate();
        }
        private void RegisterBDC() {
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", RefreshDate);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(RefreshBattleReport_TYPE.BattleReport_Refresh.ToString(), RefreshDate);
        }

        /// <summary>
        /// Loads profile data before Show re-selects the remembered tab.
        /// </summary>
        public override void Enter() {
            RefreshDate();
            Show();
        }

        public override void Exit() {
            base.Exit();
            Out();
        }

        public override void Show() {
            base.Show();

            Refresh(tagId);
        }

        public override void Out() {
            base.Out();
        }

        public void onClickTabs(GameObject temp) {
            // The clicked tab's tag must equal an enum member name, or Enum.Parse throws.
            Refresh((Userinfo_type)Enum.Parse(typeof(Userinfo_type), temp.tag));
        }

        public void onClickExit() {
            BackView();
        }

        public void onClickChangeNickname() {
            ChangeNameViewHandler.Instance.isShowAds = true;
            ViewManager.JumpTo(ChangeNameViewHandler.PrefabName, ViewType.levitate);
            UmengHelper.ChangeNameEnter();
        }

        public void onClickChangeHead() {
            ViewManager.JumpTo(ShopHeadIconView.PrefabName, ViewType.hideTitle);
        }

        public void onClickSeasonRule() {
            ViewManager.JumpTo(SeasonRuleHandler.PrefabName, ViewType.levitate);
        }
        public void onClickSeasonReward() {
            ViewManager.JumpTo(SeasonRewardHandler.PrefabName, ViewType.levitate);
        }

        /// <summary>
        /// Handler for both notifications: the info tab reloads profile fields, and the list tabs
        /// rebuild their grid.
        /// </summary>
        private void RefreshDate(UniEventDispatcher.Notification notific) {
            switch (type) {
                case Userinfo_type.userInfo_info:
                    RefreshDate();
                    break;
                case Userinfo_type.userInfo_video:
                    RefreshVideo();
                    break;
                case Userinfo_type.userInfo_report:
                    RefreshReport();
                    break;
                default:
                    break;
            }
        }

        public void RefreshDate() {
            // Users is null until player data exists, and in that case no widget is touched.
            if (NetworkGameData.Users == null) {
                return;
            }
            com.melretra.yangyang.protobuf.PlayerInfo Useritem = NetworkGameData.Users;
            Debuger.Log("icon_head = " + icon_head);
            Debuger.Log("icon_head = " + SkyTools.getPropImg(Useritem.headId));
            icon_head.normalSprite = SkyTools.getPropImg(Useritem.headId);
            lbl_nickname.text = Useritem.nickName;
            lbl_id.text = Useritem.userId.ToString();
            lbl_follow.text = Useritem.followNum.ToString();
            lbl_wins.text = Useritem.winCount.ToString();
            lbl_fans.text = Useritem.fansNum.ToString();
            // For example, 30 wins in 40 fights gives 0.75, shown as "75.00%"; zero fights shows
            // "0.00%" instead of dividing by zero.
            lbl_winrate.text = string.Format("{0:0.00%}", Useritem.fightCount == 0 ? 0f : (float)Useritem.winCount / (float)Useritem.fightCount);

            //段位信息
            RefreshSubSection();
        }

        public void RefreshSubSection() {
            // The returned dictionary supplies the "name", "lv" and "image" keys read below.
            var rankInfo = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
            //名称与段位
            if (icon_subsection == null) {
                // Caches the icons here if they were not cached yet.
                CatcheSubSectionObj();
            }
            lbl_subsection.text = rankInfo["name"] as string + rankInfo["lv"];
            // An image name not found in subsecName falls back to index 0.
            int subIndex = Array.FindIndex(subsecName, c => c.Equals(rankInfo["image"] as string));
            subIndex = subIndex < 0 ? 0 : subIndex;
            var rankList = PlayRankHelper.Instance.GetRankList();
            // Matches with ==, which here compares references, so it succeeds only if GetRankInfo
            // returned an object from this same list.
            int indexInRankList = rankList.FindIndex(c => c == rankInfo);
            // Shows exp against the next tier's "score"; the last tier or an unmatched rank shows
            // the fixed top-tier text instead.
            if (indexInRankList >= 0 && indexInRankList < rankList.Count - 1) {
                lbl_secScore.text = NetworkGameData.Users.exp + "/" + (rankList[indexInRankList + 1] as Dictionary<string, object>)["score"];
            }
            else {
                lbl_secScore.text = "最强王者";
            }
            // Rotates tiers into the slots. With n = 6, selectIndex = 2 and subIndex = 3, slot 2
            // gets platnum, slot 3 diamond, slot 4 challenger, slot 5 bronze, slot 0 silver and
            // slot 1 gold. The grid must not have more than six children.
            for (int i = 0, n = icon_subsection.Count; i < n; i++) {
                int selectIndexInSprite = (selectIndex + i) % n;
                int showIndexInSprite = (subIndex + i) % n;
                icon_subsection[selectIndexInSprite].spriteName = subsecName[showIndexInSprite];
            }
        }

        private void CatcheSubSectionObj() {
            if (icon_subsection == null) {
                icon_subsection = new List<UISprite>();
            }
            // Cleared so that re-caching does not duplicate sprites.
            icon_subsection.Clear();
            int childCount = scoreGrid.childCount;
            for (int i = 0; i < childCount; i++) {
                // Every grid child needs an "icon" child carrying a UISprite.
                UISprite temp = scoreGrid.GetChild(i).Find("icon").GetComponent<UISprite>();
                icon_subsection.Add(temp);
            }
        }

        private void AdjustSortWidth() {
            float ratio = Camera.main.aspect;
            float windowWidth = 1080 * ratio;
            // For example, aspect 16/9 gives a window width of 1920, and 600/2880 × 1920 − 100
            // gives a cell width of 300.
            float cellWidth = 600f / 2880 * windowWidth - 100;
            UIGrid grid = scoreGrid.GetComponent<UIGrid>();
            grid.cellWidth = cellWidth;
            grid.Reposition();
        }
    }
}
