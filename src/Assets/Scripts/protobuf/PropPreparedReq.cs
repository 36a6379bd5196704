/*
 * Sends a repeated list of Prop submessages under tag 1, writing each element as a separate
 * length-delimited entry.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropPreparedReq")]
  public partial class PropPreparedReq : global::ProtoBuf.IExtensible
  {
    public PropPreparedReq() {}
    
    /// <summary>
    /// Exposed get-only, so fill it with Add before serializing; an empty list produces an empty
    /// message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Prop> _Props = new global::System.Collections.Generic.List<Prop>();
    [global::ProtoBuf.ProtoMember(1, Name=@"Props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Prop> Props
    {
      get { return _Props; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
