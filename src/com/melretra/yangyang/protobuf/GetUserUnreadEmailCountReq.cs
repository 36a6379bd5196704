/*
 * Declares a protobuf-net message with no fields of its own. Its IExtensible implementation keeps
 * undeclared fields read from the wire, so a round trip does not drop them.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserUnreadEmailCountReq")]
    /// <summary>
    /// C->S 请求玩家未读邮件数
    /// </summary>
    public class GetUserUnreadEmailCountReq: global::ProtoBuf.IExtensible
    {
        public GetUserUnreadEmailCountReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
