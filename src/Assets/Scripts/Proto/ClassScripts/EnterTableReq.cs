/*
 * Sends an integer roomType and a 64-bit tableId as fields 1 and 2 of a protobuf-net message;
 * unknown fields are kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnterTableReq")]
	public partial class EnterTableReq : global::ProtoBuf.IExtensible {
		public EnterTableReq() {}
		
		private int _roomType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roomType {
			get { return _roomType; }
			set { _roomType = value; }
		}
		
		private long _tableId = default(long);
		/// <summary>
		/// Encoded as a plain varint under key 0x10; a tableId of 0 matches the default and is not
		/// sent, so the receiver sees the same as an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tableId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long tableId {
			get { return _tableId; }
			set { _tableId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
