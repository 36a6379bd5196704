/*
 * Defines the request envelope that protobuf-net serializes from the client. It carries two
 * integers that are always written, protocolId and messageId, plus one optional nested request
 * object per operation, each bound to its own wire tag. A sender fills the two integers and sets
 * the sub-request for its operation, leaving the others null so protobuf-net leaves them out of
 * the bytes. A receiver reads the same tags back into the matching properties, and fields with
 * tags this class does not declare are kept in the extension object instead of being lost. The
 * class only stores properties, so its tag numbers are the contract shared with the peer.
 */
using System;
using ProtoBuf;

namespace com.melretra.yangyang.protobuf
{
    /// <summary>
    /// The contract Name matters for schema naming only. The binary form carries tag numbers and
    /// wire types, not names, so renaming this class or a property leaves the bytes unchanged,
    /// while changing any tag number breaks compatibility with a peer using the old numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqProtocol")]
    public class ReqProtocol : global::ProtoBuf.IExtensible
    {
        // 协议Id
        private int _protocolId;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when it is 0, so its key byte
        /// 0x08 (tag 1 shifted left 3, wire type 0 varint) is always present. TwosComplement writes
        /// the int as a plain varint: 300 becomes 0xAC 0x02, but any negative value takes ten bytes
        /// because it is sign-extended to 64 bits first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"protocolId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int protocolId
        {
            get { return _protocolId;}
            // Plain assignment with no check. Nothing in the class ties this number to which
            // sub-request is non-null, and the class accepts none, one or several sub-requests set
            // at once, so the caller has to keep them in agreement.
            set {_protocolId = value;}
        }
        // 协议Id  

        // 业务消息Id
        private int _messageId;
        /// <summary>
        /// Declared second, but the number is 28. protobuf-net matches fields by tag, not by order
        /// in the file, so moving properties around is harmless. The key is 28 shifted left 3 =
        /// 224, which is above 127 and so takes two varint bytes (0xE0 0x01), one more than
        /// protocolId's key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name = @"messageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int messageId
        {
            get { return _messageId; }
            // Also required, so a value is written even when it is left at 0, and a receiver
            // always gets something for tag 28.
            set { _messageId = value; }
        }  
        // 业务消息Id

        // 注册
        private RegisterReq _registerReq;
        /// <summary>
        /// Optional nested message at tag 2 with wire type 2 (length-delimited). Its key is 2
        /// shifted left 3 plus 2 = 18 (0x12), followed by the byte length of the RegisterReq and
        /// then its bytes. While the property is null nothing is written for it, and
        /// DefaultValue(null) records null as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"registerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RegisterReq registerReq
        {
            get { return _registerReq;}
            // Setting null drops the registration payload from the next serialization. On a
            // freshly deserialized instance this reads null when tag 2 was absent, because the
            // backing field has no initializer.
            set {_registerReq = value;}
        }
        // 注册

        // 登陆
        private LoginReq _loginReq;
        /// <summary>
        /// Key 3 shifted left 3 plus 2 = 26 (0x1A). Tags 1 to 15 keep a one-byte key, so this
        /// request and the other low-numbered ones cost one byte less on the wire than tags 16 and
        /// above.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"loginReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public LoginReq loginReq
        {
            get { return _loginReq;}
            set {_loginReq = value;}
        }
        // 登陆

        // keepAlive
        private KeepAliveReq _keepAliveReq;
        /// <summary>
        /// Tag 4, key 0x22. A non-null but empty KeepAliveReq is still written as the key plus a
        /// zero length byte (two bytes in total), which the receiver can tell apart from a null
        /// property that writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"keepAliveReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public KeepAliveReq keepAliveReq
        {
            get { return _keepAliveReq;}
            // The section has no closing marker comment like its neighbours. That has no effect on
            // serialization, which only looks at the attributes.
            set {_keepAliveReq = value;}
        }

        // 绑定三方Id
        private BindThirdIdReq _bindThirdIdReq;
        /// <summary>
        /// Tag 55 needs a two-byte key: 55 shifted left 3 plus 2 = 442, encoded as 0xBA 0x03. Tags
        /// here are scattered rather than grouped by feature, so a new field must take a number
        /// that no other property in the class uses.
        /// </summary>
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"bindThirdIdReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BindThirdIdReq bindThirdIdReq
        {
            get { return _bindThirdIdReq; }
            set { _bindThirdIdReq = value; }
        }
        // 绑定三方Id


        // 检测是否绑定三方Id
        private CheckBindThirdIdReq _checkBindThirdIdReq;
        /// <summary>
        /// Tag 72. protobuf-net refuses to build a model with two members on the same field number,
        /// so a clash shows up when the type is first serialized, not at compile time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name = @"checkBindThirdIdReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CheckBindThirdIdReq checkBindThirdIdReq
        {
            get { return _checkBindThirdIdReq; }
            set { _checkBindThirdIdReq = value; }
        }
        // 检测是否绑定三方Id


