/*
 * Returns a list of Friend messages as repeated field 1 of a protobuf-net message, with unknown
 * fields kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfoResp")]
	public partial class FriendInfoResp : global::ProtoBuf.IExtensible {
		public FriendInfoResp() {}
		
		/// <summary>
		/// Readonly and created empty, so it is never null; each Friend is its own length-prefixed
		/// entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Friend> _info = new global::System.Collections.Generic.List<Friend>();
		[global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Friend> info {
			get { return _info; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
