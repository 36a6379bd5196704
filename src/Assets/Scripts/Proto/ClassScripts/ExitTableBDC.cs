/*
 * Wraps one 64-bit playerId as field 1 of a protobuf-net message, keeping unknown fields in the
 * extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ExitTableBDC")]
	public partial class ExitTableBDC : global::ProtoBuf.IExtensible {
		public ExitTableBDC() {}
		
		private long _playerId = default(long);
		/// <summary>
		/// A playerId of 0 is not written, so it cannot be told apart from a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerId {
			get { return _playerId; }
			set { _playerId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
