/*
 * Protobuf-net request carrying two varint integers, lineId on tag 1 and sheepId on tag 2.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetDownSheepReq")]
	public partial class SetDownSheepReq : global::ProtoBuf.IExtensible {
		public SetDownSheepReq() {}
		
		/// <summary>
		/// Both fields skip output at 0, so a lineId or sheepId of 0 is not sent at all and the
		/// receiver reads it back as 0 by default.
		/// </summary>
		private int _lineId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lineId {
			get { return _lineId; }
			set { _lineId = value; }
		}
		
		private int _sheepId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sheepId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sheepId {
			get { return _sheepId; }
			set { _sheepId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
