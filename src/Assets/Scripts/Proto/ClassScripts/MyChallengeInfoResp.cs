/*
 * Combines a bool with two nested messages, UserChallengeInfo and Prop, under tags 1 to 3 of one
 * protobuf-net message. The bool is omitted when false, and each nested message is omitted when
 * null.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MyChallengeInfoResp")]
	public partial class MyChallengeInfoResp : global::ProtoBuf.IExtensible {
		public MyChallengeInfoResp() {}
		
		private bool _signIn = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"signIn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool signIn {
			get { return _signIn; }
			set { _signIn = value; }
		}
		
		/// <summary>
		/// Null after construction and when tag 2 is absent from the input, so callers check it
		/// before reading its members.
		/// </summary>
		private UserChallengeInfo _userChallengeInfo;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userChallengeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public UserChallengeInfo userChallengeInfo {
			get { return _userChallengeInfo; }
			set { _userChallengeInfo = value; }
		}
		
		/// <summary>
		/// Holds a single Prop, not a list, so a repeated tag 3 in the input merges into the same
		/// object rather than adding a second one.
		/// </summary>
		private Prop _signFee;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"signFee", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Prop signFee {
			get { return _signFee; }
			set { _signFee = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
