/*
 * Describes a mail item for protobuf-net with an id, title, content, attached Prop entries, read
 * and receive flags, and two long date values. The prop list is created with the object and
 * exposed only through a getter, so deserialization fills it in place and it is never null.
 * isReceive is the only optional member; all other non-list members are required and written even
 * when they hold their default.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;

	[ProtoContract(Name = @"Email")]
	[Serializable]
	public class Email : IExtensible
	{
		private long _id;
		[ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _title;
		[ProtoMember(2, IsRequired = true, Name = @"title", DataFormat = ProtoBuf.DataFormat.Default)]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		private string _content;
		[ProtoMember(3, IsRequired = true, Name = @"content", DataFormat = ProtoBuf.DataFormat.Default)]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private readonly List<Prop> _prop = new List<Prop>();
		/// <summary>
		/// Repeated field: an empty list writes nothing, and reading into an Email that already
		/// holds props appends to them rather than replacing them.
		/// </summary>
		[ProtoMember(4, Name = @"prop", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Prop> prop
		{
			get { return _prop; }
		}
  
		private bool _isRead;
		[ProtoMember(5, IsRequired = true, Name = @"isRead", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool isRead
		{
			get { return _isRead; }
			set { _isRead = value; }
		}
		private bool _isReceive = default(bool);
		/// <summary>
		/// A false value is left off the wire and reads back as false.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(6, IsRequired = false, Name = @"isReceive", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool isReceive
		{
			get { return _isReceive; }
			set { _isReceive = value; }
		}
		private long _effectDate;
		[ProtoMember(7, IsRequired = true, Name = @"effectDate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long effectDate
		{
			get { return _effectDate; }
			set { _effectDate = value; }
		}
		private long _expireDate;
		[ProtoMember(8, IsRequired = true, Name = @"expireDate", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long expireDate
		{
			get { return _expireDate; }
			set { _expireDate = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
