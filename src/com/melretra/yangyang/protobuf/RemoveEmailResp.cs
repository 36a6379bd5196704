/*
 * Declares a protobuf-net message with no fields of its own. Its IExtensible implementation keeps
 * any undeclared fields read from the wire, so they are written again.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemoveEmailResp")]
    /// <summary>
    /// S->C 删除邮件
    /// </summary>
    public class RemoveEmailResp: global::ProtoBuf.IExtensible
    {
        public RemoveEmailResp() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
