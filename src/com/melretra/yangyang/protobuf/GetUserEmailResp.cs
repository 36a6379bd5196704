/*
 * Defines the protobuf-net contract GetUserEmailResp, which carries a repeated Email list at tag
 * 1. Unknown fields found on reading are kept through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserEmailResp")]
    /// <summary>
    /// S->C 响应玩家邮件
    /// </summary>
    public class GetUserEmailResp: global::ProtoBuf.IExtensible
    {
        public GetUserEmailResp() {}
        
        /// <summary>
        /// The list is readonly and has only a getter, so protobuf-net fills it by adding items.
        /// Callers add to email rather than replace it, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Email> _email = new global::System.Collections.Generic.List<Email>();
        [global::ProtoBuf.ProtoMember(1, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Email> email
        {
            get { return _email; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
