/*
 * Protobuf-net message pairing an integer typeId with two float values, weight and speed.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SheepTypeInfo")]
	public partial class SheepTypeInfo : global::ProtoBuf.IExtensible {
		public SheepTypeInfo() {}
		
		/// <summary>
		/// typeId is a varint that is skipped at 0, like the other defaulted fields in this
		/// message.
		/// </summary>
		private int _typeId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int typeId {
			get { return _typeId; }
			set { _typeId = value; }
		}
		
		/// <summary>
		/// Floats with DataFormat.Default are written as fixed 32-bit values, so each takes four
		/// bytes plus its tag; a weight or speed of exactly 0 is left out.
		/// </summary>
		private float _weight = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float weight {
			get { return _weight; }
			set { _weight = value; }
		}
		
		private float _speed = default(float);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float speed {
			get { return _speed; }
			set { _speed = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
