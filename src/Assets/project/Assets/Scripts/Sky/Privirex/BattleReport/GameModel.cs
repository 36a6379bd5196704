using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    //对战模式 (战报的 gameMode, 即房间类型 roomTypeId)
    public enum GameModel
    {
        GAME_MODE_EAT = Consts_Fields.ROOM_TYPE_GRASS,  //吃货模式
        //新手模式、青铜模式: 不在 0~6 (gamemodeText) 和引导房间 900~950 之内
        GAME_MODE_NEW = 7,
        GAME_MODE_BRONZE = 8,
    }
}
