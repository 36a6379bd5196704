/*
 * Loads the season level reward table from JSON once, in the singleton's constructor, and keeps
 * its RECORDS entries sorted by ascending score. Each entry is a string-keyed dictionary. Both
 * score lookups find the first entry whose score exceeds the given one, falling back to the last
 * entry. They return that entry or the one just before it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 配置赛季排名的辅助类
    /// </summary>
    public class PlayRankHelper
    {
        public const string JSON = "tbl_season_level_rewards.Json";

        public const string KEY_ROOT = "RECORDS";
        public const string KEY_NAME = "name";
        public const string KEY_LV = "lv";
        public const string KEY_SCORE = "score";
        public const string KEY_DIAMOND_NUM = "diamond";
        public const string KEY_GOLD_NUM = "gold";
        public const string KEY_IMAGE = "image";

        private List<object> RankList;

        public static readonly PlayRankHelper Instance = new PlayRankHelper();

        private PlayRankHelper()
        {
            CacheRankList();
        }

        private void CacheRankList()
        {
            Dictionary<string, object> map = GameUtil.getJson(JSON) as Dictionary<string, object>;
            // Each score must be a boxed long, or the unboxing casts in the comparer and lookups
            // throw InvalidCastException.
            RankList = map[KEY_ROOT] as List<object>;
            RankList.Sort(delegate (object left, object right)
            {
                Dictionary<string, object> leftdata = left as Dictionary<string, object>;
                Dictionary<string, object> rightdata = right as Dictionary<string, object>;
                int leftscore = (int)(System.Int64)leftdata[KEY_SCORE];
                int rightscore = (int)(System.Int64)rightdata[KEY_SCORE];
                if (leftscore < rightscore)
                {
                    return -1;
                }
                else if (leftscore == rightscore)
                {
                    return 0;
                }

                return 1;


            });
        }

        /// <summary>
        /// 根据积分找到前一个节点
        /// </summary>
        public Dictionary<string, object> GetPreRankInfoByScore(long score)
        {
            int index = RankList.FindIndex(delegate (object c)
            {
                return (long)(c as Dictionary<string, object>)[KEY_SCORE] > score;
            });
            index = index >= 0 ? index : RankList.Count - 1;
            Dictionary<string, object> data = null;
            // With scores 0, 100, 200, a score of 50 returns the 0 entry, while 150 and 250 both
            // return the 100 entry; a score below 0 returns null.
            if (index - 1 >= 0)
            {
                data = RankList[index - 1] as Dictionary<string, object>;
            }
            return data;
        }

        
        /// <summary>
        /// 根据积分找到当前赛季节点的奖励信息
        /// </summary>
        public Dictionary<string, object> GetRankInfoBuyScore(long score)
        {
            int index = RankList.FindIndex(delegate (object c)
            {
                return (long)(c as Dictionary<string, object>)[KEY_SCORE] > score;
            });
            // With scores 0, 100, 200, a score of 50 returns the 100 entry and anything from 100
            // up returns the 200 entry; an empty list throws here.
            index = index >= 0 ? index : RankList.Count - 1;
            Dictionary<string, object> data = RankList[index] as Dictionary<string, object>;
            return data;
        }

        /// <summary>
        /// Returns the cached sorted list itself, so caller edits affect later lookups.
        /// </summary>
        public List<object> GetRankList()
        {
            return RankList;
        }
    }

}
