/*
 * Describes a chat announcement message with a level and a text for protobuf-net. Both members are
 * required, so a level of 0 is still written under tag 1.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"ChatAnnouncement")]
	[Serializable]
	public class ChatAnnouncement : IExtensible
	{
		private int _level;
		[ProtoMember(1, IsRequired = true, Name = @"level", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private string _text;
		[ProtoMember(2, IsRequired = true, Name = @"text", DataFormat = ProtoBuf.DataFormat.Default)]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Keeps unrecognised fields from incoming data, creating the store only when
		/// createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
