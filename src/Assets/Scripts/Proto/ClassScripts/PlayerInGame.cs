/*
 * Groups a nested PlayerInfo, an int32, a nested SheepEquipment, two repeated lists and another
 * int32 into one protobuf-net message under tags 1 to 6. The two nested messages start as null and
 * are written only when set. The lists start empty and are written one element per entry. The
 * int32 under tag 6 is separate from the one inside the nested PlayerInfo, and this class does
 * nothing to keep the two equal.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInGame")]
	public partial class PlayerInGame : global::ProtoBuf.IExtensible {
		public PlayerInGame() {}
		
		private PlayerInfo _playerInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerInfo playerInfo {
			get { return _playerInfo; }
			set { _playerInfo = value; }
		}
		
		private int _gameStatus = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gameStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gameStatus {
			get { return _gameStatus; }
			set { _gameStatus = value; }
		}
		
		private SheepEquipment _sheepEquipment;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sheepEquipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SheepEquipment sheepEquipment {
			get { return _sheepEquipment; }
			set { _sheepEquipment = value; }
		}
		
		/// <summary>
		/// These lists are readonly with a getter only, and protobuf-net fills them by adding
		/// items. Reading twice into the same instance therefore doubles the entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SheepTypeInfo> _sheepTypeInfo = new global::System.Collections.Generic.List<SheepTypeInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"sheepTypeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SheepTypeInfo> sheepTypeInfo {
			get { return _sheepTypeInfo; }
		}
		
		private readonly global::System.Collections.Generic.List<Prop> _props = new global::System.Collections.Generic.List<Prop>();
		/// <summary>
		/// Each Prop is written as its own length-delimited record with the key 0x2A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Prop> props {
			get { return _props; }
		}
		
		private int _headId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headId {
			get { return _headId; }
			set { _headId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
