/*
 * Names protocol numbers from ProtocolConsts_Fields; MsgHandlerType.SendChatMsgBDC and
 * WSMessageType.WS_PUSH_REQUEST_OPP_SEND_CHATMSG share one value, so casting that number to either
 * enum gives a named member.
 */
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    /// <summary>
    /// 推送(BDC)协议号
    /// </summary>
    public static class MSG_CommndEnum
    {
        //换装推送
        public const int PUSH_BDC_CODE_CHANGE_CLOTHES = ProtocolConsts_Fields.PROTOCOL_CHANGE_USER_CLOTHES_BDC;
    }

    public enum MsgHandlerType
    {
        //聊天消息推送
        SendChatMsgBDC = ProtocolConsts_Fields.PROTOCOL_CHAT_MSG_BDC,
    }

    public enum WSMessageType
    {
        //对手发送聊天(快捷语)推送
        WS_PUSH_REQUEST_OPP_SEND_CHATMSG = ProtocolConsts_Fields.PROTOCOL_CHAT_MSG_BDC,
    }
}
