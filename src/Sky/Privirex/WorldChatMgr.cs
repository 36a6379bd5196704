namespace Sky.Privirex
{
    /// <summary>
    /// 全部聊天事件
    /// </summary>
    public enum WorldChatMgrEvent
    {
        NewWorldChat, //新的聊天
    }

    /// <summary>
    /// 聊天切换消息
    /// </summary>
    public enum EventWorldChatView
    {
        /// <summary>
        /// Show is 0 and Out is 1, so an unset EventWorldChatView reads as Show.
        /// </summary>
        EventWorldChatViewShow,//显示
        EventWorldChatViewOut,//飞出
    }
}
