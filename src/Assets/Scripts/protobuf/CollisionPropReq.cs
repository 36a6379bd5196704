/*
 * Sends a prop id and a sheep id as required varint fields under tags 1 and 2, so both are written
 * even when zero.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CollisionPropReq")]
  public partial class CollisionPropReq : global::ProtoBuf.IExtensible
  {
    public CollisionPropReq() {}
    
    /// <summary>
    /// TwosComplement sign-extends int to 64 bits, so a negative id encodes as ten bytes; for
    /// example 300 takes two bytes and -1 takes ten.
    /// </summary>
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
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
