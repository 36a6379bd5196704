/*
 * Returns a repeated list of PlayerRankInfo submessages, a required myRank and an optional
 * winCount. The list has no setter, so callers fill it or read it in place.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFriendRankListResp")]
  public partial class GetFriendRankListResp : global::ProtoBuf.IExtensible
  {
    public GetFriendRankListResp() {}
    
    /// <summary>
    /// Deserializing adds each tag-1 entry in wire order, so the list order matches what the sender
    /// wrote.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerRankInfo> _rankList = new global::System.Collections.Generic.List<PlayerRankInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerRankInfo> rankList
    {
      get { return _rankList; }
    }
  
    /// <summary>
    /// Required, so a rank of 0 is still transmitted.
    /// </summary>
    private int _myRank;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int myRank
    {
      get { return _myRank; }
      set { _myRank = value; }
    }
    /// <summary>
    /// Skipped on write when zero because of its DefaultValue, so an absent field and a zero count
    /// both read back as 0.
    /// </summary>
    private int _winCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int winCount
    {
      get { return _winCount; }
      set { _winCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
