/*
 * Pairs a player id with a signed score change for protobuf-net; both fields are required and
 * always written.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"PlayerScoreInfo")]
	[Serializable]
	public class PlayerScoreInfo : IExtensible
	{
		private long _playerId;
		[ProtoMember(1, IsRequired = true, Name = @"playerId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long playerId
		{
			get { return _playerId; }
			set { _playerId = value; }
		}
		private int _scoreChange;
		/// <summary>
		/// A negative change such as -20 still travels as a plain varint of its two's-complement
		/// value, ten bytes long.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name = @"scoreChange", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int scoreChange
		{
			get { return _scoreChange; }
			set { _scoreChange = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
