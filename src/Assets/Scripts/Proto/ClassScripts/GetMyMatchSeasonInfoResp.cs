/*
 * Three protobuf-net message types in one file: GetMyMatchSeasonInfoResp wraps one nested
 * PlayerMatchInfo, while NewPlayerMatchSeasonBonusBDC and ChangePlayerMatchLevelBDC each carry
 * required integer scores. None of the three refers to another, and each keeps its own extension
 * object for unknown fields.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMyMatchSeasonInfoResp")]
	public partial class GetMyMatchSeasonInfoResp : global::ProtoBuf.IExtensible {
		public GetMyMatchSeasonInfoResp() {}
		
		/// <summary>
		/// Null until assigned or read from the wire; nothing in this class creates a default
		/// PlayerMatchInfo.
		/// </summary>
		private com.melretra.yangyang.protobuf.PlayerMatchInfo _myMatchInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"myMatchInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public com.melretra.yangyang.protobuf.PlayerMatchInfo myMatchInfo {
			get { return _myMatchInfo; }
			set { _myMatchInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewPlayerMatchSeasonBonusBDC")]
	public partial class NewPlayerMatchSeasonBonusBDC : global::ProtoBuf.IExtensible {
		public NewPlayerMatchSeasonBonusBDC() {}
		
		/// <summary>
		/// Required score at field number 1, written as a plain varint even when it is zero.
		/// </summary>
		private int _lastMatchFightScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lastMatchFightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lastMatchFightScore {
			get { return _lastMatchFightScore; }
			set { _lastMatchFightScore = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangePlayerMatchLevelBDC")]
	public partial class ChangePlayerMatchLevelBDC : global::ProtoBuf.IExtensible {
		public ChangePlayerMatchLevelBDC() {}
		
		/// <summary>
		/// lastFightScore and nowFightScore use field numbers 1 and 2; changing either number
		/// breaks compatibility with peers that use the current numbering, while renaming a
		/// property leaves the wire format unchanged.
		/// </summary>
		private int _lastFightScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lastFightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lastFightScore {
			get { return _lastFightScore; }
			set { _lastFightScore = value; }
		}
		/// <summary>
		/// Both scores are required, so both are always encoded; with both at 0, each is a one-byte
		/// tag plus a one-byte zero, four bytes in total.
		/// </summary>
		private int _nowFightScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"nowFightScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nowFightScore {
			get { return _nowFightScore; }
			set { _nowFightScore = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
