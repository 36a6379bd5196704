/*
 * Returns two Friend lists, fans and follower, as repeated fields 1 and 2 of a protobuf-net
 * message; both are readonly, start empty and are filled in place.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendListResp")]
	public partial class FriendListResp : global::ProtoBuf.IExtensible {
		public FriendListResp() {}
		
		/// <summary>
		/// Entries use key 0A; reading into a used instance appends to what is already here.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Friend> _fans = new global::System.Collections.Generic.List<Friend>();
		[global::ProtoBuf.ProtoMember(1, Name=@"fans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Friend> fans {
			get { return _fans; }
		}
		
		/// <summary>
		/// Entries use key 12, so the two lists stay separate on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Friend> _follower = new global::System.Collections.Generic.List<Friend>();
		[global::ProtoBuf.ProtoMember(2, Name=@"follower", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Friend> follower {
			get { return _follower; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
