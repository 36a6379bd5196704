/*
 * Returns two required ints, chatSet and inviteSet, as fields 1 and 2. They share field numbers
 * with ChangeMyGameSettingReq, but here both are required.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"GetMyGameSettingResp")]
    public partial class GetMyGameSettingResp : IExtensible
    {
        private int _chatSet;
        private int _inviteSet;
        /// <summary>
        /// Required, so a 0 is written explicitly. This differs from ChangeMyGameSettingReq, where
        /// a 0 is dropped from the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"chatSet", DataFormat = DataFormat.TwosComplement)]
        public int chatSet
        {
            get { return _chatSet; }
            set { _chatSet = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"inviteSet", DataFormat = DataFormat.TwosComplement)]
        public int inviteSet
        {
            get { return _inviteSet; }
            set { _inviteSet = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
