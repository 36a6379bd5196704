/*
 * Response message returning guideNames, a repeated string field at number 1; each string is
 * written as a UTF-8, length-prefixed entry, and the order is kept as received.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFinishedFreshmanGuideResp")]
	public partial class GetFinishedFreshmanGuideResp : global::ProtoBuf.IExtensible {
		public GetFinishedFreshmanGuideResp() {}
		
		/// <summary>
		/// A getter-only list owned by the message; it starts empty, so a response with no names
		/// reads back as an empty list, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _guideNames = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"guideNames", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> guideNames {
			get { return _guideNames; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
