/*
 * Defines the protobuf-net contract RemoveEmailReq with one required 64-bit emailId at tag 1.
 * Unknown fields found on reading are kept through IExtensible.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RemoveEmailReq")]
    /// <summary>
    /// C->S 删除邮件
    /// </summary>
    public class RemoveEmailReq: global::ProtoBuf.IExtensible
    {
        public RemoveEmailReq() {}
        
        private long _emailId;
        /// <summary>
        /// Written as a plain varint and sent even when it is 0, because the field is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"emailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long emailId
        {
            get { return _emailId; }
            set { _emailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
