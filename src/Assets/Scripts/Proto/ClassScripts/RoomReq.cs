/*
 * Protobuf-net request with one optional integer, modeId, on tag 1. When modeId is 0 the field is
 * not written, so an empty message and modeId 0 look the same to the receiver; unknown fields are
 * kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomReq")]
	public partial class RoomReq : global::ProtoBuf.IExtensible {
		public RoomReq() {}
		
		private int _modeId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"modeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int modeId {
			get { return _modeId; }
			set { _modeId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
