/*
 * Carries a single int64 under tag 1 as a protobuf-net message. When that value is zero, the
 * encoded message is empty.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerGiveUpReq")]
	public partial class PlayerGiveUpReq : global::ProtoBuf.IExtensible {
		public PlayerGiveUpReq() {}
		
		private long _userId = default(long);
		/// <summary>
		/// A value such as 300 encodes as the key 0x08 followed by the two bytes 0xAC 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long userId {
			get { return _userId; }
			set { _userId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
