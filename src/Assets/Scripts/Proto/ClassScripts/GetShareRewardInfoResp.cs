/*
 * Carries five integers as fields 1 to 5 of a protobuf-net message: yesterdayRemain,
 * yesterdayTotal, todayTotal, todayRemain and totalTaken. The tag order does not pair like the
 * names: todayTotal is 3 and todayRemain is 4, the reverse of the yesterday pair, so code mapping
 * tags must not assume the same pattern. Each is a plain varint omitted when zero, so a message
 * with all zeros is empty.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetShareRewardInfoResp")]
	public partial class GetShareRewardInfoResp : global::ProtoBuf.IExtensible {
		public GetShareRewardInfoResp() {}
		
		private int _yesterdayRemain = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"yesterdayRemain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int yesterdayRemain {
			get { return _yesterdayRemain; }
			set { _yesterdayRemain = value; }
		}
		
		private int _yesterdayTotal = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"yesterdayTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int yesterdayTotal {
			get { return _yesterdayTotal; }
			set { _yesterdayTotal = value; }
		}
		
		private int _todayTotal = default(int);
		/// <summary>
		/// Key 0x18; a todayTotal of 10 becomes 18 0A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"todayTotal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int todayTotal {
			get { return _todayTotal; }
			set { _todayTotal = value; }
		}
		
		private int _todayRemain = default(int);
		/// <summary>
		/// Key 0x20; with todayTotal 10 and todayRemain 4 the pair reads 18 0A 20 04.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"todayRemain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int todayRemain {
			get { return _todayRemain; }
			set { _todayRemain = value; }
		}
		
		private int _totalTaken = default(int);
		/// <summary>
		/// Key 0x28; a negative value would take ten bytes as a sign-extended varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"totalTaken", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalTaken {
			get { return _totalTaken; }
			set { _totalTaken = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
