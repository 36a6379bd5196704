/*
 * Ties a client item id to the server's prop constant.
 */
using com.melretra.server.yangyang.pub.util.consts;

namespace yangyang.Type
{
    //道具id
    public enum ItemType
    {
        ITEM_SP_CHEST = Consts_Fields.PROP_TREASURE_CHALLENGE, // 挑战赛宝箱
    }
}
