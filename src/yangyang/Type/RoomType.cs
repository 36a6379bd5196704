/*
 * Room type values reuse the server's constants, so they compare directly.
 */
using com.melretra.server.yangyang.pub.util.consts;

namespace yangyang.Type
{
    //房间类型 (RoomInfo.id)
    public enum RoomType
    {
        MemoryChallenge = Consts_Fields.ROOM_TYPE_CHALLENGE, // 挑战赛
    }
}
