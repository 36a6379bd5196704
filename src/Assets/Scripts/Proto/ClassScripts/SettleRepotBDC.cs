/*
 * Protobuf-net message holding per-player UserAnalysis entries, an integer winTeam, a
 * forbidSaveVideo flag and a list of PlayerSettleInfo entries. The two lists are read-only
 * properties filled in place on reading, and the two scalars are omitted when 0 or false.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SettleRepotBDC")]
	public partial class SettleRepotBDC : global::ProtoBuf.IExtensible {
		public SettleRepotBDC() {}
		
		/// <summary>
		/// No field ties an entry here to one in playerSettleInfo; the two lists are filled
		/// independently from tags 1 and 4.
		/// </summary>
		private readonly global::System.Collections.Generic.List<UserAnalysis> _userAnalyses = new global::System.Collections.Generic.List<UserAnalysis>();
		[global::ProtoBuf.ProtoMember(1, Name=@"userAnalyses", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<UserAnalysis> userAnalyses {
			get { return _userAnalyses; }
		}
		
		/// <summary>
		/// winTeam 0 is the default and is not written, so a message whose winTeam is 0 carries no
		/// tag 2.
		/// </summary>
		private int _winTeam = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"winTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winTeam {
			get { return _winTeam; }
			set { _winTeam = value; }
		}
		
		private bool _forbidSaveVideo = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"forbidSaveVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool forbidSaveVideo {
			get { return _forbidSaveVideo; }
			set { _forbidSaveVideo = value; }
		}
		
		private readonly global::System.Collections.Generic.List<PlayerSettleInfo> _playerSettleInfo = new global::System.Collections.Generic.List<PlayerSettleInfo>();
		[global::ProtoBuf.ProtoMember(4, Name=@"playerSettleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PlayerSettleInfo> playerSettleInfo {
			get { return _playerSettleInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
