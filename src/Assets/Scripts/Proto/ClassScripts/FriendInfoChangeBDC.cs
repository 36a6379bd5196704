/*
 * Wraps one nested Friend as field 1 of a protobuf-net message, keeping unknown incoming fields in
 * the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendInfoChangeBDC")]
	public partial class FriendInfoChangeBDC : global::ProtoBuf.IExtensible {
		public FriendInfoChangeBDC() {}
		
		/// <summary>
		/// Null until set or read; a message without field 1 leaves it null, so reads must allow
		/// for null.
		/// </summary>
		private Friend _friend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Friend friend {
			get { return _friend; }
			set { _friend = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
