/*
 * Carries one int64 under tag 1 as a protobuf-net message. Zero is not sent, so a receiver cannot
 * tell an explicit zero from a missing value.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InvitemessageResq")]
	public partial class InvitemessageResq : global::ProtoBuf.IExtensible {
		public InvitemessageResq() {}
		
		private long _taguserid = default(long);
		/// <summary>
		/// Negative values take ten bytes in this varint form, while small positive values take one
		/// or two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"taguserid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long taguserid {
			get { return _taguserid; }
			set { _taguserid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
