/*
 * Holds one player's settlement for protobuf-net: a user id, three required flags, an optional
 * nested UserAnalysis and a required fightScoreLoot value. GameRoundRecord keeps a list of these
 * under its tag 8.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"SettleDetail")]
	[Serializable]
	public class SettleDetail : IExtensible
	{
		private long _userId;
		[ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private bool _winStreak;
		/// <summary>
		/// Required bools are written even when false, each as a one-byte key and a one-byte 0 or
		/// 1.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"winStreak", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool winStreak
		{
			get { return _winStreak; }
			set { _winStreak = value; }
		}
		private bool _escape;
		[ProtoMember(3, IsRequired = true, Name = @"escape", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool escape
		{
			get { return _escape; }
			set { _escape = value; }
		}
		private bool _saveVideo;
		[ProtoMember(4, IsRequired = true, Name = @"saveVideo", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool saveVideo
		{
			get { return _saveVideo; }
			set { _saveVideo = value; }
		}
  
		/*前台用户战斗回放才有*/

		private UserAnalysis _userDetail = null;
		/// <summary>
		/// Null by default and then not written; a reader that sees no tag 5 leaves userDetail
		/// null, so code reading it has to allow for null.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"userDetail", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public UserAnalysis userDetail
		{
			get { return _userDetail; }
			set { _userDetail = value; }
		}
		private int _fightScoreLoot;
		[ProtoMember(6, IsRequired = true, Name = @"fightScoreLoot", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int fightScoreLoot
		{
			get { return _fightScoreLoot; }
			set { _fightScoreLoot = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
