/*
 * Sends an integer mallId and three strings (appVersion, channelId, payPlat) as fields 1 to 4 of a
 * protobuf-net message. Each field is optional and skipped while it still holds its default, so a
 * fresh instance serializes to nothing. Unknown incoming fields are kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateOrderReq")]
	public partial class CreateOrderReq : global::ProtoBuf.IExtensible {
		public CreateOrderReq() {}
		
		private int _mallId = default(int);
		/// <summary>
		/// A mallId of 12 is written as 08 0C; zero is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mallId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mallId {
			get { return _mallId; }
			set { _mallId = value; }
		}
		
		private string _appVersion = "";
		/// <summary>
		/// Strings use length-prefixed UTF-8 under keys 12, 1A and 22 for fields 2 to 4; an
		/// appVersion of "ab" becomes 12 02 61 62.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"appVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string appVersion {
			get { return _appVersion; }
			set { _appVersion = value; }
		}
		
		private string _channelId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"channelId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string channelId {
			get { return _channelId; }
			set { _channelId = value; }
		}
		
		private string _payPlat = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"payPlat", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string payPlat {
			get { return _payPlat; }
			set { _payPlat = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
