/*
 * Holds two int32 values and one int64 under tags 1 to 3. Several messages here use it either as a
 * list element or as a single nested field. Values of zero are not written.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Prop")]
	public partial class Prop : global::ProtoBuf.IExtensible {
		public Prop() {}
		
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id {
			get { return _id; }
			set { _id = value; }
		}
		
		private int _num = default(int);
		/// <summary>
		/// A zero here is not sent, so a list entry with zero reads back the same whether or not
		/// the sender set it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num {
			get { return _num; }
			set { _num = value; }
		}
		
		private long _expireDate = default(long);
		/// <summary>
		/// An int64 stored as given; this class does no time or range check on it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expireDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long expireDate {
			get { return _expireDate; }
			set { _expireDate = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
