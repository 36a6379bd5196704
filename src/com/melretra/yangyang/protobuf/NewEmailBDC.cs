/*
 * Defines the protobuf-net contract NewEmailBDC with one required bool, NewEmail, at tag 1.
 * Unknown fields found on reading are kept through IExtensible.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NewEmailBDC")]
    /// <summary>
    /// S->C 新邮件广播
    /// </summary>
    public class NewEmailBDC: global::ProtoBuf.IExtensible
    {
        public NewEmailBDC() {}

        private bool _NewEmail;
        /// <summary>
        /// A bool goes on the wire as a varint of 0 or 1, and the required flag writes it even when
        /// false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewEmail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool NewEmail
        {
            get { return _NewEmail; }
            set { _NewEmail = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
