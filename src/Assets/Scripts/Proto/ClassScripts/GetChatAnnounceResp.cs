/*
 * Returns a list of ChatAnnouncement messages, notice, as repeated field 1 of a protobuf-net
 * message, keeping unknown fields in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetChatAnnounceResp")]
	public partial class GetChatAnnounceResp : global::ProtoBuf.IExtensible {
		public GetChatAnnounceResp() {}
		
		/// <summary>
		/// Readonly and created empty; entries are read in wire order and appended, so list order
		/// matches the sender's order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ChatAnnouncement> _notice = new global::System.Collections.Generic.List<ChatAnnouncement>();
		[global::ProtoBuf.ProtoMember(1, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ChatAnnouncement> notice {
			get { return _notice; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
