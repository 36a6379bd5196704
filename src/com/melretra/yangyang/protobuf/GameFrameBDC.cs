/*
 * Defines a protobuf-net message with a required frame id, two optional longs and a repeated list
 * of NotifyProtocol messages, tagged 1 to 4. Fields are matched on the wire by tag number, not by
 * name, so changing a tag breaks peers built on the old numbering.
 */
namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameFrameBDC")]
	public class GameFrameBDC : global::ProtoBuf.IExtensible
	{
		private long _frameId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"frameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long frameId
		{
			get { return _frameId; }
			set { _frameId = value; }
		}

		private long _validFrameId;
		/// <summary>
		/// With DefaultValue 0, protobuf-net leaves this field out when it is 0, and a reader that
		/// doesn't find it keeps 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"validFrameId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long validFrameId
		{
			get { return _validFrameId; }
			set { _validFrameId = value; }
		}

		private long _sysTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sysTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long sysTime
		{
			get { return _sysTime; }
			set { _sysTime = value; }
		}

		/// <summary>
		/// The list is get-only and created up front, so it is never null, and deserialising
		/// appends items to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> _notifyProtocol = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol>();
		[global::ProtoBuf.ProtoMember(4, Name=@"notifyProtocol", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> notifyProtocol
		{
			get { return _notifyProtocol; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
