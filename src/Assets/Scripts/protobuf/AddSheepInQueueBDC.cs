/*
 * Carries a single repeated field, tag 1, holding UserSheeps entries that protobuf-net writes and
 * reads as length-delimited submessages; the list is created once and exposed without a setter.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AddSheepInQueueBDC")]
  public partial class AddSheepInQueueBDC : global::ProtoBuf.IExtensible
  {
    public AddSheepInQueueBDC() {}
    
    /// <summary>
    /// Deserializing appends each tag-1 entry here, so an instance reused across reads keeps the
    /// earlier items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UserSheeps> _addSheepInfo = new global::System.Collections.Generic.List<UserSheeps>();
    [global::ProtoBuf.ProtoMember(1, Name=@"addSheepInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserSheeps> addSheepInfo
    {
      get { return _addSheepInfo; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
