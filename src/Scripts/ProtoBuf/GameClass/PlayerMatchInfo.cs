/*
 * Carries one player's match statistics for protobuf-net: a long player id followed by twelve int
 * counters under tags 2 through 13. Every member is required, so each message writes all thirteen
 * fields even when a counter is 0, and a freshly created object serializes a full set of zeros.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"PlayerMatchInfo")]
	[Serializable]
	public class PlayerMatchInfo : IExtensible
	{
		private long _playerId;
		/// <summary>
		/// Encoded as a two's-complement varint, so a positive id costs one byte per seven bits of
		/// its value: id 300 takes two bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}
		private int _matchFightCount;
		/// <summary>
		/// Each counter key fits in one byte because tags up to 15 encode with a single-byte key; a
		/// zero counter still costs two bytes, the key plus a 0 varint.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"matchFightCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchFightCount
		{
			get { return _matchFightCount; }
			set { _matchFightCount = value; }
		}
		private int _matchWinFightCount;
		[ProtoMember(3, IsRequired = true, Name = @"matchWinFightCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchWinFightCount
		{
			get { return _matchWinFightCount; }
			set { _matchWinFightCount = value; }
		}
		/// <summary>
		/// Plain int, so a total that goes negative is sent as a ten-byte varint rather than
		/// zig-zag encoded.
		/// </summary>
		private int _matchFightScoreCount;
		[ProtoMember(4, IsRequired = true, Name = @"matchFightScoreCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchFightScoreCount
		{
			get { return _matchFightScoreCount; }
			set { _matchFightScoreCount = value; }
		}
		private int _matchWinStreakCount;
		[ProtoMember(5, IsRequired = true, Name = @"matchWinStreakCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchWinStreakCount
		{
			get { return _matchWinStreakCount; }
			set { _matchWinStreakCount = value; }
		}
		private int _matchWinKOCount;
		[ProtoMember(6, IsRequired = true, Name = @"matchWinKOCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchWinKOCount
		{
			get { return _matchWinKOCount; }
			set { _matchWinKOCount = value; }
		}
		private int _matchFailKOCount;
		[ProtoMember(7, IsRequired = true, Name = @"matchFailKOCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchFailKOCount
		{
			get { return _matchFailKOCount; }
			set { _matchFailKOCount = value; }
		}
		private int _matchEnterSheepCount;
		[ProtoMember(8, IsRequired = true, Name = @"matchEnterSheepCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchEnterSheepCount
		{
			get { return _matchEnterSheepCount; }
			set { _matchEnterSheepCount = value; }
		}
		private int _matchRevEnterSheepCount;
		[ProtoMember(9, IsRequired = true, Name = @"matchRevEnterSheepCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchRevEnterSheepCount
		{
			get { return _matchRevEnterSheepCount; }
			set { _matchRevEnterSheepCount = value; }
		}
		private int _matchEatGrassCount;
		[ProtoMember(10, IsRequired = true, Name = @"matchEatGrassCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchEatGrassCount
		{
			get { return _matchEatGrassCount; }
			set { _matchEatGrassCount = value; }
		}
		private int _matchEatPropCount;
		[ProtoMember(11, IsRequired = true, Name = @"matchEatPropCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchEatPropCount
		{
			get { return _matchEatPropCount; }
			set { _matchEatPropCount = value; }
		}
		private int _matchUsePropCount;
		[ProtoMember(12, IsRequired = true, Name = @"matchUsePropCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchUsePropCount
		{
			get { return _matchUsePropCount; }
			set { _matchUsePropCount = value; }
		}
		private int _matchRevUsePropCount;
		[ProtoMember(13, IsRequired = true, Name = @"matchRevUsePropCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int matchRevUsePropCount
		{
			get { return _matchRevUsePropCount; }
			set { _matchRevUsePropCount = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Holds fields whose tags this class does not declare, such as a tag 14, so they are kept
		/// when a received message is written back out.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
