/*
 * Protobuf-net contract for the reply, with handleMsg at tag 1, roomId at tag 2 and inviterid at
 * tag 3. The tag numbers differ from the request, where inviterid is tag 1 and handleMsg is tag 2.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AgreeInvitemessageResp")]
	public partial class AgreeInvitemessageResp : global::ProtoBuf.IExtensible {
		public AgreeInvitemessageResp() {}
		
		/// <summary>
		/// TwosComplement is a plain varint rather than zigzag, so a negative handleMsg takes ten
		/// bytes on the wire.
		/// </summary>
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
		
		private long _inviterid = default(long);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inviterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long inviterid {
			get { return _inviterid; }
			set { _inviterid = value; }
		}
		/// <summary>
		/// Fields read from the wire with no matching member are kept here rather than dropped, and
		/// the holder is created on first request.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
