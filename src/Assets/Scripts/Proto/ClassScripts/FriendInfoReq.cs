/*
 * Sends a list of 64-bit user ids as repeated field 1 of a protobuf-net message.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfoReq")]
	public partial class FriendInfoReq : global::ProtoBuf.IExtensible {
		public FriendInfoReq() {}
		
		/// <summary>
		/// Not packed: ids 5 and 7 go out as 08 05 08 07, each with its own key; the list starts
		/// empty and is filled in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _userid = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(1, Name=@"userid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> userid {
			get { return _userid; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
