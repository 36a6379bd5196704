/*
 * Maps the two clothes states of a change-clothes response onto shared server constants.
 */
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 服饰状态（ChangeClothesResp.clothesState）
    /// </summary>
    public enum ClothesState
    {
        PUTON = Consts_Fields.CLOTHES_STATE_DRESS,      // 穿上
        TAKEOFF = Consts_Fields.CLOTHES_STATE_UNLOAD,   // 卸下
    }
}
