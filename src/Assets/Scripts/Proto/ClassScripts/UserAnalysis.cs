/*
 * Protobuf-net message with one player's 64-bit playerId and four integer counters: totalScore,
 * scoreSheepCount, usePropCount and takeFoodCount. SettleRepotBDC carries a list of these. Every
 * field is optional and skipped at 0, so an entry with all counters at 0 sends only playerId, or
 * nothing if playerId is also 0.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserAnalysis")]
	public partial class UserAnalysis : global::ProtoBuf.IExtensible {
		public UserAnalysis() {}
		
		/// <summary>
		/// playerId is a long, matching the long user ids in UserSheeps and SetHandSheepBDC, so ids
		/// beyond the int range survive.
		/// </summary>
		private long _playerId = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long playerId {
			get { return _playerId; }
			set { _playerId = value; }
		}
		
		/// <summary>
		/// The counters are int varints; a negative value takes ten bytes on the wire, since
		/// TwosComplement does not zigzag-encode.
		/// </summary>
		private int _totalScore = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalScore {
			get { return _totalScore; }
			set { _totalScore = value; }
		}
		
		private int _scoreSheepCount = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"scoreSheepCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scoreSheepCount {
			get { return _scoreSheepCount; }
			set { _scoreSheepCount = value; }
		}
		
		private int _usePropCount = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usePropCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int usePropCount {
			get { return _usePropCount; }
			set { _usePropCount = value; }
		}
		
		private int _takeFoodCount = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"takeFoodCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int takeFoodCount {
			get { return _takeFoodCount; }
			set { _takeFoodCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
