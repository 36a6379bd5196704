/*
 * Protobuf-net request with a search keyword string on tag 1 and an integer searchType on tag 2;
 * both are optional and skipped when they hold their defaults.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SearchFriendReq")]
	public partial class SearchFriendReq : global::ProtoBuf.IExtensible {
		public SearchFriendReq() {}
		
		private string _keyWord = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"keyWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string keyWord {
			get { return _keyWord; }
			set { _keyWord = value; }
		}
		
		/// <summary>
		/// searchType is sent as a varint. Its default of 0 is not written, so the receiver sees
		/// the same as an unset field.
		/// </summary>
		private int _searchType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"searchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int searchType {
			get { return _searchType; }
			set { _searchType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
