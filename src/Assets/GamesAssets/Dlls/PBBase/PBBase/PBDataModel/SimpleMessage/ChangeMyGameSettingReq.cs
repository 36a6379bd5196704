/*
 * Carries two optional ints, chatSet and inviteSet, as protobuf fields 1 and 2. Unlike the
 * required pair in GetMyGameSettingResp, these are skipped when they hold the default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"ChangeMyGameSettingReq")]
    public partial class ChangeMyGameSettingReq : IExtensible
    {
        private int _chatSet;
        private int _inviteSet;
        /// <summary>
        /// With IsRequired false and a default of 0, protobuf-net omits the field whenever it is 0.
        /// The receiver therefore cannot tell 0 from unset. If both fields are 0, the message body
        /// is empty apart from any extension data.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"chatSet", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int chatSet
        {
            get { return _chatSet; }
            set { _chatSet = value; }
        }
        [ProtoMember(2, IsRequired = false, Name = @"inviteSet", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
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
