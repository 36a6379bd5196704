/*
 * Returns a repeated list of 64-bit player ids under tag 1, writing each id as its own varint
 * entry rather than as a packed block.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendFriendResp")]
  public partial class RecommendFriendResp : global::ProtoBuf.IExtensible
  {
    public RecommendFriendResp() {}
    
    /// <summary>
    /// Each element costs one header byte plus its varint; for example id 5 encodes as 08 05, and
    /// an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _playerList = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(1, Name=@"playerList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> playerList
    {
      get { return _playerList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
