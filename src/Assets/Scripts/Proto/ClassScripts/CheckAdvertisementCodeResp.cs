/*
 * Returns a list of Prop rewards as a protobuf-net message; the list is the only declared field,
 * and anything else on the wire goes to the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CheckAdvertisementCodeResp")]
	public partial class CheckAdvertisementCodeResp : global::ProtoBuf.IExtensible {
		public CheckAdvertisementCodeResp() {}
		
		/// <summary>
		/// Starts empty and is never replaced; an empty list writes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Prop> _rewards = new global::System.Collections.Generic.List<Prop>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Prop> rewards {
			get { return _rewards; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
