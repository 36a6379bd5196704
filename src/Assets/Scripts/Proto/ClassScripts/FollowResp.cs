/*
 * Wraps one nested Friend, tagfriend, as field 1 of a protobuf-net message; unknown fields are
 * kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FollowResp")]
	public partial class FollowResp : global::ProtoBuf.IExtensible {
		public FollowResp() {}
		
		/// <summary>
		/// Written as a length-prefixed sub-message under key 0A; when null, nothing is written.
		/// </summary>
		private Friend _tagfriend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tagfriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Friend tagfriend {
			get { return _tagfriend; }
			set { _tagfriend = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
