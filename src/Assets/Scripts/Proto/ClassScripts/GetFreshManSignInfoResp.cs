/*
 * Response message with two independent repeated fields: freshManSignInfos, a list of nested
 * FreshManSignInfo messages at number 1, and tookDays, a list of integers at number 2. Nothing in
 * this class links an entry of one list to an entry of the other, so any pairing is up to the code
 * that reads it.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFreshManSignInfoResp")]
	public partial class GetFreshManSignInfoResp : global::ProtoBuf.IExtensible {
		public GetFreshManSignInfoResp() {}
		
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.FreshManSignInfo> _freshManSignInfos = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.FreshManSignInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"freshManSignInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.FreshManSignInfo> freshManSignInfos {
			get { return _freshManSignInfos; }
		}
		
		/// <summary>
		/// Each integer is written as an unpacked varint with its own tag, since no packed option
		/// is set.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _tookDays = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"tookDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> tookDays {
			get { return _tookDays; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
