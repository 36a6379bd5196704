/*
 * Client enums whose values come straight from the server's ErrorCodes_Fields constants, so they
 * compare directly with codes the server sends.
 */
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 服务器返回码(NotifyProtocol.result)
    /// </summary>
    public enum ErrorCodeType
    {
        SERVER_ERR_HOLE_IS_EMPTY = ErrorCodes_Fields.FAIL_SLOT_HAVE_NO_PROP,// 格子里面没有道具
        SERVER_ERR_PROPS_NOGET = ErrorCodes_Fields.FAIL_PROP_COUNT_NOT_ENOUGH,// 玩家拥有的道具数量不足
    }

    public enum ProtoErrorDef
    {
        /// <summary>
        /// All three success members share one constant.
        /// </summary>
        SUCCESS = ErrorCodes_Fields.SUCCESS,
    }

    public enum LogicReturnCode
    {
        E_Success = ErrorCodes_Fields.SUCCESS,
    }

    public enum HttpSC
    {
        HTTP_STATUS_OK = ErrorCodes_Fields.SUCCESS,
    }
}
