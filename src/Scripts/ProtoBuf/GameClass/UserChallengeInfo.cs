/*
 * Reports a player's challenge state for protobuf-net: a player id, win and fail counts and a
 * completed flag. Every field is required, so counts of 0 and a false flag are always written.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"UserChallengeInfo")]
	[Serializable]
	public class UserChallengeInfo : IExtensible
	{
		private long _playerId;
		[ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}
		private int _winCount;
		/// <summary>
		/// Tag 2 here, whereas PlayerRankInfo carries its own optional winCount under tag 4; the
		/// two are separate fields in different messages.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"winCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int winCount
		{
			get { return _winCount; }
			set { _winCount = value; }
		}
		private int _failCount;
		[ProtoMember(3, IsRequired = true, Name = @"failCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int failCount
		{
			get { return _failCount; }
			set { _failCount = value; }
		}
		private bool _completed;
		[ProtoMember(4, IsRequired = true, Name = @"completed", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool completed
		{
			get { return _completed; }
			set { _completed = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
