/*
 * Carries a required user id and prop type, optional slotId, durationTime and lineId that are
 * omitted when zero, and five repeated lists: Prop entries, int sheep ids, long tagUserId values,
 * UserSheeps and GroundProp. All the lists are get-only and filled by appending during
 * deserialization. Each list is written as one tagged entry per element, so an empty list adds no
 * bytes.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsePropBDC")]
  public partial class UsePropBDC : global::ProtoBuf.IExtensible
  {
    public UsePropBDC() {}
    
    private long _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Required, so propType 0 is still written as 10 00.
    /// </summary>
    private int _propType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"propType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int propType
    {
      get { return _propType; }
      set { _propType = value; }
    }
    /// <summary>
    /// Left out of the output when zero, so slot 0 and an absent slot read back identically.
    /// </summary>
    private int _slotId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    private readonly global::System.Collections.Generic.List<Prop> _leftProps = new global::System.Collections.Generic.List<Prop>();
    [global::ProtoBuf.ProtoMember(4, Name=@"leftProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Prop> leftProps
    {
      get { return _leftProps; }
    }
  
    /// <summary>
    /// Ids are written as separate tag-5 varints; for example ids 3 and 7 encode as 28 03 28 07.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _sheepId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(5, Name=@"sheepId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> sheepId
    {
      get { return _sheepId; }
    }
  
    /// <summary>
    /// Longs go under tag 6, one varint per element, and negative values take ten bytes each.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _tagUserId = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(6, Name=@"tagUserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> tagUserId
    {
      get { return _tagUserId; }
    }
  
    /// <summary>
    /// Omitted when zero, like slotId; the order of the attributes on this property does not affect
    /// encoding.
    /// </summary>
    private int _durationTime = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"durationTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int durationTime
    {
      get { return _durationTime; }
      set { _durationTime = value; }
    }
    /// <summary>
    /// Also omitted when zero, so a reader sees lineId 0 when tag 8 is missing.
    /// </summary>
    private int _lineId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"lineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lineId
    {
      get { return _lineId; }
      set { _lineId = value; }
    }
    /// <summary>
    /// Each UserSheeps is a tag-9 length-delimited submessage, with header byte 0x4A from (9
    /// &lt;&lt; 3) | 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UserSheeps> _newSheepQueue = new global::System.Collections.Generic.List<UserSheeps>();
    [global::ProtoBuf.ProtoMember(9, Name=@"newSheepQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserSheeps> newSheepQueue
    {
      get { return _newSheepQueue; }
    }
  
    /// <summary>
    /// Tag 10 uses header byte 0x52, which is still a single byte because tags up to 15 fit in one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GroundProp> _groundProps = new global::System.Collections.Generic.List<GroundProp>();
    [global::ProtoBuf.ProtoMember(10, Name=@"groundProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GroundProp> groundProps
    {
      get { return _groundProps; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
