/*
 * Declares no fields, so it goes out as an empty message; incoming unknown fields are kept through
 * the extension object for protobuf-net.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetGameRoundRecordListReq")]
	public partial class GetGameRoundRecordListReq : global::ProtoBuf.IExtensible {
		public GetGameRoundRecordListReq() {}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
