/*
 * Returns a list of GameRoundRecord messages as repeated field 1 of a protobuf-net message, with
 * unknown fields held in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameRoundRecordVideoListResp")]
	public partial class GetGameRoundRecordVideoListResp : global::ProtoBuf.IExtensible {
		public GetGameRoundRecordVideoListResp() {}
		
		/// <summary>
		/// Never null; each record is a length-prefixed entry under key 0A, and reading into a used
		/// instance appends.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GameRoundRecord> _gameRoundRecord = new global::System.Collections.Generic.List<GameRoundRecord>();
		[global::ProtoBuf.ProtoMember(1, Name=@"gameRoundRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameRoundRecord> gameRoundRecord {
			get { return _gameRoundRecord; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
