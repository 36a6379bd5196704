/*
 * Holds two integers, type and price, as fields 1 and 2 of a protobuf-net message, keeping unknown
 * fields in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Coin")]
	public partial class Coin : global::ProtoBuf.IExtensible {
		public Coin() {}
		
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type {
			get { return _type; }
			set { _type = value; }
		}
		
		private int _price = default(int);
		/// <summary>
		/// Key byte 0x10 precedes the value, so a price of 5 goes out as 10 05; type 2 and price 5
		/// together give 08 02 10 05.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price {
			get { return _price; }
			set { _price = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
