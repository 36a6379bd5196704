/*
 * Holds four int32 values that protobuf-net reads and writes as one message, under tags 1 to 4 in
 * the order the properties appear. Each property simply wraps its field, so a value set here is
 * exactly what gets serialized. A value equal to its default of zero is left off the wire. Fields
 * with tags this class does not declare are kept in the extension object, so they survive a read
 * followed by a rewrite.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroundProp")]
	public partial class GroundProp : global::ProtoBuf.IExtensible {
		public GroundProp() {}
		
		private int _objectId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int objectId {
			get { return _objectId; }
			set { _objectId = value; }
		}
		
		private int _lineId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lineId {
			get { return _lineId; }
			set { _lineId = value; }
		}
		
		private int _posX = default(int);
		/// <summary>
		/// Tag 3 with the varint wire type gives the field key byte 0x18, which is 3 shifted left
		/// by three bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posX {
			get { return _posX; }
			set { _posX = value; }
		}
		
		private int _propType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"propType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int propType {
			get { return _propType; }
			set { _propType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
