/*
 * Declares no fields, so a fresh instance serializes to zero bytes; any fields that do arrive are
 * kept through the extension object for protobuf-net.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CancelInvitemessageResp")]
	public partial class CancelInvitemessageResp : global::ProtoBuf.IExtensible {
		public CancelInvitemessageResp() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
