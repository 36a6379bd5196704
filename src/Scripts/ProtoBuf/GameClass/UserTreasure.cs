/*
 * Describes a player's treasure for protobuf-net: its type id, current exp, level, the exp value
 * for the next level and an enterSheepCountToday counter. All five ints are required, so each is
 * written even at 0.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"UserTreasure")]
	[Serializable]
	public class UserTreasure : IExtensible
	{
		/*玩家的宝具type*/

		private int _treasureTypeId;
		[ProtoMember(1, IsRequired = true, Name = @"treasureTypeId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int treasureTypeId
		{
			get { return _treasureTypeId; }
			set { _treasureTypeId = value; }
		}
  
		private int _treasureExp;
		[ProtoMember(2, IsRequired = true, Name = @"treasureExp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int treasureExp
		{
			get { return _treasureExp; }
			set { _treasureExp = value; }
		}
		private int _treasureLevel;
		[ProtoMember(3, IsRequired = true, Name = @"treasureLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int treasureLevel
		{
			get { return _treasureLevel; }
			set { _treasureLevel = value; }
		}
		private int _nextLevelExp;
		/// <summary>
		/// Sent as its own value; the class computes nothing from treasureExp or treasureLevel, so
		/// all three have to be set consistently by whoever fills the object.
		/// </summary>
		[ProtoMember(4, IsRequired = true, Name = @"nextLevelExp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int nextLevelExp
		{
			get { return _nextLevelExp; }
			set { _nextLevelExp = value; }
		}
		private int _enterSheepCountToday;
		[ProtoMember(5, IsRequired = true, Name = @"enterSheepCountToday", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int enterSheepCountToday
		{
			get { return _enterSheepCountToday; }
			set { _enterSheepCountToday = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Returns the store of unknown fields, allocating it on first request when createIfMissing
		/// is true and otherwise possibly returning null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
