/*
 * Protobuf-net contract with two optional fields: inviterid (tag 1, long) and handleMsg (tag 2,
 * int), both written as plain varints. A field left at its DefaultValue of zero is not written to
 * the wire.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AgreeInvitemessageReq")]
	public partial class AgreeInvitemessageReq : global::ProtoBuf.IExtensible {
		public AgreeInvitemessageReq() {}
		
		private long _inviterid = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inviterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long inviterid {
			get { return _inviterid; }
			set { _inviterid = value; }
		}
		
		private int _handleMsg = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"handleMsg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int handleMsg {
			get { return _handleMsg; }
			set { _handleMsg = value; }
		}
		/// <summary>
		/// Holds fields read from the wire that have no matching member, so they can be kept on
		/// re-serialization. It is created lazily through IExtensible.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
