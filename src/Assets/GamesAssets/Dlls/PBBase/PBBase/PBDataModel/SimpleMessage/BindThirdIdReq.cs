/*
 * Holds one required string, thirdId, as protobuf field 1 for protobuf-net. Fields the reader does
 * not recognise are kept in a lazily created extension object, so they survive a later
 * re-serialize.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"BindThirdIdReq")]
    public partial class BindThirdIdReq : IExtensible
    {
        private string _thirdId;
        /// <summary>
        /// Because IsRequired is true, protobuf-net writes the value on every serialize, even when
        /// it equals "".
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"thirdId", DataFormat = DataFormat.Default)]
        public string thirdId
        {
            get { return _thirdId; }
            set { _thirdId = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
