/*
 * Returns a single required int, headState, under protobuf field number 2.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"ChangeHeadResp")]
    public partial class ChangeHeadResp : IExtensible
    {
        private int _headState;
        /// <summary>
        /// There is no field 1 in this type. The number 2 is what the wire uses to match the peer's
        /// field, so changing it would make the value arrive as unknown data.
        /// </summary>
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
