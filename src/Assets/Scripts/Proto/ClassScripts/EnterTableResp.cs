/*
 * Returns two lists of PlayerInGame, team1 and team2, together with roomType and a 64-bit roomId
 * as fields 1 to 4 of a protobuf-net message. The lists are readonly and start empty, so code
 * reads or fills them in place and never gets null. Scalars at zero are not written; unknown
 * fields go to the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterTableResp")]
	public partial class EnterTableResp : global::ProtoBuf.IExtensible {
		public EnterTableResp() {}
		
		/// <summary>
		/// Each player is written as its own length-prefixed entry under key 0A, in list order, and
		/// read back appended in the same order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PlayerInGame> _team1 = new global::System.Collections.Generic.List<PlayerInGame>();
		[global::ProtoBuf.ProtoMember(1, Name=@"team1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerInGame> team1 {
			get { return _team1; }
		}
		
		/// <summary>
		/// Entries use key 12, keeping them apart from team1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PlayerInGame> _team2 = new global::System.Collections.Generic.List<PlayerInGame>();
		[global::ProtoBuf.ProtoMember(2, Name=@"team2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerInGame> team2 {
			get { return _team2; }
		}
		
		private int _roomType = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roomType {
			get { return _roomType; }
			set { _roomType = value; }
		}
		
		private long _roomId = default(long);
		/// <summary>
		/// Written under key 0x20.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long roomId {
			get { return _roomId; }
			set { _roomId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
