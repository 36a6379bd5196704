/*
 * Declares the protobuf-net contract for one envelope message: three required integer header
 * values, an optional text value and 125 optional nested payloads, each bound to its own field
 * number. The class holds no logic, and every property is a plain accessor over a backing field.
 * The ProtoMember numbers, not the property names or declaration order, define the binary layout
 * both ends must agree on. On serialize, protobuf-net writes the three required integers every
 * time and writes a payload only when it is non-null. On deserialize it calls the public
 * constructor, fills whichever fields arrive and leaves every absent payload null, so a reader
 * tests each one before use; numbers not declared here go to the extension object and survive a
 * read-and-write cycle.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    /// <summary>
    /// The Name given to ProtoContract, like each ProtoMember Name below, is used only when
    /// protobuf-net produces schema text; the binary stream carries field numbers alone, so
    /// renaming a property or this class does not change what goes on the wire. The Serializable
    /// flag concerns .NET runtime serialization and has no effect on the protobuf encoding.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NotifyProtocol")]
    public class NotifyProtocol : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net runs this parameterless constructor before reading any field, which is what
        /// lets the initializer on _msg take effect for messages that omit field 3. Every payload
        /// field starts out null and stays null unless its number appears in the stream.
        /// </summary>
        public NotifyProtocol() {}
        
      /// <summary>
      /// Starts at 0; because it is a value type it can never be null, so the required flag below
      /// always has something to write.
      /// </summary>
      private int _protocolId;
        /// <summary>
        /// IsRequired makes protobuf-net write this value even when it is 0, so the key byte 0x08
        /// (field 1, varint wire type) appears in every encoded envelope. TwosComplement is the
        /// plain varint form: a value of 5 encodes as 08 05, but any negative value sign-extends to
        /// ten varint bytes, because it is not zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"protocolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int protocolId
        {
          get { return _protocolId; }
          set { _protocolId = value; }
        }
      /// <summary>
      /// Declared second but numbered 44; moving the declaration has no wire effect, while changing
      /// the number breaks compatibility with any peer still using 44.
      /// </summary>
      private int _messageId;
        /// <summary>
        /// Field 44 needs a two-byte key: (44 &lt;&lt; 3) | 0 = 352, which as a varint is E0 02.
        /// Being required, it is written even at 0, so each encoded envelope spends at least three
        /// bytes on it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = true, Name = @"messageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int messageId
        {
          get { return _messageId; }
          set { _messageId = value; }
        }
      /// <summary>
      /// Defaults to 0, and 0 is written rather than skipped because the member below is required.
      /// </summary>
      private int _result;
        /// <summary>
        /// Key byte is 0x10 (field 2, varint). A result of 0 encodes as 10 00; a result of -1 costs
        /// the key plus ten varint bytes, eleven in all, since TwosComplement sign-extends
        /// negatives to 64 bits before encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
          get { return _result; }
          set { _result = value; }
        }
      /// <summary>
      /// The empty-string initializer keeps msg non-null after a deserialize in which field 3 was
      /// never sent, because protobuf-net only assigns fields it actually reads.
      /// </summary>
      private string _msg = "";
        /// <summary>
        /// With DefaultValue("") protobuf-net skips writing msg when it equals "", and a null
        /// string is not written at all. Either way the receiver keeps the initializer, so a
        /// sender's null arrives as "". A set value such as "ok" encodes as 1A 02 6F 6B: key 0x1A
        /// is (3 &lt;&lt; 3) | 2, then the byte length, then the UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string msg
        {
          get { return _msg; }
          set { _msg = value; }
        }
      /// <summary>
      /// First of the nested payload fields; like every one after it, the backing field starts null
      /// and the property does no validation, so any instance or null can be assigned.
      /// </summary>
      private RegisterResp _registerResp;
        /// <summary>
        /// DefaultValue(null) means a null payload is never written. A non-null but empty instance
        /// is still written as key plus zero length, 22 00 here, and the receiver then gets a
        /// non-null empty object rather than null, so "present" and "empty" stay distinguishable.
        /// If field 4 appears twice in one stream, protobuf-net merges the second copy into the
        /// same object instead of replacing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"registerResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RegisterResp registerResp
        {
          get { return _registerResp; }
          set { _registerResp = value; }
        }
      /// <summary>
      /// Holds the payload read from field 5; stays null when that field is absent.
      /// </summary>
      private LoginResp _loginResp;
        /// <summary>
        /// Length-delimited key for field 5 is 0x2A, one byte, as for every field numbered 1 to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"loginResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LoginResp loginResp
        {
          get { return _loginResp; }
          set { _loginResp = value; }
        }
      /// <summary>
      /// Null until field 6 arrives; nothing here clears other payloads when this one is set.
      /// </summary>
      private KeepAliveBDC _keepAliveBDC;
        /// <summary>
        /// Key byte 0x32 for field 6. Small numbers are cheapest on the wire, which matters most
        /// for payloads sent often.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"keepAliveBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public KeepAliveBDC keepAliveBDC
        {
          get { return _keepAliveBDC; }
          set { _keepAliveBDC = value; }
        }
      /// <summary>
      /// Declared among the low-numbered fields though its number is 78; declaration order and
      /// number order differ throughout this class.
      /// </summary>
      private UserDupLoginBDC _userDupLoginBDC;
        /// <summary>
        /// Field 78 takes a two-byte key: (78 &lt;&lt; 3) | 2 = 626, encoded as F2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"userDupLoginBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserDupLoginBDC userDupLoginBDC
        {
          get { return _userDupLoginBDC; }
          set { _userDupLoginBDC = value; }
        }
      /// <summary>
      /// Stays null unless field 86 is present in the stream.
      /// </summary>
      private BindThirdIdResp _bindThirdIdResp;
        /// <summary>
        /// Key for field 86 is (86 &lt;&lt; 3) | 2 = 690, written as B2 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"bindThirdIdResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BindThirdIdResp bindThirdIdResp
        {
          get { return _bindThirdIdResp; }
          set { _bindThirdIdResp = value; }
        }
      /// <summary>
      /// One of the higher-numbered payloads placed early in the declarations; its position here
      /// has no effect on encoding.
      /// </summary>
      private CheckBindThirdIdResp _checkBindThirdIdResp;
        /// <summary>
        /// Field 113: (113 &lt;&lt; 3) | 2 = 906, written as 8A 07. Numbers up to 2047 all fit in a
        /// two-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name = @"checkBindThirdIdResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CheckBindThirdIdResp checkBindThirdIdResp
        {
          get { return _checkBindThirdIdResp; }
          set { _checkBindThirdIdResp = value; }
        }
      /// <summary>
      /// Adjacent in number to the field above (113 and 114); each number is used once in this
      /// class, which protobuf-net needs to tell members apart.
      /// </summary>
      private CheckBindPlayerResp _checkBindPlayerResp;
        /// <summary>
        /// Key for field 114 is 92 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name = @"checkBindPlayerResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CheckBindPlayerResp checkBindPlayerResp
        {
          get { return _checkBindPlayerResp; }
          set { _checkBindPlayerResp = value; }
        }
      /// <summary>
      /// Returns to the low numbers after 113 and 114; protobuf-net writes by field number, so the
      /// byte order on the wire can differ from this declaration order.
      /// </summary>
      private ModeResp _modeResp;
        /// <summary>
        /// Field 7, key byte 0x3A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"modeResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ModeResp modeResp
        {
          get { return _modeResp; }
          set { _modeResp = value; }
        }
      /// <summary>
      /// Null until field 8 arrives.
      /// </summary>
      private RoomResp _roomResp;
        /// <summary>
        /// Key byte 0x42. Field 9 is not used by any member of this class, so data sent under
        /// number 9 would be kept in the extension object rather than read into a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"roomResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoomResp roomResp
        {
          get { return _roomResp; }
          set { _roomResp = value; }
        }
      /// <summary>
      /// Skips past the unused number 9.
      /// </summary>
      private EnterTableResp _enterTableResp;
        /// <summary>
        /// Field 10, key byte 0x52.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"enterTableResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EnterTableResp enterTableResp
        {
          get { return _enterTableResp; }
          set { _enterTableResp = value; }
        }
      /// <summary>
      /// Paired in number with the field above (10 and 11).
      /// </summary>
      private EnterTableBDC _enterTableBDC;
        /// <summary>
        /// Field 11, key byte 0x5A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"enterTableBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EnterTableBDC enterTableBDC
        {
          get { return _enterTableBDC; }
          set { _enterTableBDC = value; }
        }
      /// <summary>
      /// Numbered 46 though declared beside fields 10 and 11.
      /// </summary>
      private ExitTableResp _exitTableResp;
        /// <summary>
        /// Field 46 needs two key bytes, F2 02, since only numbers up to 15 fit in one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"exitTableResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ExitTableResp exitTableResp
        {
          get { return _exitTableResp; }
          set { _exitTableResp = value; }
        }
      /// <summary>
      /// Numbered 47, right after the field above.
      /// </summary>
      private ExitTableBDC _exitTableBDC;
        /// <summary>
        /// Key for field 47 is FA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"exitTableBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ExitTableBDC exitTableBDC
        {
          get { return _exitTableBDC; }
          set { _exitTableBDC = value; }
        }
      /// <summary>
      /// Numbers 12 and 13 are not used by any member here; this field resumes at 14.
      /// </summary>
      private PropInfoResp _propInfoResp;
        /// <summary>
        /// Field 14, key byte 0x72.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"propInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropInfoResp propInfoResp
        {
          get { return _propInfoResp; }
          set { _propInfoResp = value; }
        }
      /// <summary>
      /// The last payload that fits a one-byte key.
      /// </summary>
      private PropBagResp _propBagResp;
        /// <summary>
        /// Field 15, key byte 0x7A; (15 &lt;&lt; 3) | 2 = 122 is the highest value below 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"propBagResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropBagResp propBagResp
        {
          get { return _propBagResp; }
          set { _propBagResp = value; }
        }
      /// <summary>
      /// From here on every field key takes at least two bytes.
      /// </summary>
      private UnLockSkillResp _unLockSkillResp;
        /// <summary>
        /// Field 16 is the first two-byte key: (16 &lt;&lt; 3) | 2 = 130, written as 82 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"unLockSkillResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UnLockSkillResp unLockSkillResp
        {
          get { return _unLockSkillResp; }
          set { _unLockSkillResp = value; }
        }
      /// <summary>
      /// Null unless field 17 is present.
      /// </summary>
      private BuyPropResp _buyPropResp;
        /// <summary>
        /// Field 17, key 8A 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"buyPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuyPropResp buyPropResp
        {
          get { return _buyPropResp; }
          set { _buyPropResp = value; }
        }
      /// <summary>
      /// Numbered 79 though declared between 17 and 18.
      /// </summary>
      private BuyMallPropResp _buyMallPropResp;
        /// <summary>
        /// Key for field 79: (79 &lt;&lt; 3) | 2 = 634, written as FA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"buyMallPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuyMallPropResp buyMallPropResp
        {
          get { return _buyMallPropResp; }
          set { _buyMallPropResp = value; }
        }
      /// <summary>
      /// Continues the run 18 to 20 across this and the next two fields.
      /// </summary>
      private PropHoleResp _propHoleResp;
        /// <summary>
        /// Field 18, key 92 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"propHoleResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropHoleResp propHoleResp
        {
          get { return _propHoleResp; }
          set { _propHoleResp = value; }
        }
      /// <summary>
      /// Null until field 19 is read.
      /// </summary>
      private SavePropHoleResp _savePropHoleResp;
        /// <summary>
        /// Field 19, key 9A 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"savePropHoleResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SavePropHoleResp savePropHoleResp
        {
          get { return _savePropHoleResp; }
          set { _savePropHoleResp = value; }
        }
      /// <summary>
      /// Last of the run 18 to 20.
      /// </summary>
      private BuyPropHoleResp _buyPropHoleResp;
        /// <summary>
        /// Field 20, key A2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"buyPropHoleResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuyPropHoleResp buyPropHoleResp
        {
          get { return _buyPropHoleResp; }
          set { _buyPropHoleResp = value; }
        }
      /// <summary>
      /// Numbered 87; number 88 is not used by any member of this class.
      /// </summary>
      private OpenTreasureBoxResp _openTreasureBoxResp;
        /// <summary>
        /// Key for field 87 is BA 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"openTreasureBoxResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OpenTreasureBoxResp openTreasureBoxResp
        {
          get { return _openTreasureBoxResp; }
          set { _openTreasureBoxResp = value; }
        }
      /// <summary>
      /// Numbered 89, skipping the unused 88.
      /// </summary>
      private GetNewTreasureBDC _getNewTreasureBDC;
        /// <summary>
        /// Key for field 89: (89 &lt;&lt; 3) | 2 = 714, written as CA 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"getNewTreasureBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetNewTreasureBDC getNewTreasureBDC
        {
          get { return _getNewTreasureBDC; }
          set { _getNewTreasureBDC = value; }
        }
      /// <summary>
      /// Continues 90, 91, 92, 93 across this and the next three fields.
      /// </summary>
      private GetUserTreasureInfoResp _getUserTreasureInfoResp;
        /// <summary>
        /// Field 90, key D2 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"getUserTreasureInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserTreasureInfoResp getUserTreasureInfoResp
        {
          get { return _getUserTreasureInfoResp; }
          set { _getUserTreasureInfoResp = value; }
        }
      /// <summary>
      /// Null until field 91 arrives.
      /// </summary>
      private GetAllUserPropInfosResp _getAllUserPropInfosResp;
        /// <summary>
        /// Field 91, key DA 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"getAllUserPropInfosResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetAllUserPropInfosResp getAllUserPropInfosResp
        {
          get { return _getAllUserPropInfosResp; }
          set { _getAllUserPropInfosResp = value; }
        }
      /// <summary>
      /// Null until field 92 arrives.
      /// </summary>
      private GetAllUnlockPropResp _getAllUnlockPropResp;
        /// <summary>
        /// Field 92, key E2 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"getAllUnlockPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetAllUnlockPropResp getAllUnlockPropResp
        {
          get { return _getAllUnlockPropResp; }
          set { _getAllUnlockPropResp = value; }
        }
      /// <summary>
      /// Last of the run 89 to 93.
      /// </summary>
      private ChangeUserPropBDC _changeUserPropBDC;
        /// <summary>
        /// Field 93, key EA 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"changeUserPropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeUserPropBDC changeUserPropBDC
        {
          get { return _changeUserPropBDC; }
          set { _changeUserPropBDC = value; }
        }
      /// <summary>
      /// Numbered 118 though declared before the run starting at 21.
      /// </summary>
      private GameFrameBDC _gameFrameBDC;
        /// <summary>
        /// Key for field 118: (118 &lt;&lt; 3) | 2 = 946, written as B2 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name = @"gameFrameBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameFrameBDC gameFrameBDC
        {
          get { return _gameFrameBDC; }
          set { _gameFrameBDC = value; }
        }
      /// <summary>
      /// Starts the unbroken run 21 to 32 that ends at setDownSheepBDC.
      /// </summary>
      private GamePrepareResp _gamePrepareResp;
        /// <summary>
        /// Field 21, key AA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"gamePrepareResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GamePrepareResp gamePrepareResp
        {
          get { return _gamePrepareResp; }
          set { _gamePrepareResp = value; }
        }
      /// <summary>
      /// Numbered 22, right after the field above.
      /// </summary>
      private GamePrepareBDC _gamePrepareBDC;
        /// <summary>
        /// Field 22, key B2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"gamePrepareBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GamePrepareBDC gamePrepareBDC
        {
          get { return _gamePrepareBDC; }
          set { _gamePrepareBDC = value; }
        }
      /// <summary>
      /// Null until field 23 is read.
      /// </summary>
      private PropPrepareBDC _propPrepareBDC;
        /// <summary>
        /// Field 23, key BA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"propPrepareBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropPrepareBDC propPrepareBDC
        {
          get { return _propPrepareBDC; }
          set { _propPrepareBDC = value; }
        }
      /// <summary>
      /// Null until field 24 is read.
      /// </summary>
      private ResourceLoadBDC _resourceLoadBDC;
        /// <summary>
        /// Field 24, key C2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"resourceLoadBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResourceLoadBDC resourceLoadBDC
        {
          get { return _resourceLoadBDC; }
          set { _resourceLoadBDC = value; }
        }
      /// <summary>
      /// Null until field 25 is read.
      /// </summary>
      private ResourceLoadedResp _resourceLoadedResp;
        /// <summary>
        /// Field 25, key CA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"resourceLoadedResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResourceLoadedResp resourceLoadedResp
        {
          get { return _resourceLoadedResp; }
          set { _resourceLoadedResp = value; }
        }
      /// <summary>
      /// Null until field 26 is read.
      /// </summary>
      private GameStartBDC _gameStartBDC;
        /// <summary>
        /// Field 26, key D2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"gameStartBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameStartBDC gameStartBDC
        {
          get { return _gameStartBDC; }
          set { _gameStartBDC = value; }
        }
      /// <summary>
      /// Null until field 27 is read.
      /// </summary>
      private AddSheepInQueueBDC _addSheepInQueueBDC;
        /// <summary>
        /// Field 27, key DA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"addSheepInQueueBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AddSheepInQueueBDC addSheepInQueueBDC
        {
          get { return _addSheepInQueueBDC; }
          set { _addSheepInQueueBDC = value; }
        }
      /// <summary>
      /// The blank line between the attributes and the property below does not detach them; both
      /// attributes still apply to setDownPropBDC.
      /// </summary>
      private SetDownPropBDC _setDownPropBDC;
        /// <summary>
        /// Field 28, key E2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"setDownPropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]

        public SetDownPropBDC setDownPropBDC
        {
          get { return _setDownPropBDC; }
          set { _setDownPropBDC = value; }
        }
      /// <summary>
      /// Numbered 29; the run continues through 32.
      /// </summary>
      private CollisionPropResp _collisionPropResp;
        /// <summary>
        /// Field 29, key EA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"collisionPropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CollisionPropResp collisionPropResp
        {
          get { return _collisionPropResp; }
          set { _collisionPropResp = value; }
        }
      /// <summary>
      /// Numbered 30, right after the field above.
      /// </summary>
      private CollisionPropBDC _collisionPropBDC;
        /// <summary>
        /// Field 30, key F2 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"collisionPropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CollisionPropBDC collisionPropBDC
        {
          get { return _collisionPropBDC; }
          set { _collisionPropBDC = value; }
        }
      /// <summary>
      /// Numbered 31, right after the field above.
      /// </summary>
      private SetDownSheepResp _setDownSheepResp;
        /// <summary>
        /// Field 31, key FA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"setDownSheepResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetDownSheepResp setDownSheepResp
        {
          get { return _setDownSheepResp; }
          set { _setDownSheepResp = value; }
        }
      /// <summary>
      /// Last of the run 21 to 32; number 33 is not used by any member of this class.
      /// </summary>
      private SetDownSheepBDC _setDownSheepBDC;
        /// <summary>
        /// Field 32: (32 &lt;&lt; 3) | 2 = 258, written as 82 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"setDownSheepBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetDownSheepBDC setDownSheepBDC
        {
          get { return _setDownSheepBDC; }
          set { _setDownSheepBDC = value; }
        }
      /// <summary>
      /// Numbered 34, skipping the unused 33.
      /// </summary>
      private SettleRepotBDC _settleRepotBDC;
        /// <summary>
        /// Field 34, key 92 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"settleRepotBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SettleRepotBDC settleRepotBDC
        {
          get { return _settleRepotBDC; }
          set { _settleRepotBDC = value; }
        }
      /// <summary>
      /// Numbered 35.
      /// </summary>
      private InterfaceUpdateBDC _interfaceUpdateBDC;
        /// <summary>
        /// Field 35, key 9A 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"interfaceUpdateBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InterfaceUpdateBDC interfaceUpdateBDC
        {
          get { return _interfaceUpdateBDC; }
          set { _interfaceUpdateBDC = value; }
        }
        /// <summary>
        /// The deeper indentation from here on has no meaning to the compiler or the serializer;
        /// only the attribute values matter.
        /// </summary>
        private UsePropResp _usePropResp;
        /// <summary>
        /// Field 36, key A2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"usePropResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UsePropResp usePropResp
        {
            get { return _usePropResp; }
            set { _usePropResp = value; }
        }
        /// <summary>
        /// Numbered 37, right after the field above.
        /// </summary>
        private UsePropBDC _usePropBDC;
        /// <summary>
        /// Field 37, key AA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"usePropBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UsePropBDC usePropBDC
        {
            get { return _usePropBDC; }
            set { _usePropBDC = value; }
        }
        /// <summary>
        /// Numbered 38.
        /// </summary>
        private RemoveSheepResp _removeSheepResp;
        /// <summary>
        /// Field 38, key B2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"removeSheepResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RemoveSheepResp removeSheepResp
        {
            get { return _removeSheepResp; }
            set { _removeSheepResp = value; }
        }
        /// <summary>
        /// Numbered 39; 40 to 43 are declared further down among other members.
        /// </summary>
        private RemoveSheepBDC _removeSheepBDC;
        /// <summary>
        /// Field 39, key BA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"removeSheepBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RemoveSheepBDC removeSheepBDC
        {
            get { return _removeSheepBDC; }
            set { _removeSheepBDC = value; }
        }
        /// <summary>
        /// Numbered 45, between the header's 44 and the exit fields' 46.
        /// </summary>
        private GameReGetCommndResp _gameReGetCommndResp;
        /// <summary>
        /// Field 45, key EA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"gameReGetCommndResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameReGetCommndResp gameReGetCommndResp
        {
            get { return _gameReGetCommndResp; }
            set { _gameReGetCommndResp = value; }
        }
        /// <summary>
        /// Starts the run 54 to 59 that ends at gameModeChangeBDC.
        /// </summary>
        private PlayerGiveUpResp _playerGiveUpResp;
        /// <summary>
        /// Field 54, key B2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"playerGiveUpResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerGiveUpResp playerGiveUpResp
        {
            get { return _playerGiveUpResp; }
            set { _playerGiveUpResp = value; }
        }
        /// <summary>
        /// Numbered 55, right after the field above.
        /// </summary>
        private PlayerGiveUpBDC _playerGiveUpBDC;
        /// <summary>
        /// Field 55, key BA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"playerGiveUpBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerGiveUpBDC playerGiveUpBDC
        {
            get { return _playerGiveUpBDC; }
            set { _playerGiveUpBDC = value; }
        }
        /// <summary>
        /// Numbered 56.
        /// </summary>
        private BuffExpireBDC _buffExpireBDC;
        /// <summary>
        /// Field 56, key C2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"buffExpireBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuffExpireBDC buffExpireBDC
        {
            get { return _buffExpireBDC; }
            set { _buffExpireBDC = value; }
        }
        /// <summary>
        /// Numbered 57.
        /// </summary>
        private PlayerAFKBDC _playerAFKBDC;
        /// <summary>
        /// Field 57, key CA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"playerAFKBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerAFKBDC playerAFKBDC
        {
            get { return _playerAFKBDC; }
            set { _playerAFKBDC = value; }
        }
        /// <summary>
        /// Numbered 58.
        /// </summary>
        private PlayerResumeGameBDC _playerResumeGameBDC;
        /// <summary>
        /// Field 58, key D2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"playerResumeGameBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerResumeGameBDC playerResumeGameBDC
        {
            get { return _playerResumeGameBDC; }
            set { _playerResumeGameBDC = value; }
        }
        /// <summary>
        /// Last of the run 54 to 59.
        /// </summary>
        private GameModeChangeBDC _gameModeChangeBDC;
        /// <summary>
        /// Field 59, key DA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"gameModeChangeBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameModeChangeBDC gameModeChangeBDC
        {
            get { return _gameModeChangeBDC; }
            set { _gameModeChangeBDC = value; }
        }
      /// <summary>
      /// Starts the run 119 to 122, placed here rather than after 118.
      /// </summary>
      private SetHandSheepResp _setHandSheepResp;
        /// <summary>
        /// Field 119: (119 &lt;&lt; 3) | 2 = 954, written as BA 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name = @"setHandSheepResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetHandSheepResp setHandSheepResp
        {
          get { return _setHandSheepResp; }
          set { _setHandSheepResp = value; }
        }
      /// <summary>
      /// Numbered 120, right after the field above.
      /// </summary>
      private SetHandSheepBDC _setHandSheepBDC;
        /// <summary>
        /// Field 120, key C2 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name = @"setHandSheepBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetHandSheepBDC setHandSheepBDC
        {
          get { return _setHandSheepBDC; }
          set { _setHandSheepBDC = value; }
        }
      /// <summary>
      /// Numbered 121.
      /// </summary>
      private SetDownFruitBDC _setDownFruitBDC;
        /// <summary>
        /// Field 121, key CA 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(121, IsRequired = false, Name = @"setDownFruitBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetDownFruitBDC setDownFruitBDC
        {
          get { return _setDownFruitBDC; }
          set { _setDownFruitBDC = value; }
        }
      /// <summary>
      /// Last of the run 119 to 122.
      /// </summary>
      private FruitBuffEffectBDC _fruitBuffEffectBDC;
        /// <summary>
        /// Field 122, key D2 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name = @"fruitBuffEffectBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FruitBuffEffectBDC fruitBuffEffectBDC
        {
          get { return _fruitBuffEffectBDC; }
          set { _fruitBuffEffectBDC = value; }
        }
      /// <summary>
      /// Numbered 40, filling part of the gap left after 39 above.
      /// </summary>
      private GetUserEmailResp _getUserEmailResp;
        /// <summary>
        /// Field 40, key C2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"getUserEmailResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserEmailResp getUserEmailResp
        {
          get { return _getUserEmailResp; }
          set { _getUserEmailResp = value; }
        }
      /// <summary>
      /// Numbered 41.
      /// </summary>
      private NewEmailBDC _newEmailBDC;
        /// <summary>
        /// Field 41, key CA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"newEmailBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NewEmailBDC newEmailBDC
        {
          get { return _newEmailBDC; }
          set { _newEmailBDC = value; }
        }
      /// <summary>
      /// Numbered 115, placed between 41 and 42.
      /// </summary>
      private ReadEmailResp _readEmailResp;
        /// <summary>
        /// Field 115, key 9A 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name = @"readEmailResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReadEmailResp readEmailResp
        {
          get { return _readEmailResp; }
          set { _readEmailResp = value; }
        }
      /// <summary>
      /// Numbered 116.
      /// </summary>
      private TakeEmailAttachmentResp _takeEmailAttachmentResp;
        /// <summary>
        /// Field 116, key A2 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name = @"takeEmailAttachmentResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeEmailAttachmentResp takeEmailAttachmentResp
        {
          get { return _takeEmailAttachmentResp; }
          set { _takeEmailAttachmentResp = value; }
        }
      /// <summary>
      /// Numbered 42.
      /// </summary>
      private RemoveEmailResp _removeEmailResp;
        /// <summary>
        /// Field 42, key D2 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"removeEmailResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RemoveEmailResp removeEmailResp
        {
          get { return _removeEmailResp; }
          set { _removeEmailResp = value; }
        }
      /// <summary>
      /// Numbered 117; with 113 to 122 spread across the class, every number in that range is used
      /// once.
      /// </summary>
      private GetUserUnreadEmailCountResp _getUserUnreadEmailCountResp;
        /// <summary>
        /// Field 117, key AA 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name = @"getUserUnreadEmailCountResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserUnreadEmailCountResp getUserUnreadEmailCountResp
        {
          get { return _getUserUnreadEmailCountResp; }
          set { _getUserUnreadEmailCountResp = value; }
        }
      /// <summary>
      /// Numbered 43; with this member, 34 to 51 are all in use.
      /// </summary>
      private PlayerInfoChangeBDC _playerInfoChangeBDC;
        /// <summary>
        /// Field 43, key DA 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"playerInfoChangeBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerInfoChangeBDC playerInfoChangeBDC
        {
          get { return _playerInfoChangeBDC; }
          set { _playerInfoChangeBDC = value; }
        }
      /// <summary>
      /// Numbered 48, after the exit fields' 46 and 47.
      /// </summary>
      private VersionResp _versionResp;
        /// <summary>
        /// Field 48, key 82 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"versionResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VersionResp versionResp
        {
          get { return _versionResp; }
          set { _versionResp = value; }
        }
      /// <summary>
      /// Numbered 49.
      /// </summary>
      private ChangeClothesResp _changeClothesResp;
        /// <summary>
        /// Field 49, key 8A 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"changeClothesResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeClothesResp changeClothesResp
        {
          get { return _changeClothesResp; }
          set { _changeClothesResp = value; }
        }
      /// <summary>
      /// Numbered 50.
      /// </summary>
      private ChangeHeadResp _changeHeadResp;
        /// <summary>
        /// Field 50, key 92 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name = @"changeHeadResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeHeadResp changeHeadResp
        {
          get { return _changeHeadResp; }
          set { _changeHeadResp = value; }
        }
      /// <summary>
      /// Numbered 51; number 52 is not used by any member of this class.
      /// </summary>
      private MyClothesResp _myClothesResp;
        /// <summary>
        /// Field 51, key 9A 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"myClothesResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MyClothesResp myClothesResp
        {
          get { return _myClothesResp; }
          set { _myClothesResp = value; }
        }
      /// <summary>
      /// Numbered 53, skipping the unused 52.
      /// </summary>
      private ChangeNameResp _changeNameResp;
        /// <summary>
        /// Field 53, key AA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"changeNameResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeNameResp changeNameResp
        {
          get { return _changeNameResp; }
          set { _changeNameResp = value; }
        }
      /// <summary>
      /// Numbered 81; number 80 is not used by any member of this class.
      /// </summary>
      private PropExpiredBDC _propExpiredBDC;
        /// <summary>
        /// Field 81: (81 &lt;&lt; 3) | 2 = 650, written as 8A 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"propExpiredBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropExpiredBDC propExpiredBDC
        {
            get { return _propExpiredBDC; }
            set { _propExpiredBDC = value; }
        }
        /// <summary>
        /// Numbered 82.
        /// </summary>
        private ChangeMyClothesBDC _changeMyClothesBDC;
        /// <summary>
        /// Field 82, key 92 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"changeMyClothesBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeMyClothesBDC changeMyClothesBDC
        {
            get { return _changeMyClothesBDC; }
            set { _changeMyClothesBDC = value; }
        }
        /// <summary>
        /// Numbered 95, placed here rather than with 94 and 96 further down.
        /// </summary>
        private GetMyUseingClothesResp _getMyUseingClothesResp;
        /// <summary>
        /// Field 95, key FA 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"getMyUseingClothesResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyUseingClothesResp getMyUseingClothesResp
        {
            get { return _getMyUseingClothesResp; }
            set { _getMyUseingClothesResp = value; }
        }
      /// <summary>
      /// Starts the run 60 to 69 that ends at sendChatMsgBDC.
      /// </summary>
      private SearchFriendResp _searchFriendResp;
        /// <summary>
        /// Field 60, key E2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"searchFriendResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SearchFriendResp searchFriendResp
        {
          get { return _searchFriendResp; }
          set { _searchFriendResp = value; }
        }
      /// <summary>
      /// Numbered 61.
      /// </summary>
      private FriendListResp _friendListResp;
        /// <summary>
        /// Field 61, key EA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"friendListResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendListResp friendListResp
        {
          get { return _friendListResp; }
          set { _friendListResp = value; }
        }
      /// <summary>
      /// Numbered 62.
      /// </summary>
      private FriendInfoChangeBDC _friendInfoChangeBDC;
        /// <summary>
        /// Field 62, key F2 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"friendInfoChangeBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendInfoChangeBDC friendInfoChangeBDC
        {
          get { return _friendInfoChangeBDC; }
          set { _friendInfoChangeBDC = value; }
        }
        /// <summary>
        /// Numbered 63.
        /// </summary>
        private FollowResp _followResp;
        /// <summary>
        /// Field 63: (63 &lt;&lt; 3) | 2 = 506, written as FA 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"followResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FollowResp followResp
        {
            get { return _followResp; }
            set { _followResp = value; }
        }
        /// <summary>
        /// Numbered 64.
        /// </summary>
        private FollowBDC _followBDC;
        /// <summary>
        /// Field 64: (64 &lt;&lt; 3) | 2 = 514, written as 82 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"followBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FollowBDC followBDC
        {
            get { return _followBDC; }
            set { _followBDC = value; }
        }
        /// <summary>
        /// Numbered 65.
        /// </summary>
        private CancelFollowResp _cancelFollowResp;
        /// <summary>
        /// Field 65, key 8A 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"cancelFollowResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CancelFollowResp cancelFollowResp
        {
            get { return _cancelFollowResp; }
            set { _cancelFollowResp = value; }
        }
        /// <summary>
        /// Numbered 66.
        /// </summary>
        private CancelFollowBDC _cancelFollowBDC;
        /// <summary>
        /// Field 66, key 92 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"cancelFollowBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CancelFollowBDC cancelFollowBDC
        {
            get { return _cancelFollowBDC; }
            set { _cancelFollowBDC = value; }
        }
      /// <summary>
      /// Numbered 67.
      /// </summary>
      private FriendInfoResp _friendInfoResp;
        /// <summary>
        /// Field 67, key 9A 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"friendInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendInfoResp friendInfoResp
        {
          get { return _friendInfoResp; }
          set { _friendInfoResp = value; }
        }
      /// <summary>
      /// Numbered 68.
      /// </summary>
      private SendChatMsgResp _sendChatMsgResp;
        /// <summary>
        /// Field 68, key A2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"sendChatMsgResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SendChatMsgResp sendChatMsgResp
        {
          get { return _sendChatMsgResp; }
          set { _sendChatMsgResp = value; }
        }
      /// <summary>
      /// Last of the run 60 to 69; 70 and 71 appear further down.
      /// </summary>
      private SendChatMsgBDC _sendChatMsgBDC;
        /// <summary>
        /// Field 69, key AA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"sendChatMsgBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SendChatMsgBDC sendChatMsgBDC
        {
          get { return _sendChatMsgBDC; }
          set { _sendChatMsgBDC = value; }
        }
      /// <summary>
      /// Numbered 128.
      /// </summary>
      private GetFriendRankListResp _getFriendRankListResp;
        /// <summary>
        /// Field 128: (128 &lt;&lt; 3) | 2 = 1026, written as 82 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name = @"getFriendRankListResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFriendRankListResp getFriendRankListResp
        {
          get { return _getFriendRankListResp; }
          set { _getFriendRankListResp = value; }
        }

      /// <summary>
      /// Numbered 129, right after the field above.
      /// </summary>
      private RecommendFriendResp _recommendFriendResp;
      /// <summary>
      /// Field 129, key 8A 08.
      /// </summary>
      [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name = @"recommendFriendResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RecommendFriendResp recommendFriendResp
      {
        get { return _recommendFriendResp; }
        set { _recommendFriendResp = value; }
      }

        /// <summary>
        /// Numbered 72; 70 and 71 come later in the declarations.
        /// </summary>
        private GetShareRewardInfoResp _getShareRewardInfoResp;
        /// <summary>
        /// Field 72, key C2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"getShareRewardInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetShareRewardInfoResp getShareRewardInfoResp
        {
            get { return _getShareRewardInfoResp; }
            set { _getShareRewardInfoResp = value; }
        }
        /// <summary>
        /// Numbered 73.
        /// </summary>
        private TakeShareRewardResp _takeShareRewardResp;
        /// <summary>
        /// Field 73, key CA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"takeShareRewardResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeShareRewardResp takeShareRewardResp
        {
            get { return _takeShareRewardResp; }
            set { _takeShareRewardResp = value; }
        }
        /// <summary>
        /// Numbered 74.
        /// </summary>
        private ShareRewardInfoRefreshBDC _shareRewardInfoRefreshBDC;
        /// <summary>
        /// Field 74, key D2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"shareRewardInfoRefreshBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ShareRewardInfoRefreshBDC shareRewardInfoRefreshBDC
        {
            get { return _shareRewardInfoRefreshBDC; }
            set { _shareRewardInfoRefreshBDC = value; }
        }
      /// <summary>
      /// Numbered 85, between 84 and 86 in number though far from both here.
      /// </summary>
      private RecordShareResp _recordShareResp;
      /// <summary>
      /// Field 85, key AA 05.
      /// </summary>
      [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"recordShareResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(null)]
      public RecordShareResp recordShareResp
      {
        get { return _recordShareResp; }
        set { _recordShareResp = value; }
      }
        /// <summary>
        /// Numbered 70.
        /// </summary>
        private InvitemessageResq _invitemessageResq;
        /// <summary>
        /// Field 70, key B2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"invitemessageResq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InvitemessageResq invitemessageResq
        {
            get { return _invitemessageResq; }
            set { _invitemessageResq = value; }
        }
        /// <summary>
        /// Numbered 71.
        /// </summary>
        private InvitemessageBDC _invitemessageBDC;
        /// <summary>
        /// Field 71, key BA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"invitemessageBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InvitemessageBDC invitemessageBDC
        {
            get { return _invitemessageBDC; }
            set { _invitemessageBDC = value; }
        }
        /// <summary>
        /// Numbered 75.
        /// </summary>
        private CancelInvitemessageResp _cancelInvitemessageResp;
        /// <summary>
        /// Field 75, key DA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"cancelInvitemessageResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CancelInvitemessageResp cancelInvitemessageResp
        {
            get { return _cancelInvitemessageResp; }
            set { _cancelInvitemessageResp = value; }
        }
        /// <summary>
        /// Numbered 76.
        /// </summary>
        private AgreeInvitemessageResp _agreeInvitemessageResp;
        /// <summary>
        /// Field 76, key E2 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"agreeInvitemessageResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AgreeInvitemessageResp agreeInvitemessageResp
        {
            get { return _agreeInvitemessageResp; }
            set { _agreeInvitemessageResp = value; }
        }
        /// <summary>
        /// Numbered 77; with 78 and 79 declared earlier, 53 to 79 are all in use.
        /// </summary>
        private MsgReGetCommndResp _msgReGetCommndResp;
        /// <summary>
        /// Field 77, key EA 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"msgReGetCommndResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgReGetCommndResp msgReGetCommndResp
        {
            get { return _msgReGetCommndResp; }
            set { _msgReGetCommndResp = value; }
        }
        /// <summary>
        /// Numbered 83.
        /// </summary>
        private MyMissionStatusResp _myMissionStatusResp;
        /// <summary>
        /// Field 83, key 9A 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"myMissionStatusResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MyMissionStatusResp myMissionStatusResp
        {
            get { return _myMissionStatusResp; }
            set { _myMissionStatusResp = value; }
        }
        /// <summary>
        /// Numbered 84.
        /// </summary>
        private TakeMissionRewardsResp _takeMissionRewardsResp;
        /// <summary>
        /// Field 84, key A2 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"takeMissionRewardsResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeMissionRewardsResp takeMissionRewardsResp
        {
            get { return _takeMissionRewardsResp; }
            set { _takeMissionRewardsResp = value; }
        }
      /// <summary>
      /// The property shares its name with its type; C# resolves such uses by context, and
      /// protobuf-net reads only the number 94, so the capitalized Name differing from the other
      /// members has no wire effect.
      /// </summary>
      private GetMyGameSettingResp _GetMyGameSettingResp;
        /// <summary>
        /// Field 94, key F2 05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"GetMyGameSettingResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyGameSettingResp GetMyGameSettingResp
        {
            get { return _GetMyGameSettingResp; }
            set { _GetMyGameSettingResp = value; }
        }
        /// <summary>
        /// Numbered 96; 97 to 100 are not used by any member of this class.
        /// </summary>
        private ChangeMyGameSettingResp _ChangeMyGameSettingResp;
        /// <summary>
        /// Field 96: (96 &lt;&lt; 3) | 2 = 770, written as 82 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = @"ChangeMyGameSettingResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeMyGameSettingResp ChangeMyGameSettingResp
        {
            get { return _ChangeMyGameSettingResp; }
            set { _ChangeMyGameSettingResp = value; }
        }
      /// <summary>
      /// Numbered 101, first after the unused 97 to 100.
      /// </summary>
      private GetGameRoundRecordListResp _getGameRoundRecordListResp;
        /// <summary>
        /// Field 101, key AA 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"getGameRoundRecordListResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameRoundRecordListResp getGameRoundRecordListResp
        {
          get { return _getGameRoundRecordListResp; }
          set { _getGameRoundRecordListResp = value; }
        }
      /// <summary>
      /// Numbered 102.
      /// </summary>
      private SetSaveGameRecordVideoResp _setSaveGameRecordVideoResp;
        /// <summary>
        /// Field 102, key B2 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"setSaveGameRecordVideoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetSaveGameRecordVideoResp setSaveGameRecordVideoResp
        {
          get { return _setSaveGameRecordVideoResp; }
          set { _setSaveGameRecordVideoResp = value; }
        }
      /// <summary>
      /// Numbered 103.
      /// </summary>
      private GetGameRecordVideoResp _getGameRecordVideoResp;
        /// <summary>
        /// Field 103, key BA 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"getGameRecordVideoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameRecordVideoResp getGameRecordVideoResp
        {
          get { return _getGameRecordVideoResp; }
          set { _getGameRecordVideoResp = value; }
        }
      /// <summary>
      /// Numbered 107 though declared before 104 to 106.
      /// </summary>
      private GetGameRoundRecordVideoListResp _getGameRoundRecordVideoListResp;
        /// <summary>
        /// Field 107, key DA 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = @"getGameRoundRecordVideoListResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameRoundRecordVideoListResp getGameRoundRecordVideoListResp
        {
          get { return _getGameRoundRecordVideoListResp; }
          set { _getGameRoundRecordVideoListResp = value; }
        }
      /// <summary>
      /// Numbered 104.
      /// </summary>
      private MyChallengeInfoResp _myChallengeInfoResp;
        /// <summary>
        /// Field 104, key C2 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = @"myChallengeInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MyChallengeInfoResp myChallengeInfoResp
        {
          get { return _myChallengeInfoResp; }
          set { _myChallengeInfoResp = value; }
        }
      /// <summary>
      /// Numbered 105.
      /// </summary>
      private SignInChallengeResp _signInChallengeResp;
        /// <summary>
        /// Field 105, key CA 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"signInChallengeResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SignInChallengeResp signInChallengeResp
        {
          get { return _signInChallengeResp; }
          set { _signInChallengeResp = value; }
        }
      /// <summary>
      /// Numbered 106.
      /// </summary>
      private TakeChallengeRewardsResp _takeChallengeRewardsResp;
        /// <summary>
        /// Field 106, key D2 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name = @"takeChallengeRewardsResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeChallengeRewardsResp takeChallengeRewardsResp
        {
          get { return _takeChallengeRewardsResp; }
          set { _takeChallengeRewardsResp = value; }
        }
      /// <summary>
      /// Numbered 108.
      /// </summary>
      private GetMyMatchSeasonInfoResp _getMyMatchSeasonInfoResp;
        /// <summary>
        /// Field 108, key E2 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = @"getMyMatchSeasonInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyMatchSeasonInfoResp getMyMatchSeasonInfoResp
        {
          get { return _getMyMatchSeasonInfoResp; }
          set { _getMyMatchSeasonInfoResp = value; }
        }
      /// <summary>
      /// Numbered 109.
      /// </summary>
      private NewPlayerMatchSeasonBonusBDC _newPlayerMatchSeasonBonusBDC;
        /// <summary>
        /// Field 109, key EA 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name = @"newPlayerMatchSeasonBonusBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public NewPlayerMatchSeasonBonusBDC newPlayerMatchSeasonBonusBDC
        {
          get { return _newPlayerMatchSeasonBonusBDC; }
          set { _newPlayerMatchSeasonBonusBDC = value; }
        }
      /// <summary>
      /// Numbered 110.
      /// </summary>
      private ChangePlayerMatchLevelBDC _changePlayerMatchLevelBDC;
        /// <summary>
        /// Field 110, key F2 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = @"changePlayerMatchLevelBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangePlayerMatchLevelBDC changePlayerMatchLevelBDC
        {
          get { return _changePlayerMatchLevelBDC; }
          set { _changePlayerMatchLevelBDC = value; }
        }

      /// <summary>
      /// Numbered 111.
      /// </summary>
      private CreateOrderResp _createOrderResp;
        /// <summary>
        /// Field 111, key FA 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name = @"createOrderResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CreateOrderResp createOrderResp
        {
          get { return _createOrderResp; }
          set { _createOrderResp = value; }
        }
      /// <summary>
      /// Numbered 112.
      /// </summary>
      private PayResultBDC _payResultBDC;
        /// <summary>
        /// Field 112: (112 &lt;&lt; 3) | 2 = 898, written as 82 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"payResultBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PayResultBDC payResultBDC
        {
          get { return _payResultBDC; }
          set { _payResultBDC = value; }
        }
        /// <summary>
        /// Starts the run 123 to 127.
        /// </summary>
        private GetFreshManSignInfoResp _getFreshManSignInfoResp;
        /// <summary>
        /// Field 123, key DA 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name = @"getFreshManSignInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFreshManSignInfoResp getFreshManSignInfoResp
        {
            get { return _getFreshManSignInfoResp; }
            set { _getFreshManSignInfoResp = value; }
        }
        /// <summary>
        /// Numbered 124.
        /// </summary>
        private TakeFreshManSignRewardsResp _takeFreshManSignRewardsResp;
        /// <summary>
        /// Field 124, key E2 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name = @"takeFreshManSignRewardsResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeFreshManSignRewardsResp takeFreshManSignRewardsResp
        {
            get { return _takeFreshManSignRewardsResp; }
            set { _takeFreshManSignRewardsResp = value; }
        }
        /// <summary>
        /// Numbered 125.
        /// </summary>
        private GetFinishedFreshmanGuideResp _getFinishedFreshmanGuideResp;
        /// <summary>
        /// Field 125, key EA 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name = @"getFinishedFreshmanGuideResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFinishedFreshmanGuideResp getFinishedFreshmanGuideResp
        {
            get { return _getFinishedFreshmanGuideResp; }
            set { _getFinishedFreshmanGuideResp = value; }
        }
        /// <summary>
        /// Numbered 126.
        /// </summary>
        private MarkFinishedFreshmanGuideResp _markFinishedFreshmanGuideResp;
        /// <summary>
        /// Field 126, key F2 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name = @"markFinishedFreshmanGuideResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MarkFinishedFreshmanGuideResp markFinishedFreshmanGuideResp
        {
            get { return _markFinishedFreshmanGuideResp; }
            set { _markFinishedFreshmanGuideResp = value; }
        }
        /// <summary>
        /// Numbered 127; 128 and 129 sit with the friend fields above.
        /// </summary>
        private GetChatAnnounceResp _getChatAnnounceResp;
        /// <summary>
        /// Field 127: (127 &lt;&lt; 3) | 2 = 1018, written as FA 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name = @"getChatAnnounceResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetChatAnnounceResp getChatAnnounceResp
        {
            get { return _getChatAnnounceResp; }
            set { _getChatAnnounceResp = value; }
        }
        /// <summary>
        /// Numbered 130.
        /// </summary>
        private GetWeeklySignInfoResp _getWeeklySignInfoResp;
        /// <summary>
        /// Field 130, key 92 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name = @"getWeeklySignInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetWeeklySignInfoResp getWeeklySignInfoResp
        {
            get { return _getWeeklySignInfoResp; }
            set { _getWeeklySignInfoResp = value; }
        }
        /// <summary>
        /// Numbered 131.
        /// </summary>
        private TakeWeeklySignRewardsResp _takeWeeklySignRewardsResp;
        /// <summary>
        /// Field 131, key 9A 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name = @"takeWeeklySignRewardsResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeWeeklySignRewardsResp takeWeeklySignRewardsResp
        {
            get { return _takeWeeklySignRewardsResp; }
            set { _takeWeeklySignRewardsResp = value; }
        }
        /// <summary>
        /// Numbered 132.
        /// </summary>
        private ClientInfoResp _clientInfoResp;
        /// <summary>
        /// Field 132, key A2 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name = @"clientInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ClientInfoResp clientInfoResp
        {
            get { return _clientInfoResp; }
            set { _clientInfoResp = value; }
        }
      /// <summary>
      /// Numbered 133.
      /// </summary>
      private GrassLoseBloodBDC _grassLoseBloodBDC;
        /// <summary>
        /// Field 133, key AA 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(133, IsRequired = false, Name = @"grassLoseBloodBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GrassLoseBloodBDC grassLoseBloodBDC
        {
          get { return _grassLoseBloodBDC; }
          set { _grassLoseBloodBDC = value; }
        }

        /// <summary>
        /// Starts the run 134 to 137.
        /// </summary>
        private GetMyWareHouseInfoResp _getMyWareHouseInfoResp;
        /// <summary>
        /// Field 134, key B2 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(134, IsRequired = false, Name = @"getMyWareHouseInfoResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyWareHouseInfoResp getMyWareHouseInfoResp
        {
            get { return _getMyWareHouseInfoResp; }
            set { _getMyWareHouseInfoResp = value; }
        }
        /// <summary>
        /// Numbered 135.
        /// </summary>
        private UpMyWareHouseLevelResp _upMyWareHouseLevelResp;
        /// <summary>
        /// Field 135, key BA 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(135, IsRequired = false, Name = @"upMyWareHouseLevelResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpMyWareHouseLevelResp upMyWareHouseLevelResp
        {
            get { return _upMyWareHouseLevelResp; }
            set { _upMyWareHouseLevelResp = value; }
        }
        /// <summary>
        /// Numbered 136.
        /// </summary>
        private UpMyWareHouseLevelBDC _upMyWareHouseLevelBDC;
        /// <summary>
        /// Field 136, key C2 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(136, IsRequired = false, Name = @"upMyWareHouseLevelBDC", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpMyWareHouseLevelBDC upMyWareHouseLevelBDC
        {
            get { return _upMyWareHouseLevelBDC; }
            set { _upMyWareHouseLevelBDC = value; }
        }
        /// <summary>
        /// Numbered 137.
        /// </summary>
        private QuickUpMyWareHouseLevelResp _quickUpMyWareHouseLevelResp;
        /// <summary>
        /// Field 137, key CA 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name = @"quickUpMyWareHouseLevelResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QuickUpMyWareHouseLevelResp quickUpMyWareHouseLevelResp
        {
            get { return _quickUpMyWareHouseLevelResp; }
            set { _quickUpMyWareHouseLevelResp = value; }
        }

        /// <summary>
        /// Starts the run 138 to 140; 140 is the highest number in this class, so a new member can
        /// take 141 without colliding here.
        /// </summary>
        private AskAdvertisementCodeResp _askAdvertisementCodeResp;
        /// <summary>
        /// Field 138, key D2 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(138, IsRequired = false, Name = @"askAdvertisementCodeResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AskAdvertisementCodeResp askAdvertisementCodeResp
        {
            get { return _askAdvertisementCodeResp; }
            set { _askAdvertisementCodeResp = value; }
        }
        /// <summary>
        /// Numbered 139.
        /// </summary>
        private CheckAdvertisementCodeResp _checkAdvertisementCodeResp;
        /// <summary>
        /// Field 139, key DA 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name = @"checkAdvertisementCodeResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CheckAdvertisementCodeResp checkAdvertisementCodeResp
        {
            get { return _checkAdvertisementCodeResp; }
            set { _checkAdvertisementCodeResp = value; }
        }
        /// <summary>
        /// Numbered 140, the highest field number used by any member of this class.
        /// </summary>
        private GetPlayerUntakeAdvertisementRewardCountResp _getPlayerUntakeAdvertisementRewardCountResp;
        /// <summary>
        /// Field 140: (140 &lt;&lt; 3) | 2 = 1122, written as E2 08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name = @"getPlayerUntakeAdvertisementRewardCountResp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetPlayerUntakeAdvertisementRewardCountResp getPlayerUntakeAdvertisementRewardCountResp
        {
            get { return _getPlayerUntakeAdvertisementRewardCountResp; }
            set { _getPlayerUntakeAdvertisementRewardCountResp = value; }
        }

        /// <summary>
        /// Stays null until protobuf-net meets a field number not declared above; it then holds
        /// those raw fields so that serializing the same instance writes them back.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reached only through an IExtensible
        /// reference. Extensible.GetExtensionObject creates the store when createIfMissing is true
        /// and none exists yet; with false it returns what the field currently holds, which may be
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
}
