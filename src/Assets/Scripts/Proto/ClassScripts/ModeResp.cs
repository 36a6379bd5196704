/*
 * Wraps a repeated list of ModeInfo entries under tag 1 as a protobuf-net message.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ModeResp")]
	public partial class ModeResp : global::ProtoBuf.IExtensible {
		public ModeResp() {}
		
		/// <summary>
		/// The list is readonly and created up front, so it is never null. Reading into an existing
		/// instance appends entries rather than replacing them, so reuse needs a clear first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ModeInfo> _modeInfo = new global::System.Collections.Generic.List<ModeInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"modeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ModeInfo> modeInfo {
			get { return _modeInfo; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
