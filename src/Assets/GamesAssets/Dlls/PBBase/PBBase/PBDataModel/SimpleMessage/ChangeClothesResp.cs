/*
 * Returns a single required int, clothesState, under protobuf field number 2.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"ChangeClothesResp")]
    public partial class ChangeClothesResp : IExtensible
    {
        private int _clothesState;
        /// <summary>
        /// Field numbering starts at 2 here, with no field 1. On the wire only the number
        /// identifies a field, so it must stay 2 to match the peer's schema; if it were renumbered,
        /// the value would be read as an unknown field.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"clothesState", DataFormat = DataFormat.TwosComplement)]
        public int clothesState
        {
            get { return _clothesState; }
            set { _clothesState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
