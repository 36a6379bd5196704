/*
 * Response message whose single field, propInfo at number 1, is a repeated list of nested PropInfo
 * messages, each written as its own length-prefixed entry.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropInfoResp")]
	public partial class PropInfoResp : global::ProtoBuf.IExtensible {
		public PropInfoResp() {}
		
		/// <summary>
		/// Created with the object and never replaced, so code that holds a reference to it sees
		/// the entries added during decoding.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> _propInfo = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"propInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.PropInfo> propInfo {
			get { return _propInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