        // 检测是否绑定游戏账号
        private CheckBindPlayerReq _checkBindPlayerReq;
        /// <summary>
        /// Tag 73 sits next to the email tags 74 to 76 declared further down. The number order in
        /// this file does not follow the declaration order, so check the whole class before picking
        /// a free number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name = @"checkBindPlayerReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CheckBindPlayerReq checkBindPlayerReq
        {
            get { return _checkBindPlayerReq; }
            set { _checkBindPlayerReq = value; }
        }
        // 检测是否绑定游戏账号

        // 获取模式信息
        private ModeReq _modeReq;
        /// <summary>
        /// Tag 5, key 0x2A. Like the other optional members, this property holds no value until a
        /// caller assigns one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"modeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ModeReq modeReq
        {
            get { return _modeReq; }
            set { _modeReq = value; }
        }
        // 获取模式信息

        // 获取模式房间
        private RoomReq _roomReq;
        /// <summary>
        /// Tag 6. Tag 7 is not declared anywhere in the class, so a peer that sends tag 7 has it
        /// stored in the extension object rather than bound to a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"roomReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoomReq roomReq
        {
            get { return _roomReq; }
            set { _roomReq = value; }
        }
        // 获取模式房间

        // 获取房间桌子
        private EnterTableReq _enterTableReq;
        /// <summary>
        /// Tag 8, key 8 shifted left 3 plus 2 = 66 (0x42), still a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"enterTableReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public EnterTableReq enterTableReq
        {
            get { return _enterTableReq; }
            set { _enterTableReq = value; }
        }
        // 获取房间桌子

        // 退出桌子
        private ExitTableReq _exitTableReq;
        /// <summary>
        /// Exit uses tag 30 while enter uses tag 8. Only the property names pair them up; the
        /// numbers have no relation.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"exitTableReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ExitTableReq exitTableReq
        {
            get { return _exitTableReq; }
            set { _exitTableReq = value; }
        }
        // 退出桌子

        // 获取道具信息
        private PropInfoReq _propInfoReq;
        /// <summary>
        /// Tag 11. Tags 9 and 10 are not declared here and fall into the extension object if they
        /// arrive.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"propInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropInfoReq propInfoReq
        {
            get { return _propInfoReq; }
            set { _propInfoReq = value; }
        }
        // 获取道具信息

        // 获取道具背包
        private PropBagReq _propBagReq;
        /// <summary>
        /// Tag 12, one-byte key 0x62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"propBagReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropBagReq propBagReq
        {
            get { return _propBagReq; }
            set { _propBagReq = value; }
        }
        // 获取道具背包

        // 解锁技能
        private UnLockSkillReq _unLockSkillReq;
        /// <summary>
        /// Tag 13. Assigning a new object replaces any earlier one; the setter keeps no history.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"unLockSkillReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UnLockSkillReq unLockSkillReq
        {
            get { return _unLockSkillReq; }
            set { _unLockSkillReq = value; }
        }
        // 解锁技能

        // 购买道具
        private BuyPropReq _buyPropReq;
        /// <summary>
        /// Tag 14, key 0x72.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"buyPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuyPropReq buyPropReq
        {
            get { return _buyPropReq; }
            set { _buyPropReq = value; }
        }
        // 购买道具

        // 获取道具孔信息
        private PropHoleReq _propHoleReq;
        /// <summary>
        /// Tag 15 is the last tag with a one-byte key: 15 shifted left 3 plus 2 = 122 (0x7A).
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"propHoleReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropHoleReq propHoleReq
        {
            get { return _propHoleReq; }
            set { _propHoleReq = value; }
        }
        // 获取道具孔信息

        // 保存道具孔
        private SavePropHoleReq _savePropHoleReq;
        /// <summary>
        /// Tag 16 is the first two-byte key: 16 shifted left 3 plus 2 = 130, encoded as 0x82 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"savePropHoleReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SavePropHoleReq savePropHoleReq
        {
            get { return _savePropHoleReq; }
            set { _savePropHoleReq = value; }
        }
        // 保存道具孔

        // 购买道具孔
        private BuyPropHoleReq _buyPropHoleReq;
        /// <summary>
        /// Tag 17, two-byte key. The getter and setter only touch the backing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"buyPropHoleReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuyPropHoleReq buyPropHoleReq
        {
            get { return _buyPropHoleReq; }
            set { _buyPropHoleReq = value; }
        }
        // 购买道具孔

