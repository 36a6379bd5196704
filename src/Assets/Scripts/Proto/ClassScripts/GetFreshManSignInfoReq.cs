/*
 * Request message that declares no fields and so encodes to an empty body; only unknown-field data
 * kept in the extension object could add bytes.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFreshManSignInfoReq")]
	public partial class GetFreshManSignInfoReq : global::ProtoBuf.IExtensible {
		public GetFreshManSignInfoReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
