/*
 * Carries one required int, missionId, as protobuf field 1.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"TakeMissionRewardsReq")]
    public partial class TakeMissionRewardsReq : IExtensible
    {
        private int _missionId;
        /// <summary>
        /// Because the field is required, a missionId of 0 is still written. It is a TwosComplement
        /// varint, so a negative id takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"missionId", DataFormat = DataFormat.TwosComplement)]
        public int missionId
        {
            get { return _missionId; }
            set { _missionId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
