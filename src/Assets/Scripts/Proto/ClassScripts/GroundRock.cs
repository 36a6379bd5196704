/*
 * Carries two int32 values as a protobuf-net message under tags 1 and 2. Zero values are not
 * written, and reading a message that lacks one of them leaves that property at zero. Fields with
 * tags this class does not declare go into the extension object instead of being dropped.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GroundRock")]
	public partial class GroundRock : global::ProtoBuf.IExtensible {
		public GroundRock() {}
		
		private int _lineId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lineId {
			get { return _lineId; }
			set { _lineId = value; }
		}
		
		private int _posX = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"posX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int posX {
			get { return _posX; }
			set { _posX = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
