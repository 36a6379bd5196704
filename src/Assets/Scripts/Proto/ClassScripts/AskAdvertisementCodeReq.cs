/*
 * Holds one integer field for a protobuf-net message; the attributes give its wire tag and
 * encoding, and unknown incoming fields are kept in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AskAdvertisementCodeReq")]
	public partial class AskAdvertisementCodeReq : global::ProtoBuf.IExtensible {
		public AskAdvertisementCodeReq() {}
		
		private int _advertisementType = default(int);
		/// <summary>
		/// A value of 3 goes out as bytes 08 03; 0 matches the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"advertisementType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int advertisementType {
			get { return _advertisementType; }
			set { _advertisementType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
