/*
 * Carries one required nested PlayerInfo as protobuf field 1.
 */
using System;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{ 
    [Serializable, ProtoContract(Name = @"PlayerInfoChangeBDC")]
    public partial class PlayerInfoChangeBDC : IExtensible
    {
        private PlayerInfo _player;
        /// <summary>
        /// The nested PlayerInfo is written as a length-prefixed sub-message and decoded back into
        /// a new instance on read.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"player", DataFormat = DataFormat.Default)]
        public PlayerInfo player
        {
            get { return _player; }
            set { _player = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
