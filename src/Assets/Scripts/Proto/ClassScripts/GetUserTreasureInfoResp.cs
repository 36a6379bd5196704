/*
 * Returns a list of UserTreasure messages as repeated field 1 of a protobuf-net message, keeping
 * unknown fields in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUserTreasureInfoResp")]
	public partial class GetUserTreasureInfoResp : global::ProtoBuf.IExtensible {
		public GetUserTreasureInfoResp() {}
		/// <summary>
		/// Readonly and created empty, so it is never null; reading appends each entry in wire
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<UserTreasure> _userTreasure = new global::System.Collections.Generic.List<UserTreasure>();
		[global::ProtoBuf.ProtoMember(1, Name=@"userTreasure", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<UserTreasure> userTreasure {
			get { return _userTreasure; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
