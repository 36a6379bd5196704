/*
 * Shows the player's ranked season screen: wins, win rate, tier badges, tier rewards and the days
 * left in the current month's season. Show sends a GetMyMatchSeasonInfoReq, and a successful reply
 * assigns Info, whose setter redraws the screen through RefreshDate and RefreshSubSection. Win
 * counts come from Info, while the tier and its rewards come from the logged-in user's exp. The
 * callback methods open the season rule, reward and data views.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    public class RankInfoHandler : IView
    {
        [SerializeField]
        long exp = 0;
        [SerializeField]
        PlayerMatchInfo info = null;
        /// <summary>
        /// Setting Info redraws the screen at once, so it has to happen after Awake has found the
        /// labels.
        /// </summary>
        public PlayerMatchInfo Info {
            get { return info; }
            set {
                info = value;
                RefreshDate();
            }
        }
        
        public static readonly string PrefabName = "RankInfo";
        static  RankInfoHandler instance;
        public static RankInfoHandler Instance {
            get {
                if (instance == null)
                    instance = InitInstance<RankInfoHandler>(PrefabName);
                return instance;
            }
        }
        #region ui component
        private UILabel               lbl_time_tip;
        private UILabel               lbl_time;
        private UILabel               lbl_leftTitle;    //左侧标题
        private UILabel               lbl_wins;         //胜场
        private UILabel               lbl_winrate;      //胜率
        private UILabel               lbl_level;        //当前等级信息展示
        private UILabel               lbl_score;        //分数占比展示
        private UISprite              icon_reward1;     //金币icon
        private UILabel               lbl_reward1;      //金币展示
        private UISprite              icon_reward2;     //草icon
        private UILabel               lbl_reward2;      //草展示
        private Transform             scoreGrid;        //包含所有等级勋章的父节点
        #endregion
        /// <summary>
        /// Badge slot that shows the current tier; the slots after it show the following tiers.
        /// </summary>
        private int                   selectIndex       = 2;
        /// <summary>
        /// Sprite names in tier order; the current tier's position in this array decides which
        /// sprites go on the badges.
        /// </summary>
        private string[]              subsecName        = new string[6] { 
            "tbl_rank_info_img_bronze",    "tbl_rank_info_img_silver"  ,
            "tbl_rank_info_img_gold"  ,    "tbl_rank_info_img_platnum" ,
            "tbl_rank_info_img_diamond",   "tbl_rank_info_img_challenger" 
        };
        private List<UISprite>        icon_subsection;


        protected override void Awake()
        {
            base.Awake();
            lbl_time_tip = transform.Find("content/lbl_time").GetComponent<UILabel>();
            lbl_time = transform.Find("content/lbl_time/lbl_time").GetComponent<UILabel>();
            lbl_leftTitle= transform.Find("content/left/title").GetComponent<UILabel>();
            lbl_wins     = transform.Find("content/left/wins/lbl_val").GetComponent<UILabel>();
            lbl_winrate  = transform.Find("content/left/winrate/lbl_val").GetComponent<UILabel>();

            lbl_level    = transform.Find("content/podium/lbl_level").GetComponent<UILabel>();
            lbl_score    = transform.Find("content/podium/lbl_score").GetComponent<UILabel>();

            icon_reward1 = transform.Find("content/right/reward_gold/icon").GetComponent<UISprite>();
            lbl_reward1  = transform.Find("content/right/reward_gold/lbl_val").GetComponent<UILabel>();

            icon_reward2 = transform.Find("content/right/reward_grass/icon").GetComponent<UISprite>();
            lbl_reward2  = transform.Find("content/right/reward_grass/lbl_val").GetComponent<UILabel>();

            scoreGrid    = transform.Find("content/Grid");
        }
        private void MatchSeasonInfoReq()
        {
            GetMyMatchSeasonInfoReq req = new GetMyMatchSeasonInfoReq();
            NetWorkManager.GetInstance().SendMessage<GetMyMatchSeasonInfoReq>(req, MatchSeasonInfoResp);
        }
        private bool MatchSeasonInfoResp(object obj)
        {
            NotifyProtocol notify = obj as NotifyProtocol;
            // A non-200 result shows the server message and leaves the old data on screen; either
            // way the method returns true.
            if (notify.result == 200)
            {
                GetMyMatchSeasonInfoResp resp = notify.getMyMatchSeasonInfoResp;
                Info = resp.myMatchInfo;
            }
            else
            {
                PopupTips(string.Empty, notify.msg);
            }
            return true;
        }
        public override void Enter()
        {
            base.Enter();
            Show();
        }
        public override void Exit()
        {
            base.Exit();
            Out();
        }
        public override void Show()
        {
            base.Show();
            MatchSeasonInfoReq();
        }
        public override void Out()
        {
            base.Out();
        }

        public void RefreshDate()
        {
            // Without user data there is no exp, so nothing is drawn.
            if (NetworkGameData.Users == null) return;

            PlayerInfo mng = NetworkGameData.Users;
            exp = mng.exp;
            lbl_wins.text       = Info.matchWinFightCount.ToString();
            // Formatted as a percentage with two decimals: 3 wins in 8 fights gives 37.50%, and
            // zero fights shows 0.00% instead of dividing by zero.
            lbl_winrate.text    = string.Format("{0:0.00%}", Info.matchFightCount == 0? 0f : ((float)Info.matchWinFightCount) / ((float)Info.matchFightCount));
            RefreshSubSection();

            lbl_time_tip.text   = GameUtil.GetNowDateTime().Month + "月赛季距离结束还有";
            // The count of days left excludes today: on day 12 of a 30-day month it shows 18.
            lbl_time.text       = (DateTime.DaysInMonth(GameUtil.GetNowDateTime().Year, GameUtil.GetNowDateTime().Month) - GameUtil.GetNowDateTime().Day).ToString();
            lbl_leftTitle.text  = GameUtil.GetNowDateTime().Month + "月赛季数据";
        }
        /// <summary> 刷新当前段位信息 /// </summary>
        public void RefreshSubSection()
        {
            if (icon_subsection == null) CatcheSubSectionObj();
            Dictionary<string, object> rankInfo = SkyTools.GetRankInfo(exp);
            lbl_level.text = "等级:" + (rankInfo["lv"] as string);

            int idx = Array.FindIndex(subsecName, (string c) => { return c.Equals(rankInfo["image"] as string); });
            // An image name not found in subsecName falls back to the first tier.
            idx = idx < 0? 0: idx;
            List<object> rankList = PlayRankHelper.Instance.GetRankList();
            // The cast makes this a reference comparison, so it only matches when GetRankInfo
            // returns the same dictionary object that is stored in the rank list.
            int rnkIdx = rankList.FindIndex(c => { return c == (object)rankInfo; });
            // If the tier is found and is not the last entry, the label shows exp over that
            // entry's score; the last entry or no match shows exp/99999.
            if (rnkIdx >= 0 && rnkIdx < rankList.Count - 1) lbl_score.text = exp + "/" + (rankList[rnkIdx] as Dictionary<string, object>)["score"];
            else lbl_score.text = exp + "/99999";
            
            for (int i = 0, count = icon_subsection.Count; i < count; i++)
            {
                // Tiers are rotated onto slots starting at selectIndex: with 5 icons and the
                // current tier at index 3, slots 2, 3 and 4 get tiers 3, 4 and 5, and slots 0 and
                // 1 wrap around to tiers 0 and 1.
                int local = (selectIndex + i) % count;
                int subscetion = (idx + i) % subsecName.Length;
                icon_subsection[local].spriteName = subsecName[subscetion];
            }

            // The reward amounts are read from the tier's gold and diamond keys.
            icon_reward1.spriteName = SkyTools.getPropIcon(1001);
            lbl_reward1.text        = rankInfo["gold"].ToString();
            icon_reward2.spriteName = SkyTools.getPropIcon(1002);
            lbl_reward2.text        = rankInfo["diamond"].ToString();
        }
        private void CatcheSubSectionObj()
        {
            if(icon_subsection == null) icon_subsection = new List<UISprite>();
            icon_subsection.Clear();
            // Slot order follows the Grid's child order, and each child needs an icon child with a
            // UISprite.
            for (int i = 0, count = scoreGrid.childCount; i < count; i++)
            {
                UISprite component = scoreGrid.GetChild(i).Find("icon").GetComponent<UISprite>();
                icon_subsection.Add(component);
            }
        }
        #region ui callback
        public void onClickExit()
        {
            BackView();
        }
        public void onClickSeasonRule()
        {
            ViewManager.JumpTo(SeasonRuleHandler.PrefabName, ViewType.levitate);
        }
        public void onClickSeasonReward()
        {
            ViewManager.JumpTo(SeasonRewardHandler.PrefabName, ViewType.levitate);
        }
        public void onClickSeasonData()
        {
            ViewManager.JumpTo(SeasonDataHandler.PrefabName, ViewType.levitate);
            // Info is passed on after JumpTo, through the target view's own Info property.
            SeasonDataHandler.Instance.Info = Info;
        }
        #endregion
    }
}