        // 购买商城道具
        private BuyMallPropReq _buyMallPropReq;
        /// <summary>
        /// Tag 51. Tag 50 is not declared in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"buyMallPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuyMallPropReq buyMallPropReq
        {
            get { return _buyMallPropReq; }
            set { _buyMallPropReq = value; }
        }
        // 购买商城道具

        #region  开启宝箱
        // 打开宝箱
        private OpenTreasureBoxReq _openTreasureBoxReq;
        /// <summary>
        /// Tag 56 opens a run of consecutive numbers, 56 to 59, all inside this region. Regions are
        /// editor folding only and have no effect on the contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"openTreasureBoxReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OpenTreasureBoxReq openTreasureBoxReq
        {
            get { return _openTreasureBoxReq; }
            set { _openTreasureBoxReq = value; }
        }
        // 打开宝箱


        // 请求玩家当前宝箱列表
        private GetUserTreasureInfoReq _getUserTreasureInfoReq;
        /// <summary>
        /// Tag 57, optional like the rest of the region.
        /// </summary>
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name = @"getUserTreasureInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserTreasureInfoReq getUserTreasureInfoReq
        {
            get { return _getUserTreasureInfoReq; }
            set { _getUserTreasureInfoReq = value; }
        }
        // 请求玩家当前宝箱列表
        // 开启宝箱





        // 获取当前所有解锁道具
        private GetAllUserPropInfosReq _getAllUserPropInfosReq;
        /// <summary>
        /// Tag 58. The region marker above and the closing comment below do not affect
        /// serialization; only the ProtoMember attributes count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name = @"getAllUserPropInfosReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetAllUserPropInfosReq getAllUserPropInfosReq
        {
            get { return _getAllUserPropInfosReq; }
            set { _getAllUserPropInfosReq = value; }
        }
        // 获取当前所有解锁道具



        // 获取敌方所有解锁道具
        private GetAllUnlockPropReq _getAllUnlockPropReq;
        /// <summary>
        /// Tag 59, the last number in the run that started at 56.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name = @"getAllUnlockPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetAllUnlockPropReq getAllUnlockPropReq
        {
            get { return _getAllUnlockPropReq; }
            set { _getAllUnlockPropReq = value; }
        }
        // 获取敌方所有解锁道具
        #endregion

        // 游戏准备
        private GamePrepareReq _gamePrepareReq;
        /// <summary>
        /// Tag 18. The in-game requests from here down use low two-digit tags, except the
        /// manual-deal request at 77 and the give-up request at 37.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"gamePrepareReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GamePrepareReq gamePrepareReq
        {
            get { return _gamePrepareReq; }
            set { _gamePrepareReq = value; }
        }
        // 游戏准备

        // 设置羊数目
        private PropPreparedReq _propPreparedReq;
        /// <summary>
        /// Tag 19. The comment above and the property name describe different things; only the tag
        /// and the type shape what is sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"propPreparedReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropPreparedReq propPreparedReq
        {
            get { return _propPreparedReq; }
            set { _propPreparedReq = value; }
        }
        // 设置羊数目

        // 资源加载完成
        private ResourceLoadedReq _resourceLoadedReq;
        /// <summary>
        /// Tag 20, key 20 shifted left 3 plus 2 = 162, encoded as 0xA2 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"resourceLoadedReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ResourceLoadedReq resourceLoadedReq
        {
            get { return _resourceLoadedReq; }
            set { _resourceLoadedReq = value; }
        }
        // 资源加载完成

        // 碰撞道具
        private CollisionPropReq _collisionPropReq;
        /// <summary>
        /// Tag 21. A null value here just means nothing is written for tag 21.
        /// </summary>
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"collisionPropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CollisionPropReq collisionPropReq
        {
            get { return _collisionPropReq; }
            set { _collisionPropReq = value; }
        }
        // 碰撞道具

        // 放置羊
        private SetDownSheepReq _setDownSheepReq;
        /// <summary>
        /// Tag 22. Tag 23 is not declared, so the next property jumps to 24.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"setDownSheepReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetDownSheepReq setDownSheepReq
        {
            get { return _setDownSheepReq; }
            set { _setDownSheepReq = value; }
        }
        // 放置羊

        // 使用道具
        private UsePropReq _usePropReq;
        /// <summary>
        /// Tag 24, two-byte key 0xC2 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"usePropReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UsePropReq usePropReq
        {
            get { return _usePropReq; }
            set { _usePropReq = value; }
        }
        // 使用道具

        // 放回羊
        private RemoveSheepReq _removeSheepReq;
        /// <summary>
        /// Tag 25. The setter does not clear other sub-requests, so anyone reusing one ReqProtocol
        /// instance must null out earlier payloads themselves.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"removeSheepReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RemoveSheepReq removeSheepReq
        {
            get { return _removeSheepReq; }
            set { _removeSheepReq = value; }
        }
        // 放回羊

