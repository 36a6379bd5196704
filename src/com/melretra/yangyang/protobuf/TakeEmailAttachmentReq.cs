/*
 * Defines the protobuf-net contract TakeEmailAttachmentReq with the same layout as ReadEmailReq: a
 * required 64-bit emailId at tag 1 and a required bool isDelete at tag 2. Unknown fields are kept
 * through IExtensible.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TakeEmailAttachmentReq")]
    /// <summary>
    /// C->S 获取邮件附件
    /// </summary>
    public class TakeEmailAttachmentReq: global::ProtoBuf.IExtensible
    {
        public TakeEmailAttachmentReq() {}

        private long _emailId;
        /// <summary>
        /// A plain varint, so negative ids take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"emailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long emailId
        {
            get { return _emailId; }
            set { _emailId = value; }
        }
        private bool _isDelete;
        /// <summary>
        /// Because the field is required, it is written even when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"isDelete", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isDelete
        {
            get { return _isDelete; }
            set { _isDelete = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
