/*
 * Shows a season statistics panel that is filled in two independent parts. Show sets the season
 * label and the current rank, with exp progress taken from NetworkGameData.Users.exp. Assigning
 * the Info property fills the match counters, such as fights, wins, losses, win rate, streak,
 * knockouts, seals, grass and prop use. The Info setter writes to labels that Awake looks up, so
 * Info should be set only after the prefab exists through Instance. The rank is located in
 * PlayRankHelper's list by reference, and that result decides whether the next score threshold or
 * a fixed cap is shown.
 */
using System.Collections.Generic;

using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    public class SeasonDataHandler : IView
    {
        /// <summary>
        /// Setting Info refreshes every counter label at once; reading it has no side effect.
        /// </summary>
        public PlayerMatchInfo Info
        {
            get
            {
                return info;
            }
            set
            {
                info = value;
                RefreshDataInfo();
            }
        }
        /// <summary>
        /// Last exp value read in RefreshData, kept in a Unity-serialized field alongside info.
        /// </summary>
        [SerializeField]
        private long exp;
        [SerializeField]
        private PlayerMatchInfo info;

        public static readonly string PrefabName = "SeasonData";
        public static SeasonDataHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<SeasonDataHandler>(PrefabName);
                }

                return instance;
            }
        }
        static private SeasonDataHandler instance = null;

        UILabel lbl_fightCount  ;//     战斗总数
        UILabel lbl_winCount  ;//       胜利局数
        UILabel lbl_loseCount  ;//      失败局数
        UILabel lbl_winRate  ;  //      胜率
        UILabel lbl_streakWin  ;//      连胜场次
        UILabel lbl_KOcount ;   //      击杀   
        UILabel lbl_bKOcount ;   //     被击杀   
        UILabel lbl_EntertSheepCount;// 封印
        UILabel lbl_bEnterSheepCount ;  //被封印

        UILabel lbl_eatGrassCount  ;//  吃草
        UILabel lbl_eatPropCount  ;  // 使用道具
        UILabel lbl_UsePropCount  ;//   吃道具
        UILabel lbl_bUsePropCount ;    // 被使用道具

        UILabel lbl_totalScore ;    //  总经验值
        UILabel lbl_rank;   // 当前段位
        UILabel lbl_level;   // 段位
        UILabel lbl_exp  ;//  段位经验
        
        UILabel timetip;

        protected override void Awake()
        {
            base.Awake();
            lbl_fightCount = transform.Find("content/fieldData/fightCount/lbl_val").GetComponent<UILabel>();
            lbl_winCount = transform.Find("content/fieldData/winCount/lbl_val").GetComponent<UILabel>();
            lbl_loseCount = transform.Find("content/fieldData/loseCount/lbl_val").GetComponent<UILabel>();
            lbl_winRate  = transform.Find("content/fieldData/winRate/lbl_val").GetComponent<UILabel>();
            lbl_streakWin = transform.Find("content/fieldData/streakWin/lbl_val").GetComponent<UILabel>();
            lbl_KOcount = transform.Find("content/fieldData/KOCount/lbl_val").GetComponent<UILabel>();
            lbl_bKOcount = transform.Find("content/fieldData/bKOCount/lbl_val").GetComponent<UILabel>();
            lbl_EntertSheepCount = transform.Find("content/detailData/EnterSheep/lbl_val").GetComponent<UILabel>();
            lbl_bEnterSheepCount = transform.Find("content/detailData/bEnterSheep/lbl_val").GetComponent<UILabel>();

            lbl_eatGrassCount = transform.Find("content/detailData/EatGrass/lbl_val").GetComponent<UILabel>();
            lbl_eatPropCount = transform.Find("content/detailData/EatProp/lbl_val").GetComponent<UILabel>();
            lbl_UsePropCount = transform.Find("content/detailData/UseProp/lbl_val").GetComponent<UILabel>();
            lbl_bUsePropCount  = transform.Find("content/detailData/bUseProp/lbl_val").GetComponent<UILabel>();

            lbl_totalScore = transform.Find("content/detailData/Score/lbl_val").GetComponent<UILabel>();
            lbl_rank = transform.Find("content/info/rank/lbl_val").GetComponent<UILabel>();
            lbl_level = transform.Find("content/info/level/lbl_val").GetComponent<UILabel>();
            lbl_exp = transform.Find("content/info/score/lbl_val").GetComponent<UILabel>();

            timetip = transform.Find("content/lbl_timeTip").GetComponent<UILabel>();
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
            RefreshData();
        }

        private void RefreshData()
        {
            // The season name is built from the current year and month, so the label changes as
            // soon as the month does.
            timetip.text = string.Format("{0}年{1}月赛季", GameUtil.GetNowDateTime().Year, GameUtil.GetNowDateTime().Month);
            exp = NetworkGameData.Users.exp;
            Dictionary<string, object> rankInfo = SkyTools.GetRankInfo(exp);

            lbl_rank.text = rankInfo["name"] as string;
            lbl_level.text = rankInfo["lv"] as string;

            List<object> rankList = PlayRankHelper.Instance.GetRankList();
            // Elements are typed object, so == is reference equality: the index is found only when
            // GetRankInfo returns the very dictionary stored in the rank list, and an equal copy
            // gives -1.
            int rankIndex = rankList.FindIndex((c) => { return c == rankInfo; });
            // Any rank but the last shows exp against its score entry, e.g. exp 350 with score 500
            // gives "350/500". The last rank or a rank that is not found shows the fixed cap
            // instead, as in "350/99999".
            if (rankIndex >= 0 && rankIndex < rankList.Count - 1)
            {
                lbl_exp.text = string.Format("{0}/{1}", exp, rankInfo["score"].ToString());
            }
            else
            {
                lbl_exp.text = string.Format("{0}/{1}", exp, "99999");
            }
        }

        private void RefreshDataInfo()
        {
            lbl_totalScore.text = Info.matchFightScoreCount.ToString();
            lbl_fightCount.text = Info.matchFightCount.ToString();
            lbl_winCount.text = Info.matchWinFightCount.ToString();
            // Losses are derived as fights minus wins, e.g. 10 fights and 7 wins show 3.
            lbl_loseCount.text = string.Format("{0}", (Info.matchFightCount - Info.matchWinFightCount));
            // Zero or negative fight counts show 0.00% instead of dividing by zero. The float cast
            // keeps the division from truncating, so 7 wins of 10 fights gives 0.7, formatted as
            // "70.00%".
            lbl_winRate.text = string.Format("{0:0.00%}", Info.matchFightCount <= 0 ? 0 : (float)Info.matchWinFightCount / Info.matchFightCount);
            lbl_streakWin.text = Info.matchWinStreakCount.ToString();
            lbl_KOcount.text = Info.matchWinKOCount.ToString();
            lbl_bKOcount.text = Info.matchFailKOCount.ToString();
            lbl_EntertSheepCount.text = Info.matchEnterSheepCount.ToString();
            lbl_bEnterSheepCount.text = Info.matchRevEnterSheepCount.ToString();
            lbl_eatGrassCount.text = Info.matchEatGrassCount.ToString();
            lbl_eatPropCount.text = Info.matchEatPropCount.ToString();
            lbl_UsePropCount.text = Info.matchUsePropCount.ToString();
            lbl_bUsePropCount.text = Info.matchRevUsePropCount.ToString();
        }

        public void onClickBtn_Exit()
        {
            // Leaves through the base view's back navigation rather than through Exit.
            BackView();
        }
    }
}
