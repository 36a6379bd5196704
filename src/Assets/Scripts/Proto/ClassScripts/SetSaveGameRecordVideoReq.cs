/*
 * Protobuf-net request pairing a 64-bit roomId with a saveRecordVideo flag.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetSaveGameRecordVideoReq")]
	public partial class SetSaveGameRecordVideoReq : global::ProtoBuf.IExtensible {
		public SetSaveGameRecordVideoReq() {}
		
		/// <summary>
		/// roomId uses varint encoding, so small ids take few bytes.
		/// </summary>
		private long _roomId = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long roomId {
			get { return _roomId; }
			set { _roomId = value; }
		}
		
		/// <summary>
		/// A bool with default false is written only when true, so sending false looks the same as
		/// leaving the field out; the receiver must treat absence as false.
		/// </summary>
		private bool _saveRecordVideo = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"saveRecordVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool saveRecordVideo {
			get { return _saveRecordVideo; }
			set { _saveRecordVideo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
