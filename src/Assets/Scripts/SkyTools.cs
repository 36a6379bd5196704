/*
 * Static helpers that read the prop table and the season rank table, and build a bare PlayerInfo
 * from a user id.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 常用的扩展方法：道具图标、段位信息、玩家信息
    /// </summary>
    public static class SkyTools
    {
        /// <summary>
        /// 道具的小图标（道具表 icon_id），未找到道具返回空字符串
        /// </summary>
        public static string getPropIcon(this int propId)
        {
            // Called as an extension on int, as in propId.getPropIcon(); getPropImg below is a
            // plain static method.
            Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(propId);
            if (propInfo == null)
            {
                return string.Empty;
            }
            // The as cast gives null, not an exception, when the stored icon value is not a
            // string.
            return propInfo[PropHelper.KEY_ICON_ID] as string;
        }

        /// <summary>
        /// 道具的大图（道具表 img_id），未找到道具返回空字符串
        /// </summary>
        public static string getPropImg(int propId)
        {
            Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(propId);
            if (propInfo == null)
            {
                return string.Empty;
            }
            return propInfo[PropHelper.KEY_IMG_ID] as string;
        }

        /// <summary>
        /// 根据积分找到当前段位信息（赛季段位表的一项）
        /// </summary>
        public static Dictionary<string, object> GetRankInfo(long score)
        {
            return PlayRankHelper.Instance.GetRankInfoBuyScore(score);
        }

        /// <summary>
        /// 段位名称：段位表的 name + lv
        /// </summary>
        public static string GetRankName(long score)
        {
            Dictionary<string, object> rankInfo = GetRankInfo(score);
            // Joins name and lv. If either value is not a string, as gives null and the
            // concatenation treats it as empty.
            return (rankInfo[PlayRankHelper.KEY_NAME] as string) + (rankInfo[PlayRankHelper.KEY_LV] as string);
        }

        /// <summary>
        /// 只知道用户编号时先生成一个玩家信息，详细信息之后从好友系统取回
        /// </summary>
        public static PlayerInfo UserIdToPlayerInfo(long userId)
        {
            // Only userId is set; every other PlayerInfo field keeps its default.
            return new PlayerInfo() { userId = userId };
        }
    }
}
