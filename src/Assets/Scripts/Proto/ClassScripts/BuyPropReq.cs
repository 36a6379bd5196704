/*
 * Request message whose only content is a repeated prop field of nested Prop messages at field
 * number 1; the list exists from construction and has no setter, so senders add items to it
 * directly, and an untouched request encodes to zero bytes.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyPropReq")]
	public partial class BuyPropReq : global::ProtoBuf.IExtensible {
		public BuyPropReq() {}
		
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> _prop = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop>();
		[global::ProtoBuf.ProtoMember(1, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> prop {
			get { return _prop; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
