/*
 * Declares a protobuf-net message with no fields of its own. Its IExtensible implementation keeps
 * any undeclared fields found on reading, so they are written again on re-serialization.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserEmailReq")]
    /// <summary>
    /// C->S 请求玩家邮件
    /// </summary>
    public class GetUserEmailReq : global::ProtoBuf.IExtensible
    {
        public GetUserEmailReq() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
