/*
 * Records the result of one game round for protobuf-net: room and room type ids, two lists of long
 * ids, each team's score, a KO flag, per-player SettleDetail entries and the winning team number.
 * Every scalar is required and always written, while the three lists are readonly, start empty and
 * are filled in place.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;

	[ProtoContract(Name = @"GameRoundRecord")]
	[Serializable]
	public class GameRoundRecord : IExtensible
	{
		/*房间id*/

		private long _roomId;
		[ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}
		/*房间类型id*/

		private long _roomTypeId;
		[ProtoMember(2, IsRequired = true, Name = @"roomTypeId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long roomTypeId
		{
			get { return _roomTypeId; }
			set { _roomTypeId = value; }
		}
		/*战斗1*/

		private readonly List<long> _team1 = new List<long>();
		/// <summary>
		/// Unpacked repeated varints: a team of 3 ids writes three separate tag 3 entries, and an
		/// empty team writes none.
		/// </summary>
		[ProtoMember(3, Name = @"team1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<long> team1
		{
			get { return _team1; }
		}
  
		/*战斗2*/

		private readonly List<long> _team2 = new List<long>();
		[ProtoMember(4, Name = @"team2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<long> team2
		{
			get { return _team2; }
		}
  
		/*队伍1游戏结束 获得的积分*/

		private int _team1Score;
		/// <summary>
		/// Two's-complement varint: a negative score such as -5 takes ten bytes on the wire, while
		/// a small positive score such as 5 takes one.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"team1Score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int team1Score
		{
			get { return _team1Score; }
			set { _team1Score = value; }
		}
		/*队伍2游戏结束 获得的积分*/

		private int _team2Score;
		[ProtoMember(6, IsRequired = true, Name = @"team2Score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int team2Score
		{
			get { return _team2Score; }
			set { _team2Score = value; }
		}
		/*用户胜利队伍KO对手*/

		private bool _ko;
		[ProtoMember(7, IsRequired = true, Name = @"ko", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool ko
		{
			get { return _ko; }
			set { _ko = value; }
		}
		/*战斗统计*/

		private readonly List<SettleDetail> _settleDetail = new List<SettleDetail>();
		/// <summary>
		/// Each SettleDetail is a nested message under tag 8; deserializing into a record that
		/// already has entries appends to them.
		/// </summary>
		[ProtoMember(8, Name = @"settleDetail", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<SettleDetail> settleDetail
		{
			get { return _settleDetail; }
		}
		/*哪个队赢了*/

		private int _winTeam;
		[ProtoMember(9, IsRequired = true, Name = @"winTeam", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int winTeam
		{
			get { return _winTeam; }
			set { _winTeam = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
