/*
 * Wraps one required BuffInfo submessage under tag 1 and keeps any fields with unknown tags in an
 * extension object, so they survive a read followed by a write.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuffExpireBDC")]
  public partial class BuffExpireBDC : global::ProtoBuf.IExtensible
  {
    public BuffExpireBDC() {}
    
    private BuffInfo _buffInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buffInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuffInfo buffInfo
    {
      get { return _buffInfo; }
      set { _buffInfo = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net meets an unknown tag or asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
