/*
 * Defines the protobuf-net contract GetUserUnreadEmailCountResp, which holds one required int,
 * emailCount, at tag 1. Unknown fields on reading go to extensionObject.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUserUnreadEmailCountResp")]
    /// <summary>
    /// S->C 响应玩家未读邮件数
    /// </summary>
    public class GetUserUnreadEmailCountResp: global::ProtoBuf.IExtensible
    {
        public GetUserUnreadEmailCountResp() {}
        
        private int _emailCount;
        /// <summary>
        /// Written as a plain varint; because the field is required, it is written even when the
        /// count is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"emailCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int emailCount
        {
            get { return _emailCount; }
            set { _emailCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
