/*
 * Bundles a 64-bit user id, an int object id, an int effectTime and a FruitEffectInfo submessage.
 * All four are marked required, so every one is written on each serialization, including zeros.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FruitBuffEffectBDC")]
  public partial class FruitBuffEffectBDC : global::ProtoBuf.IExtensible
  {
    public FruitBuffEffectBDC() {}
    
    /// <summary>
    /// Stored as long, so values beyond the int range still encode as varints of up to ten bytes.
    /// </summary>
    private long _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private int _objectId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int objectId
    {
      get { return _objectId; }
      set { _objectId = value; }
    }
    /// <summary>
    /// Written as a varint under tag 3; a value of 0 is still sent because the field is required.
    /// </summary>
    private int _effectTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"effectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int effectTime
    {
      get { return _effectTime; }
      set { _effectTime = value; }
    }
    /// <summary>
    /// Encoded as a length-delimited submessage under tag 4, with header byte 0x22 from (4 &lt;&lt;
    /// 3) | 2.
    /// </summary>
    private FruitEffectInfo _fruitEffectInfo;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fruitEffectInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public FruitEffectInfo fruitEffectInfo
    {
      get { return _fruitEffectInfo; }
      set { _fruitEffectInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
