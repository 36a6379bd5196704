/*
 * Declares no fields; it serializes to zero bytes, and incoming data with any tags is kept only in
 * the extension object.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropPrepareBDC")]
  public partial class PropPrepareBDC : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
  

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
