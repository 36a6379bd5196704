/*
 * Defines a message with no fields, so a serialized instance is empty unless unknown fields were
 * kept in its extension object and written back.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InterfaceUpdateBDC")]
	public partial class InterfaceUpdateBDC : global::ProtoBuf.IExtensible {
		public InterfaceUpdateBDC() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
