/*
 * Carries a repeated list of GroundFruit submessages under tag 1, each written as a
 * length-delimited entry with header byte 0x0A.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetDownFruitBDC")]
  public partial class SetDownFruitBDC : global::ProtoBuf.IExtensible
  {
    public SetDownFruitBDC() {}
    
    /// <summary>
    /// Get-only and never null; deserializing appends entries, and an empty list yields an empty
    /// message body.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GroundFruit> _groundFruit = new global::System.Collections.Generic.List<GroundFruit>();
    [global::ProtoBuf.ProtoMember(1, Name=@"groundFruit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GroundFruit> groundFruit
    {
      get { return _groundFruit; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
