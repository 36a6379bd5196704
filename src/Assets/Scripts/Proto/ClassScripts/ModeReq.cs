/*
 * Defines an empty protobuf-net message. Serializing a fresh instance yields zero bytes, and
 * unknown fields read into it are kept.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModeReq")]
	public partial class ModeReq : global::ProtoBuf.IExtensible {
		public ModeReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
