/*
 * Defines PropExpiredBDC, whose single required integer propId is encoded at field number 1 as a
 * plain varint and written even when 0.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropExpiredBDC")]
	public partial class PropExpiredBDC : global::ProtoBuf.IExtensible {
		public PropExpiredBDC() {}
		
		/// <summary>
		/// A plain int with no validation; 0 is a legal encoded value.
		/// </summary>
		private int _propId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"propId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int propId {
			get { return _propId; }
			set { _propId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
