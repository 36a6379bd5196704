/*
 * Request message carrying a list of mallId integers, serialized by protobuf-net under field
 * number 1; callers fill the list in place because the property has no setter.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyMallPropReq")]
	public partial class BuyMallPropReq : global::ProtoBuf.IExtensible {
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor before it reads
		/// any fields.
		/// </summary>
		public BuyMallPropReq() {}
		
		private readonly global::System.Collections.Generic.List<int> _mallId = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"mallId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> mallId {
			get { return _mallId; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
