/*
 * Holds one required int, gameMode, under tag 1; the message body is header byte 0x08 followed by
 * the varint, so mode 2 encodes as 08 02.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameModeChangeBDC")]
  public partial class GameModeChangeBDC : global::ProtoBuf.IExtensible
  {
    public GameModeChangeBDC() {}
    
    private int _gameMode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gameMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameMode
    {
      get { return _gameMode; }
      set { _gameMode = value; }
    }
    /// <summary>
    /// Retains unknown tags read from the wire so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
