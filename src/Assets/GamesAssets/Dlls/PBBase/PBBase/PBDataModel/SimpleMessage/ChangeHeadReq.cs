/*
 * Carries two required ints, headId and headState, as protobuf fields 1 and 2. Both are always
 * written, so a 0 is sent explicitly rather than left out.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"ChangeHeadReq")]
    public partial class ChangeHeadReq : IExtensible
    {
        private int _headId;
        private int _headState;
        /// <summary>
        /// Encoded as a TwosComplement varint: 300 takes two bytes, while any negative id takes
        /// ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"headId", DataFormat = DataFormat.TwosComplement)]
        public int headId
        {
            get { return _headId; }
            set { _headId = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"headState", DataFormat = DataFormat.TwosComplement)]
        public int headState
        {
            get { return _headState; }
            set { _headState = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
