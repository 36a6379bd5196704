/*
 * Describes a friend entry for protobuf-net with a relationship code, a user id, a state code and
 * an optional nested PlayerInfo. Tags do not follow declaration order: relationship is 1, friend
 * is 2, state is 3 and userid is 4.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"Friend")]
	[Serializable]
	public class Friend : IExtensible
	{
		private int _relationship = default(int);
		/// <summary>
		/// Optional with default 0, so a relationship of 0 is omitted and reads back as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"relationship", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int relationship
		{
			get { return _relationship; }
			set { _relationship = value; }
		}
		private long _userid;
		[ProtoMember(4, IsRequired = true, Name = @"userid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long userid
		{
			get { return _userid; }
			set { _userid = value; }
		}
		private int _state;
		[ProtoMember(3, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
  
		private PlayerInfo _friend = null;
		/// <summary>
		/// A null friend is not written; a reader that finds no tag 2 leaves it null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"friend", DataFormat = ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerInfo friend
		{
			get { return _friend; }
			set { _friend = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
