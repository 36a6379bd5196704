/*
 * Wraps one nested Friend message, followfriend, as field 1 of a protobuf-net message, with
 * unknown fields kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FollowBDC")]
	public partial class FollowBDC : global::ProtoBuf.IExtensible {
		public FollowBDC() {}
		
		/// <summary>
		/// Starts null and stays null after a read that carries no field 1.
		/// </summary>
		private Friend _followfriend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"followfriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Friend followfriend {
			get { return _followfriend; }
			set { _followfriend = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
