/*
 * Defines the protobuf-net contract ClientInfoResp with one required 64-bit sysTime at tag 1,
 * written as a varint. Through IExtensible, unknown fields found on reading are kept in
 * extensionObject and survive re-serialization.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ClientInfoResp")]
    /// <summary>
    /// S->C 服务器客户端时间校正
    /// </summary>
    public class ClientInfoResp: global::ProtoBuf.IExtensible
    {
        public ClientInfoResp() {}

        private long _sysTime;
        /// <summary>
        /// Because it is required, the field is written even when it holds 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sysTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long sysTime
        {
            get { return _sysTime; }
            set { _sysTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
