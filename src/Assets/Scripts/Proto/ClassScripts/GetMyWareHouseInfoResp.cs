/*
 * Response message with two required integers, wareHouseLevel and wareHouseState, a repeated
 * upLevelExpend list of Prop messages, and an optional long finishTime. The fields use numbers 1
 * to 4 in that order.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyWareHouseInfoResp")]
	public partial class GetMyWareHouseInfoResp : global::ProtoBuf.IExtensible {
		public GetMyWareHouseInfoResp() {}
		
		private int _wareHouseLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wareHouseLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int wareHouseLevel {
			get { return _wareHouseLevel; }
			set { _wareHouseLevel = value; }
		}
		
		/// <summary>
		/// Kept as a raw integer; no enum in this class limits which values are accepted.
		/// </summary>
		private int _wareHouseState;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"wareHouseState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int wareHouseState {
			get { return _wareHouseState; }
			set { _wareHouseState = value; }
		}
		
		/// <summary>
		/// Empty by default; entries arrive as nested Prop messages under field number 3.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> _upLevelExpend = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop>();
		[global::ProtoBuf.ProtoMember(3, Name=@"upLevelExpend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> upLevelExpend {
			get { return _upLevelExpend; }
		}
		
		/// <summary>
		/// Optional, with a default of 0, so protobuf-net skips writing it when it is 0 and leaves
		/// it at 0 when the field is absent; a reader cannot tell an explicit 0 from a missing
		/// field.
		/// </summary>
		private long _finishTime = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"finishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long finishTime {
			get { return _finishTime; }
			set { _finishTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
