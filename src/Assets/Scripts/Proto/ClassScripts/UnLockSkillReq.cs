/*
 * Request message carrying a repeated list of integer id values at field number 1; the list is
 * created with the message and filled in place, so one request can hold several ids.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnLockSkillReq")]
	public partial class UnLockSkillReq : global::ProtoBuf.IExtensible {
		public UnLockSkillReq() {}
		
		/// <summary>
		/// Duplicates and order are kept exactly as added.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _id = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> id {
			get { return _id; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
