/*
 * Identifies a user for protobuf-net by id, head id and nickname; all three are required. ChatInfo
 * embeds one as its required tag 3 field, so each chat message carries these three values with it.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"SimpleUser")]
	[Serializable]
	public class SimpleUser : IExtensible
	{
		private long _userId;
		[ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private int _headId;
		[ProtoMember(2, IsRequired = true, Name = @"headId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int headId
		{
			get { return _headId; }
			set { _headId = value; }
		}
		private string _nickName;
		/// <summary>
		/// Written as a length-prefixed UTF-8 string.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"nickName", DataFormat = ProtoBuf.DataFormat.Default)]
		public string nickName
		{
			get { return _nickName; }
			set { _nickName = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
