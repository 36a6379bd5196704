using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 玩家在局里的状态码 PlayerInGame.gameStatus (值见 Consts_Fields 队伍的局的状态)
    /// </summary>
    public enum PlayerGame_Status_Code
    {
        /// <summary>
        /// 加载中: 准备完毕后加载资源 (服务器无单独的加载状态, 取准备完毕)
        /// </summary>
        GAME_LOADING = Consts_Fields.GAME_STATUS_READY,
    }
}
