/*
 * Protobuf-net reply holding only a text string on tag 1, which is omitted when it equals its
 * default; unknown fields are kept through the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendChatMsgResp")]
	public partial class SendChatMsgResp : global::ProtoBuf.IExtensible {
		public SendChatMsgResp() {}
		
		/// <summary>
		/// Initialized to "" so the getter does not return null unless a caller assigns null.
		/// </summary>
		private string _text = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string text {
			get { return _text; }
			set { _text = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
