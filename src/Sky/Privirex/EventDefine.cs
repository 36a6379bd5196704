/*
 * Two internal game event codes, numbered 0 and 1 in declaration order.
 */
namespace Sky.Privirex
{
    // 内部事件
    public enum GameEvent
    {
        PLAYFIXEDUPDATA,             // 战斗强制刷新
        CD_STATE_CHANGE,             // 出羊CD状态改变
    }
}
