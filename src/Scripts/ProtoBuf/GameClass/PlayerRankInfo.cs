/*
 * Describes one ranking row for protobuf-net with a required rank and player id and an optional
 * fight score and win count.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"PlayerRankInfo")]
	[Serializable]
	public class PlayerRankInfo : IExtensible
	{
		/*用户排名 取负数表示保级*/

		private int _rank;
		/// <summary>
		/// TwosComplement, not ZigZag: a negative rank such as -3 is sent as a ten-byte varint,
		/// while rank 3 takes one byte.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"rank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/*用户id*/

		private long _playerId;
		[ProtoMember(2, IsRequired = true, Name = @"playerId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}
		/*用户积分*/

		private int _fightScore = default(int);
		/// <summary>
		/// A fightScore of 0 is left off the wire and reads back as 0, so it cannot be told apart
		/// from an unsent score; winCount behaves the same way.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name = @"fightScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int fightScore
		{
			get { return _fightScore; }
			set { _fightScore = value; }
		}
		/*没有器用*/

		private int _winCount = default(int);
		[global::System.ComponentModel.DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name = @"winCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int winCount
		{
			get { return _winCount; }
			set { _winCount = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
