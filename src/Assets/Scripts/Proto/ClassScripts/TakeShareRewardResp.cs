/*
 * Protobuf-net reply with a single integer takeCount on tag 1.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TakeShareRewardResp")]
	public partial class TakeShareRewardResp : global::ProtoBuf.IExtensible {
		public TakeShareRewardResp() {}
		
		/// <summary>
		/// A takeCount of 0 is the default and is not written, so a reply carrying 0 and an empty
		/// reply both read back as 0.
		/// </summary>
		private int _takeCount = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"takeCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int takeCount {
			get { return _takeCount; }
			set { _takeCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
