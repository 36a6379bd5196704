/*
 * Bundles an int32, an int64 and a nested PlayerInfo into one protobuf-net message under tags 1 to
 * 3. The two numbers are varint-encoded and skipped when zero. The nested message is written
 * length-prefixed, and only when the reference is not null.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InvitemessageBDC")]
	public partial class InvitemessageBDC : global::ProtoBuf.IExtensible {
		public InvitemessageBDC() {}
		
		private int _handleMsg = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"handleMsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int handleMsg {
			get { return _handleMsg; }
			set { _handleMsg = value; }
		}
		
		private long _roomId = default(long);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long roomId {
			get { return _roomId; }
			set { _roomId = value; }
		}
		
		/// <summary>
		/// Stays null after construction and after reading a message without tag 3, so callers
		/// check it before use.
		/// </summary>
		private PlayerInfo _playerInfo;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerInfo playerInfo {
			get { return _playerInfo; }
			set { _playerInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
