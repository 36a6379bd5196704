/*
 * A protobuf-net message for one leaderboard row: rank, player id, player name and a repeated list
 * of award props.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LeaderboardPlayerInfo")]
	public class LeaderboardPlayerInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public LeaderboardPlayerInfo()
		{
			this._award = new global::System.Collections.Generic.List<Prop>();
		}
		
		private int _rank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		/// <summary>
		/// Encoded as a 64-bit varint, so ids beyond the int range are kept intact.
		/// </summary>
		private long _playerId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}

		/// <summary>
		/// The constructor leaves this null, unlike award, which starts as an empty list.
		/// </summary>
		private string _playerName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string playerName
		{
			get { return _playerName; }
			set { _playerName = value; }
		}

		/// <summary>
		/// Getter-only and readonly, so protobuf-net fills this list in place; a row with no awards
		/// writes nothing for field 4.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Prop> _award;
		[global::ProtoBuf.ProtoMember(4, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"award")]
		public global::System.Collections.Generic.List<Prop> award
		{
			get { return _award; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

	}

}
