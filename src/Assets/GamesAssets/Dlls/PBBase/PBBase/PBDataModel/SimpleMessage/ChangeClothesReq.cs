/*
 * Carries two required ints, clothesId and clothesState, as protobuf fields 1 and 2. Since both
 * are required, protobuf-net writes both on every serialize, even when they are 0.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"ChangeClothesReq")]
    public partial class ChangeClothesReq : IExtensible
    {
        private int _clothesId;
        private int _clothesState;
        /// <summary>
        /// TwosComplement is a plain varint. A small non-negative value such as 5 takes one byte,
        /// but a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"clothesId", DataFormat = DataFormat.TwosComplement)]
        public int clothesId
        {
            get { return _clothesId; }
            set { _clothesId = value; }
        }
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
