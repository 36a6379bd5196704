/*
 * Describes one sign-in entry for protobuf-net: a day number, an image id string, display text and
 * a list of reward Props. The three scalars are required and always written; the reward list is
 * readonly, starts empty and is filled in place.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;

	[ProtoContract(Name = @"FreshManSignInfo")]
	[Serializable]
	public class FreshManSignInfo : IExtensible
	{
		/*签到天数*/

		private int _day;
		[ProtoMember(1, IsRequired = true, Name = @"day", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}
		/*奖励图片id*/

		private string _imgId;
		[ProtoMember(2, IsRequired = true, Name = @"imgId", DataFormat = ProtoBuf.DataFormat.Default)]
		public string imgId
		{
			get { return _imgId; }
			set { _imgId = value; }
		}
		/*显示文字*/

		private string _showDes;
		[ProtoMember(3, IsRequired = true, Name = @"showDes", DataFormat = ProtoBuf.DataFormat.Default)]
		public string showDes
		{
			get { return _showDes; }
			set { _showDes = value; }
		}
		/*奖品*/

		private readonly List<Prop> _rewards = new List<Prop>();
		/// <summary>
		/// Each reward is written as its own length-prefixed tag 4 entry, in list order.
		/// </summary>
		[ProtoMember(4, Name = @"rewards", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Prop> rewards
		{
			get { return _rewards; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
