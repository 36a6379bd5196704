/*
 * Sends a required isScore flag, a repeated list of int sheep ids, a required int line and an
 * optional SheepTypeInfo submessage. The flag and line are always written, the list writes one
 * varint entry per id, and sheepTypeInfo is written only when it is not null.
 */
namespace com.melretra.yangyang.protobuf {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveSheepReq")]
  public partial class RemoveSheepReq : global::ProtoBuf.IExtensible
  {
    public RemoveSheepReq() {}
    
    private bool _isScore;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isScore
    {
      get { return _isScore; }
      set { _isScore = value; }
    }
    /// <summary>
    /// Get-only list, so add ids in place; an empty list leaves tag 2 out of the message entirely.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _sheepId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sheepId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> sheepId
    {
      get { return _sheepId; }
    }
  
    private int _line;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int line
    {
      get { return _line; }
      set { _line = value; }
    }
    /// <summary>
    /// With a default of null, protobuf-net skips the field when it is unset, and a reader sees
    /// null when tag 4 is absent.
    /// </summary>
    private SheepTypeInfo _sheepTypeInfo = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sheepTypeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SheepTypeInfo sheepTypeInfo
    {
      get { return _sheepTypeInfo; }
      set { _sheepTypeInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
  
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
