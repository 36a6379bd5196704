/*
 * Holds a repeated list of GroundProp submessages under tag 1, written as one length-delimited
 * entry per element.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetDownPropBDC")]
  public partial class SetDownPropBDC : global::ProtoBuf.IExtensible
  {
    public SetDownPropBDC() {}
    
    /// <summary>
    /// Reads append to this list, so clear it before reusing the instance for another message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GroundProp> _groundProps = new global::System.Collections.Generic.List<GroundProp>();
    [global::ProtoBuf.ProtoMember(1, Name=@"groundProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GroundProp> groundProps
    {
      get { return _groundProps; }
    }
  
    /// <summary>
    /// Retains unknown fields across a read followed by a write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
