/*
 * Carries a prop id, a sheep id and a success flag, each required and so always written, plus
 * score and slotId, which are written only when non-zero, and a leftProps list of Prop submessages
 * under tag 6. Integer fields use varint encoding, so small non-negative values cost one or two
 * bytes.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollisionPropBDC")]
  public partial class CollisionPropBDC : global::ProtoBuf.IExtensible
  {
    public CollisionPropBDC() {}
    
    private int _propId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"propId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }
    private int _sheepId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sheepId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sheepId
    {
      get { return _sheepId; }
      set { _sheepId = value; }
    }
    /// <summary>
    /// Required, so false is still sent as tag 3 followed by a single zero byte.
    /// </summary>
    private bool _success;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// Because DefaultValue is zero, protobuf-net skips this field when it is zero, so a reader
    /// cannot tell zero from absent; both read back as 0.
    /// </summary>
    private int _score = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Follows the same omission rule as score: slotId 0 is not written and reads back as 0.
    /// </summary>
    private int _slotId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    /// <summary>
    /// Each Prop is written as its own tag-6 entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Prop> _leftProps = new global::System.Collections.Generic.List<Prop>();
    [global::ProtoBuf.ProtoMember(6, Name=@"leftProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Prop> leftProps
    {
      get { return _leftProps; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
