/*
 * Protobuf-net reply holding a repeated list of RoomInfo messages on tag 1.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoomResp")]
	public partial class RoomResp : global::ProtoBuf.IExtensible {
		public RoomResp() {}
		
		/// <summary>
		/// Exposed only through a getter, so callers add or clear entries on this instance; reading
		/// a message appends each embedded RoomInfo in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoomInfo> _roomInfo = new global::System.Collections.Generic.List<RoomInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"roomInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoomInfo> roomInfo {
			get { return _roomInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
