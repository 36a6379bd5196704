using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 大厅里的玩家数据: 登录后由服务器返回
    /// </summary>
    public class NetworkGameData
    {
        /// <summary>当前玩家</summary>
        public static PlayerInfo Users;

        /// <summary>分享链接</summary>
        public static string shareUrl;

        /// <summary>玩家状态: 空闲、匹配、战斗、结算</summary>
        public static UserStatus userStatus;

        /// <summary>已完成的新手引导</summary>
        public static List<string> FinishGuide;
    }
}