        // 重新拉取游戏命令
        private GameReGetCommndReq _gameReGetCommndReq;
        /// <summary>
        /// Tag 29. Keep it distinct from messageId at 28 and exitTableReq at 30, which sit on
        /// either side of it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"gameReGetCommndReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameReGetCommndReq gameReGetCommndReq
        {
            get { return _gameReGetCommndReq; }
            set { _gameReGetCommndReq = value; }
        }
        // 重新拉取游戏命令

        // 手动发牌
        private SetHandSheepReq _setHandSheepReq;
        /// <summary>
        /// Tag 77, declared here among the game requests although its number falls between the
        /// email tags (74 to 76) and the sign-in tags (78, 79).
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"setHandSheepReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetHandSheepReq setHandSheepReq
        {
            get { return _setHandSheepReq; }
            set { _setHandSheepReq = value; }
        }
        // 手动发牌

        // 角色放弃
        private PlayerGiveUpReq _playerGiveUpReq;
        /// <summary>
        /// Tag 37, key 37 shifted left 3 plus 2 = 298, encoded as 0xAA 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"playerGiveUpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerGiveUpReq playerGiveUpReq
        {
            get { return _playerGiveUpReq; }
            set { _playerGiveUpReq = value; }
        }
        // 角色放弃
        // 获取用户邮件信息
        private GetUserEmailReq _getUserEmailReq;
        /// <summary>
        /// Tag 26, optional nested message with the same null-means-absent rule as the others.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"getUserEmailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserEmailReq getUserEmailReq
        {
            get { return _getUserEmailReq; }
            set { _getUserEmailReq = value; }
        }
        // 获取用户邮件信息

        #region 删除邮件
        private RemoveEmailReq _removeEmailReq;
        /// <summary>
        /// Tag 27. The region holds four email requests on tags 27, 74, 75 and 76.
        /// </summary>
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"removeEmailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RemoveEmailReq removeEmailReq
        {
            get { return _removeEmailReq; }
            set { _removeEmailReq = value; }
        }


        /// <summary>
        /// Backing field for the email read request. It starts as null, so nothing is sent until a
        /// value is assigned.
        /// </summary>
        private ReadEmailReq _readEmailReq;
        /// <summary>
        /// Tag 74. The other members of this region have no descriptive comments; the attribute is
        /// the only binding to the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name = @"readEmailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReadEmailReq readEmailReq
        {
            get { return _readEmailReq; }
            set { _readEmailReq = value; }
        }



        /// <summary>
        /// Backing field for the attachment request, null by default.
        /// </summary>
        private TakeEmailAttachmentReq _takeEmailAttachmentReq;
        /// <summary>
        /// Tag 75, two-byte key 0xDA 0x04 (75 shifted left 3 plus 2 = 602).
        /// </summary>
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name = @"takeEmailAttachmentReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeEmailAttachmentReq takeEmailAttachmentReq
        {
            get { return _takeEmailAttachmentReq; }
            set { _takeEmailAttachmentReq = value; }
        }


        /// <summary>
        /// Backing field for the unread-count request, null by default.
        /// </summary>
        private GetUserUnreadEmailCountReq _getUserUnreadEmailCountReq;
        /// <summary>
        /// Tag 76, the last of the email group.
        /// </summary>
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name = @"getUserUnreadEmailCountReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetUserUnreadEmailCountReq getUserUnreadEmailCountReq
        {
            get { return _getUserUnreadEmailCountReq; }
            set { _getUserUnreadEmailCountReq = value; }
        }
        #endregion


        // 检查版本
        private VersionReq _versionReq;
        /// <summary>
        /// Tag 31, declared outside any region.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"versionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VersionReq versionReq
        {
            get { return _versionReq; }
            set { _versionReq = value; }
        }




        #region 卡牌衣服

        // 穿衣服
        private ChangeClothesReq _changeClothesReq;
        /// <summary>
        /// Tag 32, key 0x82 0x02 (32 shifted left 3 plus 2 = 258).
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"changeClothesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeClothesReq changeClothesReq
        {
            get { return _changeClothesReq; }
            set { _changeClothesReq = value; }
        }
        // 穿衣服



        // 修改头像
        private ChangeHeadReq _changeHeadReq;
        /// <summary>
        /// Tag 33. The getter returns whatever the setter last stored, or null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"changeHeadReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeHeadReq changeHeadReq
        {
            get { return _changeHeadReq; }
            set { _changeHeadReq = value; }
        }
        // 修改头像



        // 请求我的衣服列表
        private MyClothesReq _myClothesReq;
        /// <summary>
        /// Tag 34. Tag 35 is not declared in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"myClothesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MyClothesReq myClothesReq
        {
            get { return _myClothesReq; }
            set { _myClothesReq = value; }
        }
        // 请求我的衣服列表

