/*
 * Wraps a list of NotifyProtocol messages in a protobuf-net message with one repeated field at tag
 * 1, plus an extension object that keeps unrecognised fields across a read and a rewrite.
 */
namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NotifyList")]
	public class NotifyList : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The list is never null, and an empty list serialises to no bytes.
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
