/*
 * Holds a required int, type, as field 1. The other five fields are optional: userID, token,
 * thirdID, channelId and version, numbered 2 to 6. Each optional field is left out of the encoding
 * when it equals its DefaultValue. For example, a request with type 1 and everything else at its
 * default encodes only field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"LoginReq")]
    public partial class LoginReq : IExtensible
    {
        /// <summary>
        /// This has no DefaultValue, so it is always written, even when it is 0.
        /// </summary>
        private int _type;
        private long _userID;
        /// <summary>
        /// The three string fields start as string.Empty, matching their DefaultValue(""). If one
        /// is missing from the incoming bytes, its property returns "" rather than null.
        /// </summary>
        private string _token = string.Empty;
        private string _thirdID = string.Empty;
        private string _channelId = string.Empty;
        private int _version;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The value is omitted on write when it is 0, so a userID of 0 cannot be told apart from
        /// an absent one.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(2, IsRequired = false, Name = @"userID", DataFormat = DataFormat.TwosComplement)]
        public long userID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        /// <summary>
        /// The value is omitted when it is "". If set to null, the property returns null locally,
        /// but a receiver that finds the field missing sees "".
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"thirdID", DataFormat = DataFormat.Default)]
        public string thirdID
        {
            get { return _thirdID; }
            set { _thirdID = value; }
        }
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"channelId", DataFormat = DataFormat.Default)]
        public string channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        /// <summary>
        /// Optional field 6, omitted when it is 0. A receiver reading older bytes without this
        /// field gets 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
