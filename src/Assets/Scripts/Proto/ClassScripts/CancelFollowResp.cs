/*
 * Wraps one 64-bit id, tagUserid, as field 1 of a protobuf-net message, with unrecognised incoming
 * fields held in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelFollowResp")]
	public partial class CancelFollowResp : global::ProtoBuf.IExtensible {
		public CancelFollowResp() {}
		
		private long _tagUserid = default(long);
		/// <summary>
		/// An id of 300 is written as 08 AC 02; a zero id matches the default and produces no
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tagUserid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long tagUserid {
			get { return _tagUserid; }
			set { _tagUserid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
