using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 房间类型 (值见 Consts_Fields 房间类型)
    /// </summary>
    public enum ROOM_TYPE
    {
        /// <summary>
        /// 好友约战
        /// </summary>
        ROOM_TYPE_NET_FIGHT = Consts_Fields.ROOM_TYPE_INVITE,
    }
}
