/*
 * Request message holding one required integer, treasureTypeId, at field number 1; the class does
 * not check its range, so any int, including 0 or a negative value, is sent as set.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenTreasureBoxReq")]
	public partial class OpenTreasureBoxReq : global::ProtoBuf.IExtensible {
		public OpenTreasureBoxReq() {}
		
		private int _treasureTypeId;
		/// <summary>
		/// A negative value costs ten bytes under this plain varint format.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"treasureTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int treasureTypeId {
			get { return _treasureTypeId; }
			set { _treasureTypeId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
