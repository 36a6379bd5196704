using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 房间内玩家 (PlayerInGame)
    /// </summary>
    public class PlayerInGaming
    {
        /// <summary>
        /// 玩家在局里的状态 PlayerInGame.gameStatus (值见 Consts_Fields 队伍的局的状态)
        /// </summary>
        public enum PlayerInGamingType
        {
            /// <summary>
            /// 准备完毕
            /// </summary>
            ready = Consts_Fields.GAME_STATUS_READY,
        }
    }
}
