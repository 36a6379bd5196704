/*
 * Defines the protobuf-net contract VersionReq with the same tags and types as ClientInfoReq: a
 * required int localVersion at tag 1 and a required string channelId at tag 2. Unknown fields on
 * reading are kept through IExtensible.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VersionReq")]
    /// <summary>
    /// C->S 客户端检查资源更新
    /// </summary>
    public class VersionReq: global::ProtoBuf.IExtensible
    {
        public VersionReq() {}

        private int _localVersion;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"localVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int localVersion
        {
            get { return _localVersion; }
            set { _localVersion = value; }
        }
        private string _channelId;
        /// <summary>
        /// A string is written as a UTF-8 length-delimited field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"channelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
