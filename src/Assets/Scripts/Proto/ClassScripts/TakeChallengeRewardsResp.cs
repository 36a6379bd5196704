/*
 * Protobuf-net reply holding one ExchangedProps message named rewards on tag 1.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TakeChallengeRewardsResp")]
	public partial class TakeChallengeRewardsResp : global::ProtoBuf.IExtensible {
		public TakeChallengeRewardsResp() {}
		
		/// <summary>
		/// Null when the reply has no tag 1. Because of DefaultValue(null), a null rewards is
		/// simply not written.
		/// </summary>
		private ExchangedProps _rewards;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ExchangedProps rewards {
			get { return _rewards; }
			set { _rewards = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
