/*
 * Declares four protobuf-net messages in two request/response pairs. GameReGetCommndReq carries a
 * starting sequence number and GameReGetCommndResp a list of NotifyProtocol messages, while
 * MsgReGetCommndReq has no fields and MsgReGetCommndResp returns the same kind of list. Each class
 * keeps an extension object, so fields it doesn't declare survive a read and a rewrite.
 */
namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameReGetCommndReq")]
	public class GameReGetCommndReq : global::ProtoBuf.IExtensible
	{
	
		private int _startSequence;
		/// <summary>
		/// IsRequired makes protobuf-net write this field even when it is 0, so a start of 0 still
		/// appears on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startSequence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int startSequence
		{
			get { return _startSequence; }
			set { _startSequence = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameReGetCommndResp")]
	public class GameReGetCommndResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag 1 has no IsRequired, so an empty list writes nothing; deserialising adds to this
		/// readonly list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> _notifyProtocol = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol>();
		[global::ProtoBuf.ProtoMember(1, Name=@"notifyProtocol", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> notifyProtocol
		{
			get { return _notifyProtocol; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// With no declared fields, an instance serialises to no bytes unless it holds extension data.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReGetCommndReq")]
	public class MsgReGetCommndReq : global::ProtoBuf.IExtensible
	{

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReGetCommndResp")]
	public class MsgReGetCommndResp : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// This list has the same layout as the one in GameReGetCommndResp, tag 1 holding repeated
		/// NotifyProtocol messages, so both decode the same bytes alike.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> _notifyProtocol = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol>();
		[global::ProtoBuf.ProtoMember(1, Name=@"notifyProtocol", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.NotifyProtocol> notifyProtocol
		{
			get { return _notifyProtocol; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
