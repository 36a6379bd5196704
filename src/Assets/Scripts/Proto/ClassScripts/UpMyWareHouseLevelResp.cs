/*
 * Response message holding a single required long, finishTime, at field number 1. Unlike the
 * optional finishTime in GetMyWareHouseInfoResp, it is written even when 0.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UpMyWareHouseLevelResp")]
	public partial class UpMyWareHouseLevelResp : global::ProtoBuf.IExtensible {
		public UpMyWareHouseLevelResp() {}
		
		/// <summary>
		/// A 64-bit plain varint: values up to 127 take one byte, and larger values grow by one
		/// byte for every seven bits.
		/// </summary>
		private long _finishTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"finishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long finishTime {
			get { return _finishTime; }
			set { _finishTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
