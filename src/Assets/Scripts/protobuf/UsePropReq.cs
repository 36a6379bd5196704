/*
 * Sends a required prop type and slot id under tags 1 and 2, both written even when zero.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UsePropReq")]
  public partial class UsePropReq : global::ProtoBuf.IExtensible
  {
    public UsePropReq() {}
    
    private int _propType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"propType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int propType
    {
      get { return _propType; }
      set { _propType = value; }
    }
    /// <summary>
    /// Unlike the optional slotId in UsePropBDC, this one is required, so slot 0 reaches the wire
    /// as 10 00.
    /// </summary>
    private int _slotId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slotId
    {
      get { return _slotId; }
      set { _slotId = value; }
    }
    /// <summary>
    /// Keeps unknown tags so they survive round trips.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
