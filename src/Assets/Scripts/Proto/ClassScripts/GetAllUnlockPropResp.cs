/*
 * Declares no fields, so a fresh instance serializes to zero bytes; protobuf-net keeps any
 * incoming fields in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllUnlockPropResp")]
	public partial class GetAllUnlockPropResp : global::ProtoBuf.IExtensible {
		public GetAllUnlockPropResp() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
