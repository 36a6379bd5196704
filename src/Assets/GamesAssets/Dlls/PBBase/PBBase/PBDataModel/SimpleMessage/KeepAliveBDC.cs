/*
 * Carries one required long, systemTime, as protobuf field 1.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"KeepAliveBDC")]
    public partial class KeepAliveBDC : IExtensible
    {
        private long _systemTime;
        /// <summary>
        /// Because the field is required, a 0 is written explicitly. The value is a TwosComplement
        /// varint, and a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"systemTime", DataFormat = DataFormat.TwosComplement)]
        public long systemTime
        {
            get { return _systemTime; }
            set { _systemTime = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
