/*
 * Response message holding a repeated props field of Prop entries at field number 1; each Prop is
 * written as a nested length-prefixed message, and an empty list writes nothing, so an absent
 * field and an empty list read back the same.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyMallPropResp")]
	public partial class BuyMallPropResp : global::ProtoBuf.IExtensible {
		public BuyMallPropResp() {}
		
		/// <summary>
		/// Readonly, so decoding adds entries to this same list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> _props = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop>();
		[global::ProtoBuf.ProtoMember(1, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> props {
			get { return _props; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
