/*
 * Request message sending one required integer, takeDay, at field number 1; the value is passed
 * through without any range check.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TakeWeeklySignRewardsReq")]
	public partial class TakeWeeklySignRewardsReq : global::ProtoBuf.IExtensible {
		public TakeWeeklySignRewardsReq() {}
		
		private int _takeDay;
		/// <summary>
		/// Plain varint: small non-negative days take one byte, so 7 encodes as a single byte after
		/// the tag, while a negative value would take ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"takeDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int takeDay {
			get { return _takeDay; }
			set { _takeDay = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
