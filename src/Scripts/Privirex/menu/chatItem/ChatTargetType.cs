/*
 * Names the server's short-message chat target, used for quick phrases in battle.
 */
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 聊天对象(ChatInfo.target / SendChatMsgReq.target)
    /// </summary>
    public enum ChatTargetType
    {
        TO_BATTLE_TEAM = Consts_Fields.CHAT_TARGET_SHORT_MSG,// 战斗中的快捷语
    }
}
