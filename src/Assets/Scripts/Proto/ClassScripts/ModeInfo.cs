/*
 * Packs three int32 values and two strings into a protobuf-net message under tags 1 to 5. ModeResp
 * holds a repeated list of these, so each entry in that list is read and written through this
 * class. Strings use the length-delimited wire type and the numbers use varints. Defaults of zero
 * or empty are not sent.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModeInfo")]
	public partial class ModeInfo : global::ProtoBuf.IExtensible {
		public ModeInfo() {}
		
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type {
			get { return _type; }
			set { _type = value; }
		}
		
		private string _instruction = "";
		/// <summary>
		/// A string of n UTF-8 bytes is written as key 0x1A, then a single length byte when n is
		/// under 128, then the bytes themselves. An empty string is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instruction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instruction {
			get { return _instruction; }
			set { _instruction = value; }
		}
		
		private string _name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name {
			get { return _name; }
			set { _name = value; }
		}
		
		private int _pointsMinLimit = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pointsMinLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pointsMinLimit {
			get { return _pointsMinLimit; }
			set { _pointsMinLimit = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
