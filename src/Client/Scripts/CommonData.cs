/*
 * Exposes the server's FALSE and TRUE constants under the names ZERO and ONE.
 */
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 常用数值.
    /// </summary>
    public static class CommonData
    {
        public const int ZERO = Consts_Fields.FALSE;
        public const int ONE = Consts_Fields.TRUE;
    }
}
