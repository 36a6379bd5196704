/*
 * Holds one required 64-bit userId under tag 1, written as a varint even when it is zero.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GamePrepareBDC")]
  public partial class GamePrepareBDC : global::ProtoBuf.IExtensible
  {
    public GamePrepareBDC() {}
    
    /// <summary>
    /// A user id of 150 encodes as 08 96 01: the tag header, then two varint bytes.
    /// </summary>
    private long _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
