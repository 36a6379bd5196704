/*
 * Wraps one required PlayerClothesInfo as protobuf field 1. protobuf-net encodes it as a
 * length-prefixed nested message.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"ChangeMyClothesBDC")]
    public partial class ChangeMyClothesBDC : IExtensible
    {
        private PlayerClothesInfo _playerClothesInfo;
        /// <summary>
        /// When reading, the nested bytes are decoded into a PlayerClothesInfo instance that is
        /// assigned here.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"playerClothesInfo", DataFormat = DataFormat.Default)]
        public PlayerClothesInfo playerClothesInfo
        {
            get { return _playerClothesInfo; }
            set { _playerClothesInfo = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
