/*
 * A protobuf-net request that asks for a match leaderboard and carries a single required room id
 * as field 1.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MatchLeaderboardReq")]
	public class MatchLeaderboardReq : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		public MatchLeaderboardReq() { }

		/// <summary>
		/// TwosComplement encoding, so negative room ids take ten bytes on the wire.
		/// </summary>
		private int _roomId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roomId
		{
			get { return _roomId; }
			set { _roomId = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

	}

}
