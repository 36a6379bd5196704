/*
 * Describes an effect for protobuf-net: a required buff type, an optional line id and a list of
 * int sheep ids.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;

	[ProtoContract(Name = @"FruitEffectInfo")]
	[Serializable]
	public class FruitEffectInfo : IExtensible
	{
		/*加速的类型*/

		private int _buffType;
		[ProtoMember(1, IsRequired = true, Name = @"buffType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int buffType
		{
			get { return _buffType; }
			set { _buffType = value; }
		}
		/*不传则为所有羊群*/

		private int _lineId = default(int);
		/// <summary>
		/// A lineId of 0 is not written and reads back as 0, so 0 is what a receiver sees when no
		/// line is given.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"lineId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lineId
		{
			get { return _lineId; }
			set { _lineId = value; }
		}
		/*vip羊的id*/

		private readonly List<int> _sheepId = new List<int>();
		/// <summary>
		/// Not packed: each id is written as its own tag 3 varint, so three ids cost three keys.
		/// </summary>
		[ProtoMember(3, Name = @"sheepId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public List<int> sheepId
		{
			get { return _sheepId; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