        // 获取我当前使用的卡牌
        private GetMyUseingClothesReq _getMyUseingClothesReq;
        /// <summary>
        /// Tag 60 sits in this region although its neighbours use 32 to 34. Tag numbers do not need
        /// to be contiguous within a region.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name = @"getMyUseingClothesReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyUseingClothesReq getMyUseingClothesReq
        {
            get { return _getMyUseingClothesReq; }
            set { _getMyUseingClothesReq = value; }
        }
        // 获取我当前使用的卡牌

        #endregion // 卡牌衣服


        // 更换昵称
        private ChangeNameReq _changeNameReq;
        /// <summary>
        /// Tag 36, declared between regions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"changeNameReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeNameReq changeNameReq
        {
            get { return _changeNameReq; }
            set { _changeNameReq = value; }
        }
        // 更换昵称




        #region 好友系统
        // 搜索好友
        private SearchFriendReq _searchFriendReq;
        /// <summary>
        /// Tag 43 is declared first in this region, though the region's numbers run 38 to 48 plus
        /// 54, 83 and 84. Declaration order has no effect on reading or writing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"searchFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SearchFriendReq searchFriendReq
        {
            get { return _searchFriendReq; }
            set { _searchFriendReq = value; }
        }
        // 搜索好友



        // 请求好友列表
        private FriendListReq _friendListReq;
        /// <summary>
        /// Tag 38, optional nested message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"friendListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendListReq friendListReq
        {
            get { return _friendListReq; }
            set { _friendListReq = value; }
        }
        // 请求好友列表



        // 关注
        private FollowReq _followReq;
        /// <summary>
        /// Tag 39. Follow and cancel-follow (46) are separate properties, and nothing stops both
        /// from being set on one envelope.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"followReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FollowReq followReq
        {
            get { return _followReq; }
            set { _followReq = value; }
        }
        // 关注


        // 请求好友详情
        private FriendInfoReq _friendInfoReq;
        /// <summary>
        /// Tag 40.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"friendInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FriendInfoReq friendInfoReq
        {
            get { return _friendInfoReq; }
            set { _friendInfoReq = value; }
        }
        // 请求好友详情



        // 发送聊天消息
        private SendChatMsgReq _sendChatMsgReq;
        /// <summary>
        /// Tag 41, key 0xCA 0x02 (41 shifted left 3 plus 2 = 330).
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"sendChatMsgReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SendChatMsgReq sendChatMsgReq
        {
            get { return _sendChatMsgReq; }
            set { _sendChatMsgReq = value; }
        }
        // 发送聊天消息



        // 取消关注
        private CancelFollowReq _cancelFollowReq;
        /// <summary>
        /// Tag 46.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name = @"cancelFollowReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CancelFollowReq cancelFollowReq
        {
            get { return _cancelFollowReq; }
            set { _cancelFollowReq = value; }
        }
        // 取消关注




        // 请求分享信息
        private GetShareRewardInfoReq _getShareRewardInfoReq;
        /// <summary>
        /// Tag 44, paired by name with the reward request at 45.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"getShareRewardInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetShareRewardInfoReq getShareRewardInfoReq
        {
            get { return _getShareRewardInfoReq; }
            set { _getShareRewardInfoReq = value; }
        }
        // 请求分享信息

        // 接受分享奖励
        private TakeShareRewardReq _takeShareRewardReq;
        /// <summary>
        /// Tag 45.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"takeShareRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeShareRewardReq takeShareRewardReq
        {
            get { return _takeShareRewardReq; }
            set { _takeShareRewardReq = value; }
        }
        // 接受分享奖励



        // 统计分享
        private RecordShareReq _recordShareReq;
        /// <summary>
        /// Tag 54, a number well above the rest of this region.
        /// </summary>
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"recordShareReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RecordShareReq recordShareReq
        {
            get { return _recordShareReq; }
            set { _recordShareReq = value; }
        }
        // 统计分享

        // 获取好友排行榜信息
        private GetFriendRankListReq _getFriendRankListReq;
        /// <summary>
        /// Tag 83, key 83 shifted left 3 plus 2 = 666, encoded as 0x9A 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"getFriendRankListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFriendRankListReq getFriendRankListReq
        {
            get { return _getFriendRankListReq; }
            set { _getFriendRankListReq = value; }
        }
        // 获取好友排行榜信息


        // 推荐好友
        private RecommendFriendReq _recommendFriendReq;
        /// <summary>
        /// Tag 84.
        /// </summary>
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name = @"recommendFriendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RecommendFriendReq recommendFriendReq
        {
            get { return _recommendFriendReq; }
            set { _recommendFriendReq = value; }
        }
        // 推荐好友


