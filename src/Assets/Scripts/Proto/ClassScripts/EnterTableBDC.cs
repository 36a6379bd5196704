/*
 * Carries a nested PlayerInGame message and an integer teamId as a protobuf-net message, with
 * unknown fields kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterTableBDC")]
	public partial class EnterTableBDC : global::ProtoBuf.IExtensible {
		public EnterTableBDC() {}
		
		/// <summary>
		/// Null by default; a null newPlayer is left out of the output, so readers must allow for
		/// it being null after a read.
		/// </summary>
		private PlayerInGame _newPlayer;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerInGame newPlayer {
			get { return _newPlayer; }
			set { _newPlayer = value; }
		}
		
		private int _teamId = default(int);
		/// <summary>
		/// A teamId of 2 becomes 10 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"teamId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamId {
			get { return _teamId; }
			set { _teamId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
