/*
 * Carries a required changeName string as field 1 and an optional advertisementCode string as
 * field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"ChangeNameReq")]
    public partial class ChangeNameReq : IExtensible
    {
        private string _changeName;
        /// <summary>
        /// This starts as string.Empty to match DefaultValue(""). When field 2 is absent on read,
        /// the field keeps this value, so the property returns "" rather than null.
        /// </summary>
        private string _advertisementCode = string.Empty;
        [ProtoMember(1, IsRequired = true, Name = @"changeName", DataFormat = DataFormat.Default)]
        public string changeName
        {
            get { return _changeName; }
            set { _changeName = value; }
        }
        /// <summary>
        /// The value is omitted on write when it equals "". As a result, an empty code and a code
        /// that was never set look the same to the receiver.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"advertisementCode", DataFormat = DataFormat.Default)]
        public string advertisementCode
        {
            get { return _advertisementCode; }
            set { _advertisementCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
