/*
 * Pairs two lists of Prop, under tags 1 and 2, for protobuf-net. Both lists are readonly and
 * getter-only, so callers fill them with Add and a deserializer appends into them; an empty list
 * sends no field at all.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;

	[ProtoContract(Name = @"ExchangedProps")]
	[Serializable]
	public class ExchangedProps : IExtensible
	{
		private readonly List<Prop> _oriProps = new List<Prop>();
		[ProtoMember(1, Name = @"oriProps", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Prop> oriProps
		{
			get { return _oriProps; }
		}
  
		private readonly List<Prop> _finalProps = new List<Prop>();
		[ProtoMember(2, Name = @"finalProps", DataFormat = ProtoBuf.DataFormat.Default)]
		public List<Prop> finalProps
		{
			get { return _finalProps; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
