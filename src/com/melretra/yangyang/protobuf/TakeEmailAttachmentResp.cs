/*
 * Defines the protobuf-net contract TakeEmailAttachmentResp, which holds one required nested
 * ExchangedProps message, rewards, at tag 1. Unknown fields found on reading go to
 * extensionObject.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TakeEmailAttachmentResp")]
    /// <summary>
    /// S->C 获取邮件附件
    /// </summary>
    public class TakeEmailAttachmentResp: global::ProtoBuf.IExtensible
    {
        public TakeEmailAttachmentResp() {}

        private ExchangedProps _rewards;
        /// <summary>
        /// The nested message is written as a length-delimited field holding its own encoded
        /// fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ExchangedProps rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
