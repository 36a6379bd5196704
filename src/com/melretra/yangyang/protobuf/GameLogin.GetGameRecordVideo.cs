/*
 * Declares a protobuf-net request carrying a required room id, and a response holding a list of
 * NotifyProtocol messages plus the same room id. The response uses tag 1 for its list and tag 2
 * for roomId, while the request has roomId at tag 1, so the two messages don't share a layout.
 */
namespace com.melretra.yangyang.protobuf
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetGameRecordVideoReq")]
  public class GetGameRecordVideoReq : global::ProtoBuf.IExtensible
  {
    private long _roomId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetGameRecordVideoResp")]
  public class GetGameRecordVideoResp : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and initialised here, so it is never null and callers add items to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> _notifyProtocol = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol>();
    [global::ProtoBuf.ProtoMember(1, Name = @"notifyProtocol", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> notifyProtocol
    {
      get { return _notifyProtocol; }
    }

    private long _roomId;
    /// <summary>
    /// Required, so protobuf-net writes it even when 0; here it sits at tag 2, after the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long roomId
    {
      get { return _roomId; }
      set { _roomId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
