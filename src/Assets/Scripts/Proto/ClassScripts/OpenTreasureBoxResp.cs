/*
 * Carries a nested ExchangedProps message and two int32 values under tags 1 to 3 of a protobuf-net
 * message. The nested message is written only when set and reads back as null when missing. The
 * numbers are skipped when zero.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenTreasureBoxResp")]
	public partial class OpenTreasureBoxResp : global::ProtoBuf.IExtensible {
		public OpenTreasureBoxResp() {}
		
		private ExchangedProps _lootRewards;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lootRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ExchangedProps lootRewards {
			get { return _lootRewards; }
			set { _lootRewards = value; }
		}
		
		private int _addExp = default(int);
		/// <summary>
		/// Zero reads the same whether it was sent or left out, so a receiver cannot tell the two
		/// apart.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int addExp {
			get { return _addExp; }
			set { _addExp = value; }
		}
		
		private int _treasureTypeId = default(int);
		/// <summary>
		/// Tag 3 with the varint wire type uses the key byte 0x18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"treasureTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int treasureTypeId {
			get { return _treasureTypeId; }
			set { _treasureTypeId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
