/*
 * A protobuf-net reply that carries only the caller's own leaderboard row as required field 1.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MyLeaderboardResp")]
	public class MyLeaderboardResp : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public MyLeaderboardResp() { }
		
		/// <summary>
		/// Stays null after construction until it is set or filled in by deserialization.
		/// </summary>
		private LeaderboardPlayerInfo _myLeaderboard;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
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
