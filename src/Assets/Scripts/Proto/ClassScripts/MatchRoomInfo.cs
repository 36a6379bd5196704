/*
 * Groups nine optional values into one protobuf-net message under tags 1 to 9: a bool, a string,
 * two int32 values and five int64 values. Each field equal to its default of false, empty or zero
 * is left out when written, and a missing field reads back as that default. The five int64 values
 * are plain numbers here, so any ordering between them is kept by whatever builds the message, not
 * by this class.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchRoomInfo")]
	public partial class MatchRoomInfo : global::ProtoBuf.IExtensible {
		public MatchRoomInfo() {}
		
		private bool _isEntry = default(bool);
		/// <summary>
		/// A bool uses the varint wire type, so true is written as the two bytes 0x08 0x01 and
		/// false is not written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isEntry", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isEntry {
			get { return _isEntry; }
			set { _isEntry = value; }
		}
		
		/// <summary>
		/// Starts as an empty string rather than null, so reads need no null check unless a caller
		/// assigns null.
		/// </summary>
		private string _rewardDescription = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardDescription {
			get { return _rewardDescription; }
			set { _rewardDescription = value; }
		}
		
		private int _entryFee = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"entryFee", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int entryFee {
			get { return _entryFee; }
			set { _entryFee = value; }
		}
		
		private long _matchEntryStartTime = default(long);
		/// <summary>
		/// This int64 uses two's-complement varint encoding: a value such as 1,000,000 takes three
		/// bytes, and any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"matchEntryStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long matchEntryStartTime {
			get { return _matchEntryStartTime; }
			set { _matchEntryStartTime = value; }
		}
		
		private long _matchEntryEndTime = default(long);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"matchEntryEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long matchEntryEndTime {
			get { return _matchEntryEndTime; }
			set { _matchEntryEndTime = value; }
		}
		
		private long _matchFrightStartTime = default(long);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"matchFrightStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long matchFrightStartTime {
			get { return _matchFrightStartTime; }
			set { _matchFrightStartTime = value; }
		}
		
		private long _matchFrightEndTime = default(long);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"matchFrightEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long matchFrightEndTime {
			get { return _matchFrightEndTime; }
			set { _matchFrightEndTime = value; }
		}
		
		private long _matchEndTime = default(long);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"matchEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long matchEndTime {
			get { return _matchEndTime; }
			set { _matchEndTime = value; }
		}
		
		private int _restFightNum = default(int);
		/// <summary>
		/// Tag 9 is the highest here. A new field needs a fresh tag number, so that older readers
		/// keep it in their extension data instead of misreading it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"restFightNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int restFightNum {
			get { return _restFightNum; }
			set { _restFightNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
