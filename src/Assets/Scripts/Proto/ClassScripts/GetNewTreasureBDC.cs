/*
 * Carries a list of integer treasureTypeId values as repeated field 1 of a protobuf-net message.
 * The list starts empty.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetNewTreasureBDC")]
	public partial class GetNewTreasureBDC : global::ProtoBuf.IExtensible {
		public GetNewTreasureBDC() {}
		
		/// <summary>
		/// Not packed, so values 3 and 4 go out as 08 03 08 04; a negative value takes ten bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _treasureTypeId = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"treasureTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> treasureTypeId {
			get { return _treasureTypeId; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
