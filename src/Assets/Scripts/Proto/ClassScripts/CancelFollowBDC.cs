/*
 * Wraps one 64-bit id, followUserid, in a protobuf-net message; the attributes fix it as field 1,
 * and unknown fields are kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelFollowBDC")]
	public partial class CancelFollowBDC : global::ProtoBuf.IExtensible {
		public CancelFollowBDC() {}
		
		private long _followUserid = default(long);
		/// <summary>
		/// A plain varint, so a negative id costs ten bytes on the wire; zero is omitted as the
		/// default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"followUserid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long followUserid {
			get { return _followUserid; }
			set { _followUserid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
