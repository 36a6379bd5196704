/*
 * Request message that declares no fields and so encodes to an empty body; protobuf-net builds it
 * through the parameterless constructor when decoding.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TakeFreshManSignRewardsReq")]
	public partial class TakeFreshManSignRewardsReq : global::ProtoBuf.IExtensible {
		public TakeFreshManSignRewardsReq() {}
		/// <summary>
		/// Created lazily on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
