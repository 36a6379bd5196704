/*
 * Returns one required SheepEquipment as protobuf field 1. It is encoded as a length-prefixed
 * nested message.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"GetMyUseingClothesResp")]
    public partial class GetMyUseingClothesResp : IExtensible
    {
        private SheepEquipment _usingEquipment;
        /// <summary>
        /// On read, the nested bytes are decoded into a SheepEquipment that is assigned to this
        /// property.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"usingEquipment", DataFormat = DataFormat.Default)]
        public SheepEquipment usingEquipment
        {
            get { return _usingEquipment; }
            set { _usingEquipment = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
