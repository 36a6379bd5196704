/*
 * Sends two required int selectors, rankType under tag 1 and friendType under tag 2, so even zero
 * values go on the wire.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFriendRankListReq")]
  public partial class GetFriendRankListReq : global::ProtoBuf.IExtensible
  {
    public GetFriendRankListReq() {}
    
    private int _rankType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rankType
    {
      get { return _rankType; }
      set { _rankType = value; }
    }
    /// <summary>
    /// Both fields are plain varints; for example rankType 1 and friendType 0 encode as 08 01 10
    /// 00.
    /// </summary>
    private int _friendType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"friendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int friendType
    {
      get { return _friendType; }
      set { _friendType = value; }
    }
    /// <summary>
    /// Keeps unknown tags so a round trip does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
