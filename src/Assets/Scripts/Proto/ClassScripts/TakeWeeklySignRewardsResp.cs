/*
 * Response message with the same shape as TakeFreshManSignRewardsResp: a required nested
 * ExchangedProps message named rewards at field number 1.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TakeWeeklySignRewardsResp")]
	public partial class TakeWeeklySignRewardsResp : global::ProtoBuf.IExtensible {
		public TakeWeeklySignRewardsResp() {}
		
		/// <summary>
		/// Stays null unless it is set or present in the decoded bytes, so callers check it before
		/// reading its contents.
		/// </summary>
		private com.melretra.yangyang.protobuf.ExchangedProps _rewards;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public com.melretra.yangyang.protobuf.ExchangedProps rewards {
			get { return _rewards; }
			set { _rewards = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
