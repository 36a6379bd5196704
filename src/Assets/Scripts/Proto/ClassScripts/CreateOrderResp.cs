/*
 * Carries five strings and one integer fee as fields 1 to 6 of a protobuf-net message, tagged in
 * declaration order. Strings start empty rather than null, so readers can use them without a null
 * check unless a caller sets one to null. Fields left at their defaults are not written, and
 * unknown fields go to the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CreateOrderResp")]
	public partial class CreateOrderResp : global::ProtoBuf.IExtensible {
		public CreateOrderResp() {}
		
		private string _notifyId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notifyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string notifyId {
			get { return _notifyId; }
			set { _notifyId = value; }
		}
		
		private string _extInfo = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string extInfo {
			get { return _extInfo; }
			set { _extInfo = value; }
		}
		
		private string _spPayPoint = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"spPayPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string spPayPoint {
			get { return _spPayPoint; }
			set { _spPayPoint = value; }
		}
		
		private string _skyPayPoint = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skyPayPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string skyPayPoint {
			get { return _skyPayPoint; }
			set { _skyPayPoint = value; }
		}
		
		private int _fee = default(int);
		/// <summary>
		/// A plain varint under key 0x28: a fee of 600 becomes 28 D8 04, while a negative fee takes
		/// ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fee {
			get { return _fee; }
			set { _fee = value; }
		}
		
		private string _feeDesc = "";
		/// <summary>
		/// Follows under key 0x32 as length-prefixed UTF-8; the empty default is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"feeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string feeDesc {
			get { return _feeDesc; }
			set { _feeDesc = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
