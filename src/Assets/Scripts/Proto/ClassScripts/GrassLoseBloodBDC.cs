/*
 * Carries a list of PlayerScoreInfo messages as repeated field 1 of a protobuf-net message, with
 * unknown fields kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GrassLoseBloodBDC")]
	public partial class GrassLoseBloodBDC : global::ProtoBuf.IExtensible {
		public GrassLoseBloodBDC() {}
		
		/// <summary>
		/// Never null; each entry is written under key 0A, and an empty list produces no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PlayerScoreInfo> _playerScoreInfo = new global::System.Collections.Generic.List<PlayerScoreInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"playerScoreInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerScoreInfo> playerScoreInfo {
			get { return _playerScoreInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
