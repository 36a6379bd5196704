/*
 * Carries one integer, advertisementCount, as field 1 of a protobuf-net message, keeping unknown
 * fields in the extension object.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetPlayerUntakeAdvertisementRewardCountResp")]
	public partial class GetPlayerUntakeAdvertisementRewardCountResp : global::ProtoBuf.IExtensible {
		public GetPlayerUntakeAdvertisementRewardCountResp() {}
		
		private int _advertisementCount = default(int);
		/// <summary>
		/// A count of 0 is not written, so an empty message reads back as 0; a count of 2 becomes
		/// 08 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"advertisementCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int advertisementCount {
			get { return _advertisementCount; }
			set { _advertisementCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
