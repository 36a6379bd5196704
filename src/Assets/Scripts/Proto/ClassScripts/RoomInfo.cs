/*
 * Protobuf-net message describing one room: an integer id, a picture string, two Coin values named
 * ticket and chip, a nested MatchRoomInfo and a repeated list of playMode integers. Optional
 * fields that still hold their default (0, empty string or null) are left out when writing, so a
 * reader can't tell an absent field from one set to the default. RoomResp carries a list of these.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomInfo")]
	public partial class RoomInfo : global::ProtoBuf.IExtensible {
		public RoomInfo() {}
		
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		
		private string _picurl = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"picurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string picurl {
			get { return _picurl; }
			set { _picurl = value; }
		}
		
		/// <summary>
		/// Null until set or read from the wire; callers must check before reading ticket's
		/// members, and the same holds for chip and matchRoomInfo.
		/// </summary>
		private Coin _ticket;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ticket", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Coin ticket {
			get { return _ticket; }
			set { _ticket = value; }
		}
		
		private Coin _chip;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Coin chip {
			get { return _chip; }
			set { _chip = value; }
		}
		
		private MatchRoomInfo _matchRoomInfo;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchRoomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MatchRoomInfo matchRoomInfo {
			get { return _matchRoomInfo; }
			set { _matchRoomInfo = value; }
		}
		
		/// <summary>
		/// The list is never null. Repeated ints are written one entry per tag, because packing is
		/// not requested.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _playMode = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(6, Name=@"playMode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> playMode {
			get { return _playMode; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
