/*
 * Defines the protobuf-net contract VersionResp with three required fields: an int netVersion at
 * tag 1, a bool bUpdate at tag 2 and a string url at tag 3. The tag numbers fix the wire layout
 * and must match the peer's schema. Unknown fields are kept in extensionObject.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"VersionResp")]
    /// <summary>
    /// S->C 服务器反馈资源更新
    /// </summary>
    public class VersionResp: global::ProtoBuf.IExtensible
    {
        public VersionResp() {}

        private int _netVersion;
        /// <summary>
        /// Written as a plain varint, so a negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"netVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int netVersion
        {
            get { return _netVersion; }
            set { _netVersion = value; }
        }
        private bool _bUpdate;
        /// <summary>
        /// Because the field is required, it is written even when false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bUpdate
        {
            get { return _bUpdate; }
            set { _bUpdate = value; }
        }
        private string _url;
        /// <summary>
        /// Written as a UTF-8 length-delimited field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
