/*
 * Carries an optional 64-bit playerId under tag 1; because its default is zero, an id of 0 is not
 * written and the message body becomes empty.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerAFKBDC")]
  public partial class PlayerAFKBDC : global::ProtoBuf.IExtensible
  {
    public PlayerAFKBDC() {}
    
    private long _playerId = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    /// <summary>
    /// Holds unknown fields so that a read followed by a write keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
