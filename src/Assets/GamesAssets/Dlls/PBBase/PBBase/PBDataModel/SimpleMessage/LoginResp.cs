/*
 * Returns a required nested PlayerInfo and a required shareUrl string, as fields 1 and 4.
 * Alongside them are an optional nested RoomInfo (field 2) and an optional long tableId (field 3).
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"LoginResp")]
    public partial class LoginResp : IExtensible
    {
        /// <summary>
        /// The fields have no initializers, so before a read player, roomInfo and shareUrl are
        /// null, and tableId is 0.
        /// </summary>
        private PlayerInfo _player;
        private RoomInfo _roomInfo;
        private long _tableId;
        private string _shareUrl;
        [ProtoMember(1, IsRequired = true, Name = @"player", DataFormat = DataFormat.Default)]
        public PlayerInfo player
        {
            get { return _player; }
            set { _player = value; }
        }
        /// <summary>
        /// DefaultValue(null) means the nested message is written only when roomInfo is non-null.
        /// After a read without field 2, the property is null, so callers must check for null
        /// before using it.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"roomInfo", DataFormat = DataFormat.Default)]
        public RoomInfo roomInfo
        {
            get { return _roomInfo; }
            set { _roomInfo = value; }
        }
        /// <summary>
        /// The value is omitted when it is 0. A tableId of 0 on read therefore means either that
        /// field 3 was absent or that it was 0.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name = @"tableId", DataFormat = DataFormat.TwosComplement)]
        public long tableId
        {
            get { return _tableId; }
            set { _tableId = value; }
        }
        /// <summary>
        /// Required, so this is written on every serialize whenever it is non-null, including when
        /// it is "".
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"shareUrl", DataFormat = DataFormat.Default)]
        public string shareUrl
        {
            get { return _shareUrl; }
            set { _shareUrl = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
