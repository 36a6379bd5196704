/*
 * Request message that declares no members beyond the extension plumbing, so a new instance
 * encodes to zero bytes.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetWeeklySignInfoReq")]
	public partial class GetWeeklySignInfoReq : global::ProtoBuf.IExtensible {
		public GetWeeklySignInfoReq() {}
		/// <summary>
		/// Created only when protobuf-net asks with createIfMissing true, so plain instances carry
		/// no extension storage.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
