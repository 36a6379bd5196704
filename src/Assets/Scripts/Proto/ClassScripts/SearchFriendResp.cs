/*
 * Protobuf-net reply that returns a list of Friend messages.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchFriendResp")]
	public partial class SearchFriendResp : global::ProtoBuf.IExtensible {
		public SearchFriendResp() {}
		
		/// <summary>
		/// The list starts empty and is never null; a reply with no tag 1 entries simply leaves it
		/// empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Friend> _friend = new global::System.Collections.Generic.List<Friend>();
		[global::ProtoBuf.ProtoMember(1, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Friend> friend {
			get { return _friend; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
