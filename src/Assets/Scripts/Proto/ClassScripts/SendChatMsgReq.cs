/*
 * Protobuf-net request for a chat message: a text string, an integer target, an integer propId and
 * a 64-bit tagUserid on tags 1 to 4. All four are optional and are dropped from the output while
 * they keep their defaults, so a sender sets only the fields the message needs.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SendChatMsgReq")]
	public partial class SendChatMsgReq : global::ProtoBuf.IExtensible {
		public SendChatMsgReq() {}
		
		private string _text = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string text {
			get { return _text; }
			set { _text = value; }
		}
		
		private int _target = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"target", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int target {
			get { return _target; }
			set { _target = value; }
		}
		
		private int _propId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"propId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int propId {
			get { return _propId; }
			set { _propId = value; }
		}
		/// <summary>
		/// tagUserid is a long varint, like the user ids in SetHandSheepBDC and UserSheeps, so a
		/// value above the int range fits here without truncation.
		/// </summary>
		private long _tagUserid = default(long);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tagUserid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long tagUserid {
			get { return _tagUserid; }
			set { _tagUserid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
