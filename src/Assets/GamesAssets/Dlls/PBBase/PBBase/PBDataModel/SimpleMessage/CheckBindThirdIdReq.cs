/*
 * Holds one required long, playerId, as protobuf field 1.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"CheckBindThirdIdReq")]
    public partial class CheckBindThirdIdReq : IExtensible
    {
        private long _playerId;
        /// <summary>
        /// Encoded as a TwosComplement varint. Values below 128 fit in one byte, and the largest
        /// positive long takes nine bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = DataFormat.TwosComplement)]
        public long playerId
        {
            get { return _playerId; }
            set { _playerId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
