namespace Sky.Privirex
{
    // 内部事件
    public enum GameEvent
    {
        PLAYFIXEDUPDATA,             // 战斗强制刷新
    }
}