        // 邀请好友对战
        private InvitemessageReq _invitemessageReq;
        /// <summary>
        /// Tag 42. Invite, cancel (47) and agree (48) are three independent properties with no
        /// shared state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"invitemessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public InvitemessageReq invitemessageReq
        {
            get { return _invitemessageReq; }
            set { _invitemessageReq = value; }
        }
        // 邀请好友对战


        // 取消邀请好友对战
        private CancelInvitemessageReq _cancelInvitemessageReq;
        /// <summary>
        /// Tag 47.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name = @"cancelInvitemessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CancelInvitemessageReq cancelInvitemessageReq
        {
            get { return _cancelInvitemessageReq; }
            set { _cancelInvitemessageReq = value; }
        }
        // 取消邀请好友对战



        // 同意邀请对战好友
        private AgreeInvitemessageReq _agreeInvitemessageReq;
        /// <summary>
        /// Tag 48, the last of the invite group.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"agreeInvitemessageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AgreeInvitemessageReq agreeInvitemessageReq
        {
            get { return _agreeInvitemessageReq; }
            set { _agreeInvitemessageReq = value; }
        }
        // 同意邀请对战好友

        #endregion // 好友系统

        // 拉取消息命令
        private MsgReGetCommndReq _msgReGetCommndReq;
        /// <summary>
        /// Tag 49, declared outside any region.
        /// </summary>
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"msgReGetCommndReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MsgReGetCommndReq msgReGetCommndReq
        {
            get { return _msgReGetCommndReq; }
            set { _msgReGetCommndReq = value; }
        }
        // 拉取消息命令

        #region 任务部分
        // 获取任务信息
        private MyMissionStatusReq _myMissionStatusReq;
        /// <summary>
        /// Tag 52. The mission region holds tags 52 and 53.
        /// </summary>
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"myMissionStatusReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MyMissionStatusReq myMissionStatusReq
        {
            get { return _myMissionStatusReq; }
            set { _myMissionStatusReq = value; }
        }
        // 获取任务信息

        // 领取任务奖励
        private TakeMissionRewardsReq _takeMissionRewardsReq;
        /// <summary>
        /// Tag 53.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"takeMissionRewardsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeMissionRewardsReq takeMissionRewardsReq
        {
            get { return _takeMissionRewardsReq; }
            set { _takeMissionRewardsReq = value; }
        }
        // 领取任务奖励

        #endregion // 任务部分

        #region 游戏内的设置部分
        // 获取游戏设置
        private GetMyGameSettingReq _getMyGameSettingReq;
        /// <summary>
        /// Tag 61 starts the consecutive run 61 to 65 in this region, followed by 69.
        /// </summary>
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name = @"getMyGameSettingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyGameSettingReq getMyGameSettingReq
        {
            get { return _getMyGameSettingReq; }
            set { _getMyGameSettingReq = value; }
        }
        // 获取游戏设置

        // 修改游戏设置
        private ChangeMyGameSettingReq _changeMyGameSettingReq;
        /// <summary>
        /// Tag 62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name = @"changeMyGameSettingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChangeMyGameSettingReq changeMyGameSettingReq
        {
            get { return _changeMyGameSettingReq; }
            set { _changeMyGameSettingReq = value; }
        }
        // 修改游戏设置

        // 获取我的游戏战报
        private GetGameRoundRecordListReq _getGameRoundRecordListReq;
        /// <summary>
        /// Tag 63.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"getGameRoundRecordListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameRoundRecordListReq getGameRoundRecordListReq
        {
            get { return _getGameRoundRecordListReq; }
            set { _getGameRoundRecordListReq = value; }
        }
        // 获取我的游戏战报

        // 设置保存为录像
        private SetSaveGameRecordVideoReq _setSaveGameRecordVideoReq;
        /// <summary>
        /// Tag 64, key 64 shifted left 3 plus 2 = 514, encoded as 0x82 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name = @"setSaveGameRecordVideoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SetSaveGameRecordVideoReq setSaveGameRecordVideoReq
        {
            get { return _setSaveGameRecordVideoReq; }
            set { _setSaveGameRecordVideoReq = value; }
        }
        // 设置保存为录像


        // 获取我的游戏录像
        private GetGameRecordVideoReq _getGameRecordReq;
        /// <summary>
        /// The property and its Name say getGameRecordReq while the type is GetGameRecordVideoReq.
        /// Only tag 65 and the type's own layout affect the bytes, so renaming the property would
        /// not change the encoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"getGameRecordReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameRecordVideoReq getGameRecordReq
        {
            get { return _getGameRecordReq; }
            set { _getGameRecordReq = value; }
        }
        // 获取我的游戏录像

