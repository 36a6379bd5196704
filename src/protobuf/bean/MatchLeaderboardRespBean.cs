/*
 * A protobuf-net reply that carries the full match leaderboard as a repeated list plus the
 * requesting player's own row as a required nested message.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchLeaderboardResp")]
	public class MatchLeaderboardResp : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public MatchLeaderboardResp()
		{
			this._matchLeaderboard = new global::System.Collections.Generic.List<LeaderboardPlayerInfo>();
		}
		
		/// <summary>
		/// Readonly with no setter, so protobuf-net appends decoded rows to this list in place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<LeaderboardPlayerInfo> _matchLeaderboard;
		[global::ProtoBuf.ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"matchLeaderboard")]
		public global::System.Collections.Generic.List<LeaderboardPlayerInfo> matchLeaderboard
		{
			get { return _matchLeaderboard; }
		}
		
		/// <summary>
		/// Starts null because the constructor sets only the list; it is encoded as a
		/// length-delimited nested message in field 2.
		/// </summary>
		private LeaderboardPlayerInfo _myLeaderboard;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
		public LeaderboardPlayerInfo myLeaderboard
		{
			get { return _myLeaderboard; }
			set { _myLeaderboard = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

	}

}
