/*
 * Sends a repeated list of Prop entries under tag 1. An empty list writes nothing.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayResultBDC")]
	public partial class PayResultBDC : global::ProtoBuf.IExtensible {
		public PayResultBDC() {}
		
		/// <summary>
		/// Created once and never replaced, so it is never null. Deserializing into a used instance
		/// adds to the existing entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Prop> _props = new global::System.Collections.Generic.List<Prop>();
		[global::ProtoBuf.ProtoMember(1, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Prop> props {
			get { return _props; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
