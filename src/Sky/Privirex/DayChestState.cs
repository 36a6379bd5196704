using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 宝箱状态
    /// </summary>
    public enum DayChestState
    {
        /// <summary>
        /// Values are implicit 0, 1 and 2, so an unset state reads as LOCK.
        /// </summary>
        LOCK = 0,//未开启
        OPEN,//开启未领取
        BEENGET,//已领取
    }
}
