/*
 * Empty request message: no fields are declared, so serializing a fresh instance yields an empty
 * byte sequence.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropBagReq")]
	public partial class PropBagReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// Needed by protobuf-net to create the object when decoding.
		/// </summary>
		public PropBagReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
