/*
 * Describes one chat message for protobuf-net: a send time, the text, the sender as a nested
 * SimpleUser, a target kind, and optional recipient and group ids. Fields are matched on the wire
 * by tag number, not by declaration order, so target, though declared first, travels as field 6.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"ChatInfo")]
	[Serializable]
	public class ChatInfo : IExtensible
	{
		/*发送目标 1世界,2好友,3房间,4大厅聊天*/

		private int _target;
		[ProtoMember(6, IsRequired = true, Name = @"target", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int target
		{
			get { return _target; }
			set { _target = value; }
		}
		/*发送时间戳(秒)*/

		private long _time;
		[ProtoMember(1, IsRequired = true, Name = @"time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public long time
		{
			get { return _time; }
			set { _time = value; }
		}
		/*聊天的内容*/

		private string _text;
		[ProtoMember(2, IsRequired = true, Name = @"text", DataFormat = ProtoBuf.DataFormat.Default)]
		public string text
		{
			get { return _text; }
			set { _text = value; }
		}
		/*发送人信息*/

		private SimpleUser _simpleUser;
		[ProtoMember(3, IsRequired = true, Name = @"simpleUser", DataFormat = ProtoBuf.DataFormat.Default)]
		public SimpleUser simpleUser
		{
			get { return _simpleUser; }
			set { _simpleUser = value; }
		}
		/*被指向用户,用于指定发送给用户*/

		private long _tagUserid = default(long);
		/// <summary>
		/// Optional with default 0: a tagUserid of 0 is not written, and a reader that finds it
		/// absent keeps the initializer value 0, so 0 and "not sent" cannot be told apart.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"tagUserid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long tagUserid
		{
			get { return _tagUserid; }
			set { _tagUserid = value; }
		}
		/*广播组*/

		private long _groupId = default(long);
		/// <summary>
		/// Same rule as tagUserid: a groupId of 0 is omitted on the wire.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"groupId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
