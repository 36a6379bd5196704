/*
 * Returns one required bool, binded, as protobuf field 1.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"CheckBindPlayerResp")]
    public partial class CheckBindPlayerResp : IExtensible
    {
        private bool _binded;
        /// <summary>
        /// Because the field is required, false is sent explicitly as a one-byte varint 0, and true
        /// as a one-byte varint 1.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"binded", DataFormat = DataFormat.Default)]
        public bool binded
        {
            get { return _binded; }
            set { _binded = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
