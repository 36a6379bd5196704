/*
 * Defines the protobuf-net contract ReadEmailReq with two required fields: a 64-bit emailId at tag
 * 1 and a bool isDelete at tag 2. Unknown fields on reading are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ReadEmailReq")]
    /// <summary>
    /// C->S 读取邮件
    /// </summary>
    public class ReadEmailReq: global::ProtoBuf.IExtensible
    {
        public ReadEmailReq() {}

        private long _emailId;
        /// <summary>
        /// Written as a plain varint, so negative ids take ten bytes.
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
