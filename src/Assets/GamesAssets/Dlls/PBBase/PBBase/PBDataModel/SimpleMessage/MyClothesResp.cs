/*
 * Returns one required SheepEquipment as protobuf field 1. It is encoded as a length-prefixed
 * nested message.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"MyClothesResp")]
    public partial class MyClothesResp : IExtensible
    {
        private SheepEquipment _sheepEquipment;
        /// <summary>
        /// The property name matches its type. On read, the decoded nested message is assigned
        /// here.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"sheepEquipment", DataFormat = DataFormat.Default)]
        public SheepEquipment sheepEquipment
        {
            get { return _sheepEquipment; }
            set { _sheepEquipment = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
