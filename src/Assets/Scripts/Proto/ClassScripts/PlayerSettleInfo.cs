/*
 * Carries an int64, two int32 values and two repeated Prop lists under tags 1 to 5 of one
 * protobuf-net message. The scalars are skipped on write when zero. The lists are readonly and
 * start empty, so both are always non-null. Entries in the two lists share the Prop type but are
 * kept apart on the wire by their tag numbers, 4 and 5.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSettleInfo")]
	public partial class PlayerSettleInfo : global::ProtoBuf.IExtensible {
		public PlayerSettleInfo() {}
		
		private long _playerId = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerId {
			get { return _playerId; }
			set { _playerId = value; }
		}
		
		private int _fightScore = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fightScore {
			get { return _fightScore; }
			set { _fightScore = value; }
		}
		
		private int _enterSheepToday = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"enterSheepToday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enterSheepToday {
			get { return _enterSheepToday; }
			set { _enterSheepToday = value; }
		}
		
		/// <summary>
		/// Reading into an instance that already holds entries appends to them, so use a fresh
		/// object or clear the list for each message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Prop> _usualLoots = new global::System.Collections.Generic.List<Prop>();
		[global::ProtoBuf.ProtoMember(4, Name=@"usualLoots", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Prop> usualLoots {
			get { return _usualLoots; }
		}
		
		private readonly global::System.Collections.Generic.List<Prop> _treasures = new global::System.Collections.Generic.List<Prop>();
		/// <summary>
		/// Tag 5 entries are length-delimited and each uses the key 0x2A, one record per Prop.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"treasures", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Prop> treasures {
			get { return _treasures; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
