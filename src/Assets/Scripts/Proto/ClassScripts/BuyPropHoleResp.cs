/*
 * Response message with one required integer num at field number 1, which the serializer writes
 * even when the value is zero.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyPropHoleResp")]
	public partial class BuyPropHoleResp : global::ProtoBuf.IExtensible {
		public BuyPropHoleResp() {}
		
		private int _num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num {
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// Holds fields under tags this class does not declare; it is created only when
		/// protobuf-net asks with createIfMissing true, so unknown data survives a round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
