/*
 * Protobuf-net message wrapping one ChatInfo on tag 1.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendChatMsgBDC")]
	public partial class SendChatMsgBDC : global::ProtoBuf.IExtensible {
		public SendChatMsgBDC() {}
		
		/// <summary>
		/// Stays null when the payload lacks tag 1, so a handler must check msg before using it.
		/// </summary>
		private ChatInfo _msg;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ChatInfo msg {
			get { return _msg; }
			set { _msg = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
