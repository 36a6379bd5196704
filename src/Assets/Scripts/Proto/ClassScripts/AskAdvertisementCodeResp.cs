/*
 * Holds one string, advertisementCode, as a protobuf-net message whose field layout comes from the
 * attributes; the extension object keeps fields this class does not declare.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AskAdvertisementCodeResp")]
	public partial class AskAdvertisementCodeResp : global::ProtoBuf.IExtensible {
		public AskAdvertisementCodeResp() {}
		
		private string _advertisementCode = "";
		/// <summary>
		/// Written as tag 1 in length-prefixed UTF-8, so "ab" becomes 0A 02 61 62; the empty
		/// default is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"advertisementCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string advertisementCode {
			get { return _advertisementCode; }
			set { _advertisementCode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
