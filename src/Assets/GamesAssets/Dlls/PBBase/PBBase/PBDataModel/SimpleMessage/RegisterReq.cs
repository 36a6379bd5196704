/*
 * Holds two required fields, an int type and a string phoneID, as fields 1 and 2. Five optional
 * fields follow, numbered 3 to 7: thirdID, nickName, isRobot, channelId and version. Each optional
 * field is dropped from the encoding when it equals its DefaultValue, so a request with only type
 * and phoneID set encodes just fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"RegisterReq")]
    public partial class RegisterReq : IExtensible
    {
        /// <summary>
        /// The field numbers differ from LoginReq, where thirdID is 4 and version is 6. Here they
        /// are 3 and 7, so the two types are not interchangeable on the wire.
        /// </summary>
        private int _type;
        /// <summary>
        /// This has no initializer, so it is null until assigned. It is the only string in this
        /// type that is required.
        /// </summary>
        private string _phoneID;
        /// <summary>
        /// The optional strings start as string.Empty to match DefaultValue(""). When a field is
        /// absent on read, its property returns "" rather than null.
        /// </summary>
        private string _thirdID = string.Empty;
        private string _nickName = string.Empty;
        private bool _isRobot;
        private string _channelId = string.Empty;
        private int _version;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"phoneID", DataFormat = DataFormat.Default)]
        public string phoneID
        {
            get { return _phoneID; }
            set { _phoneID = value; }
        }
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"thirdID", DataFormat = DataFormat.Default)]
        public string thirdID
        {
            get { return _thirdID; }
            set { _thirdID = value; }
        }
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"nickName", DataFormat = DataFormat.Default)]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        /// <summary>
        /// The value is omitted when it is false, so the receiver sees only a true value
        /// explicitly, as varint 1.
        /// </summary>
        [DefaultValue(default(bool))]
        [ProtoMember(5, IsRequired = false, Name = @"isRobot", DataFormat = DataFormat.Default)]
        public bool isRobot
        {
            get { return _isRobot; }
            set { _isRobot = value; }
        }
        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"channelId", DataFormat = DataFormat.Default)]
        public string channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        /// <summary>
        /// Optional field 7, omitted when it is 0. Bytes that lack it read back as 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"version", DataFormat = DataFormat.TwosComplement)]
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
