/*
 * Declares a protobuf-net message with no fields of its own. Its IExtensible implementation keeps
 * undeclared fields read from the wire for re-serialization.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReadEmailResp")]
    /// <summary>
    /// S->C 读取邮件
    /// </summary>
    public class ReadEmailResp: global::ProtoBuf.IExtensible
    {
        public ReadEmailResp() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
