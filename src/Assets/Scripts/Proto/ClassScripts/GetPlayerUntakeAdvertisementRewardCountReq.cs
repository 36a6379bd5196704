/*
 * Declares no fields and serializes to an empty message; protobuf-net still keeps any fields it
 * reads in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPlayerUntakeAdvertisementRewardCountReq")]
	public partial class GetPlayerUntakeAdvertisementRewardCountReq : global::ProtoBuf.IExtensible {
		public GetPlayerUntakeAdvertisementRewardCountReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
