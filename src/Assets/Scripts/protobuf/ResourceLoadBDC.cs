/*
 * Bundles lists of GroundRock and PlayerInGame submessages under tags 1 and 2, an optional
 * frameRate, a repeated int list refreshFruitTime and two required team scores. The lists are
 * get-only and are filled in place during deserialization. The scores are always written, while
 * frameRate is dropped from the output when it is zero.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceLoadBDC")]
  public partial class ResourceLoadBDC : global::ProtoBuf.IExtensible
  {
    public ResourceLoadBDC() {}
    
    private readonly global::System.Collections.Generic.List<GroundRock> _groundRock = new global::System.Collections.Generic.List<GroundRock>();
    [global::ProtoBuf.ProtoMember(1, Name=@"groundRock", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GroundRock> groundRock
    {
      get { return _groundRock; }
    }
  
    /// <summary>
    /// Entries arrive in wire order and are appended, so an instance reused for a second read holds
    /// both sets of players.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerInGame> _playerInGame = new global::System.Collections.Generic.List<PlayerInGame>();
    [global::ProtoBuf.ProtoMember(2, Name=@"playerInGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerInGame> playerInGame
    {
      get { return _playerInGame; }
    }
  
    /// <summary>
    /// Zero is the default and is not written, so readers cannot tell an unset rate from 0.
    /// </summary>
    private int _frameRate = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"frameRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int frameRate
    {
      get { return _frameRate; }
      set { _frameRate = value; }
    }
    /// <summary>
    /// Each int is a separate tag-4 varint entry; for example the values 10 and 20 encode as 20 0A
    /// 20 14.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _refreshFruitTime = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"refreshFruitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> refreshFruitTime
    {
      get { return _refreshFruitTime; }
    }
  
    /// <summary>
    /// Required, so both scores are sent even at 0-0, and the reader can rely on their presence.
    /// </summary>
    private int _team1Score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"team1Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int team1Score
    {
      get { return _team1Score; }
      set { _team1Score = value; }
    }
    private int _team2Score;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"team2Score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int team2Score
    {
      get { return _team2Score; }
      set { _team2Score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