        // 获取我的游戏经历某场战报下的所有录像列表
        private GetGameRoundRecordVideoListReq _getGameRoundRecordVideoListReq;
        /// <summary>
        /// Tag 69, placed here though 66 to 68 belong to the challenge region below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"getGameRoundRecordVideoListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetGameRoundRecordVideoListReq getGameRoundRecordVideoListReq
        {
            get { return _getGameRoundRecordVideoListReq; }
            set { _getGameRoundRecordVideoListReq = value; }
        }
        // 获取我的游戏经历某场战报下的所有录像列表
        #endregion // 游戏内的设置部分


        #region 挑战部分
        // 获取我的挑战信息
        private MyChallengeInfoReq _myChallengeInfoReq;
        /// <summary>
        /// Tag 66. The challenge region holds 66, 67, 68 and 70.
        /// </summary>
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"myChallengeInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MyChallengeInfoReq myChallengeInfoReq
        {
            get { return _myChallengeInfoReq; }
            set { _myChallengeInfoReq = value; }
        }
        // 获取我的挑战信息


        // 签到当日挑战之王
        private SignInChallengeReq _signInChallengeReq;
        /// <summary>
        /// Tag 67.
        /// </summary>
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"signInChallengeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SignInChallengeReq signInChallengeReq
        {
            get { return _signInChallengeReq; }
            set { _signInChallengeReq = value; }
        }
        // 签到当日挑战之王




        // 领取挑战奖励
        private TakeChallengeRewardsReq _takeChallengeRewardsReq;
        /// <summary>
        /// Tag 68.
        /// </summary>
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"takeChallengeRewardsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeChallengeRewardsReq takeChallengeRewardsReq
        {
            get { return _takeChallengeRewardsReq; }
            set { _takeChallengeRewardsReq = value; }
        }
        // 领取挑战奖励


        // 获取我的当前赛季信息
        private GetMyMatchSeasonInfoReq _getMyMatchSeasonInfoReq;
        /// <summary>
        /// Tag 70. Tags 69 and 71 are declared in other regions.
        /// </summary>
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"getMyMatchSeasonInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyMatchSeasonInfoReq getMyMatchSeasonInfoReq
        {
            get { return _getMyMatchSeasonInfoReq; }
            set { _getMyMatchSeasonInfoReq = value; }
        }
        // 获取我的当前赛季信息
        #endregion // 挑战部分



        #region 充值部分
        // 下单
        private CreateOrderReq _createOrderReq;
        /// <summary>
        /// Tag 71, the only member of its region.
        /// </summary>
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name = @"createOrderReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CreateOrderReq createOrderReq
        {
            get { return _createOrderReq; }
            set { _createOrderReq = value; }
        }
        // 下单
        #endregion



        #region 新手签到

        // 获取新手签到信息
        private GetFreshManSignInfoReq _getFreshManSignInfoReq;
        /// <summary>
        /// Tag 78.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"getFreshManSignInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFreshManSignInfoReq getFreshManSignInfoReq
        {
            get { return _getFreshManSignInfoReq; }
            set { _getFreshManSignInfoReq = value; }
        }
        // 获取新手签到信息

        // 领取新手签到奖励
        private TakeFreshManSignRewardsReq _takeFreshManSignRewardsReq;
        /// <summary>
        /// Tag 79.
        /// </summary>
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"takeFreshManSignRewardsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeFreshManSignRewardsReq takeFreshManSignRewardsReq
        {
            get { return _takeFreshManSignRewardsReq; }
            set { _takeFreshManSignRewardsReq = value; }
        }
        // 领取新手签到奖励

        #endregion // 新手签到


        #region  七日寻宝


        // 获取七日寻宝信息
        private GetWeeklySignInfoReq _getWeeklySignInfoReq;
        /// <summary>
        /// Tag 85. This region is declared before the guide region, although its numbers are
        /// higher.
        /// </summary>
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"getWeeklySignInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetWeeklySignInfoReq getWeeklySignInfoReq
        {
            get { return _getWeeklySignInfoReq; }
            set { _getWeeklySignInfoReq = value; }
        }
        // 获取七日寻宝信息

        // 领取七日寻宝奖励
        private TakeWeeklySignRewardsReq _takeWeeklySignRewardsReq;
        /// <summary>
        /// Tag 86.
        /// </summary>
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name = @"takeWeeklySignRewardsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TakeWeeklySignRewardsReq takeWeeklySignRewardsReq
        {
            get { return _takeWeeklySignRewardsReq; }
            set { _takeWeeklySignRewardsReq = value; }
        }
        // 领取七日寻宝奖励

        #endregion //  七日寻宝



         #region 新手引导


