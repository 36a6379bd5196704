/*
 * Returns a required int missionId as field 1 and a required nested ExchangedProps, rewards, as
 * field 2.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"TakeMissionRewardsResp")]
    public partial class TakeMissionRewardsResp : IExtensible
    {
        private int _missionId;
        private ExchangedProps _rewards;
        /// <summary>
        /// Always written, even when it is 0, and encoded as a TwosComplement varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"missionId", DataFormat = DataFormat.TwosComplement)]
        public int missionId
        {
            get { return _missionId; }
            set { _missionId = value; }
        }
        /// <summary>
        /// Encoded as a length-prefixed nested message. On read, the decoded ExchangedProps is
        /// assigned here.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"rewards", DataFormat = DataFormat.Default)]
        public ExchangedProps rewards
        {
            get { return _rewards; }
            set { _rewards = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
