/*
 * Packs an int32 at tag 1, three strings at tags 2 to 4, and two nested Coin messages at tags 5
 * and 6 into one protobuf-net message. The strings start empty and the Coin references start null.
 * Each is left out of the output while it keeps that default. The two Coin fields are separate
 * objects, and a missing one reads back as null rather than as a zeroed Coin.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropInfo")]
	public partial class PropInfo : global::ProtoBuf.IExtensible {
		public PropInfo() {}
		
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		
		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name {
			get { return _name; }
			set { _name = value; }
		}
		
		private string _instruction = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instruction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instruction {
			get { return _instruction; }
			set { _instruction = value; }
		}
		
		private string _attribute = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string attribute {
			get { return _attribute; }
			set { _attribute = value; }
		}
		
		/// <summary>
		/// A nested message is written as the key 0x2A, then a length, then the Coin's own encoded
		/// bytes. A non-null Coin with all fields at their defaults encodes as the key plus a
		/// length of 0.
		/// </summary>
		private Coin _price;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Coin price {
			get { return _price; }
			set { _price = value; }
		}
		
		private Coin _unLockPrice;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"unLockPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Coin unLockPrice {
			get { return _unLockPrice; }
			set { _unLockPrice = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
