/*
 * Holds static debug switches and test WeChat account fields; the flags default to false and the
 * strings to empty.
 */
namespace Sky.Privirex
{
    /// <summary>
    /// 调试开关: 发布版全部关闭
    /// </summary>
    public static class Option
    {
        /// <summary>用测试微信账号做第三方登录</summary>
        public static bool ThirdLoginDebug = false;

        /// <summary>战斗内的调试输出</summary>
        public static bool TestDebug = false;

        /// <summary>测试微信账号</summary>
        public static string WXID = "";
        public static string WXname = "";
    }
}