        // 获取最新已经完成的新手引导ID
        private GetFinishedFreshmanGuideReq _getFinishedFreshmanGuideReq;
        /// <summary>
        /// Tag 80.
        /// </summary>
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name = @"getFinishedFreshmanGuideReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetFinishedFreshmanGuideReq getFinishedFreshmanGuideReq
        {
            get { return _getFinishedFreshmanGuideReq; }
            set { _getFinishedFreshmanGuideReq = value; }
        }
        // 获取最新已经完成的新手引导ID

        // 新手引导完成
        private MarkFinishedFreshmanGuideReq _markFinishedFreshmanGuideReq;
        /// <summary>
        /// Tag 81.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"markFinishedFreshmanGuideReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public MarkFinishedFreshmanGuideReq markFinishedFreshmanGuideReq
        {
            get { return _markFinishedFreshmanGuideReq; }
            set { _markFinishedFreshmanGuideReq = value; }
        }
        // 新手引导完成

        #endregion // 新手引导



        #region 播报
        // 获取最近的播报信息
        private GetChatAnnounceReq _getChatAnnounceReq;
        /// <summary>
        /// Tag 82.
        /// </summary>
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"getChatAnnounceReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetChatAnnounceReq getChatAnnounceReq
        {
            get { return _getChatAnnounceReq; }
            set { _getChatAnnounceReq = value; }
        }
	    // 获取最近的播报信息
        #endregion // 播报

        #region 角色信息
        // 通知后端角色的客户端信息
        private ClientInfoReq _clientInfoReq;
        /// <summary>
        /// Tag 87.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"clientInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ClientInfoReq clientInfoReq
        {
            get { return _clientInfoReq; }
            set { _clientInfoReq = value; }
        }
        // 通知后端角色的客户端信息
        #endregion


        #region 仓库
        // 获取我的仓库信息
        private GetMyWareHouseInfoReq _getMyWareHouseInfoReq;
        /// <summary>
        /// Tag 88. The warehouse region holds the consecutive numbers 88 to 90.
        /// </summary>
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = @"getMyWareHouseInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetMyWareHouseInfoReq getMyWareHouseInfoReq
        {
            get { return _getMyWareHouseInfoReq; }
            set { _getMyWareHouseInfoReq = value; }
        }

        // 提升我的仓库等级
        private UpMyWareHouseLevelReq _upMyWareHouseLevelReq;
        /// <summary>
        /// Tag 89.
        /// </summary>
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"upMyWareHouseLevelReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UpMyWareHouseLevelReq upMyWareHouseLevelReq
        {
            get { return _upMyWareHouseLevelReq; }
            set { _upMyWareHouseLevelReq = value; }
        }

        // 快速升级我的仓库
        private QuickUpMyWareHouseLevelReq _quickUpMyWareHouseLevelReq;
        /// <summary>
        /// Tag 90.
        /// </summary>
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"quickUpMyWareHouseLevelReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public QuickUpMyWareHouseLevelReq quickUpMyWareHouseLevelReq
        {
            get { return _quickUpMyWareHouseLevelReq; }
            set { _quickUpMyWareHouseLevelReq = value; }
        }
        #endregion


        #region 广告
        // 请求广告验证码
        private AskAdvertisementCodeReq _askAdvertisementCodeReq;
        /// <summary>
        /// Tag 91. The advertisement region holds 91 to 93, and 93 is the highest tag in the class,
        /// so a new field can safely take a number above it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"askAdvertisementCodeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AskAdvertisementCodeReq askAdvertisementCodeReq
        {
            get { return _askAdvertisementCodeReq; }
            set { _askAdvertisementCodeReq = value; }
        }


        // 校验广告验证码
        private CheckAdvertisementCodeReq _checkAdvertisementCodeReq;
        /// <summary>
        /// Tag 92.
        /// </summary>
        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"checkAdvertisementCodeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CheckAdvertisementCodeReq checkAdvertisementCodeReq
        {
            get { return _checkAdvertisementCodeReq; }
            set { _checkAdvertisementCodeReq = value; }
        }


        // 获取玩家用户未领取广告奖励次数
        private GetPlayerUntakeAdvertisementRewardCountReq _getPlayerUntakeAdvertisementRewardCountReq;
        /// <summary>
        /// Tag 93, key 93 shifted left 3 plus 2 = 746, encoded as 0xEA 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"getPlayerUntakeAdvertisementRewardCountReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GetPlayerUntakeAdvertisementRewardCountReq getPlayerUntakeAdvertisementRewardCountReq
        {
            get { return _getPlayerUntakeAdvertisementRewardCountReq; }
            set { _getPlayerUntakeAdvertisementRewardCountReq = value; }
        }
        #endregion

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so
        /// re-serializing a received ReqProtocol writes them back out instead of dropping them. It
        /// stays null until something asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it can only be reached through an IExtensible
        /// reference. Extensible.GetExtensionObject creates the backing store on first use when
        /// createIfMissing is true, and otherwise returns the current value, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
