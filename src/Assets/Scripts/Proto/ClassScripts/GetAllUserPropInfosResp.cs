/*
 * Returns a list of Prop messages, userProps, as repeated field 1 of a protobuf-net message;
 * unknown fields go to the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAllUserPropInfosResp")]
	public partial class GetAllUserPropInfosResp : global::ProtoBuf.IExtensible {
		public GetAllUserPropInfosResp() {}
		
		/// <summary>
		/// Never null; an empty list writes nothing, so an empty reply is zero bytes long.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Prop> _userProps = new global::System.Collections.Generic.List<Prop>();
		[global::ProtoBuf.ProtoMember(1, Name=@"userProps", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Prop> userProps {
			get { return _userProps; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
