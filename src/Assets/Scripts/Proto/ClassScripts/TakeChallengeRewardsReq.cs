/*
 * Protobuf-net request with no declared fields; it serializes to an empty body, and any fields it
 * receives are kept only in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TakeChallengeRewardsReq")]
	public partial class TakeChallengeRewardsReq : global::ProtoBuf.IExtensible {
		public TakeChallengeRewardsReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
