/*
 * Holds fifteen optional fields as one protobuf-net message: int64 values at tags 1, 6, 7 and 11,
 * strings at tags 2 and 8, and int32 values at the other tags up to 15. InvitemessageBDC and
 * PlayerInGame embed it, so changing a tag here changes what those messages carry. Every field
 * equal to its default is left out when written and reads back as that default when absent.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo")]
	public partial class PlayerInfo : global::ProtoBuf.IExtensible {
		public PlayerInfo() {}
		
		private long _userId = default(long);
		/// <summary>
		/// In int64 varint form, values up to 127 take one byte and each further 7 bits adds a
		/// byte, up to ten bytes for negative values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long userId {
			get { return _userId; }
			set { _userId = value; }
		}
		
		private string _nickName = "";
		/// <summary>
		/// Empty by default instead of null. If a caller assigns null, protobuf-net skips the field
		/// on write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nickName {
			get { return _nickName; }
			set { _nickName = value; }
		}
		
		private int _headId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headId {
			get { return _headId; }
			set { _headId = value; }
		}
		
		private int _skinId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"skinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skinId {
			get { return _skinId; }
			set { _skinId = value; }
		}
		
		private int _exp = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp {
			get { return _exp; }
			set { _exp = value; }
		}
		
		private long _gold = default(long);
		/// <summary>
		/// Like tag 7 below, a zero here costs nothing on the wire because defaults are skipped. A
		/// large value such as 10,000,000 costs four bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long gold {
			get { return _gold; }
			set { _gold = value; }
		}
		
		private long _diamond = default(long);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long diamond {
			get { return _diamond; }
			set { _diamond = value; }
		}
		
		private string _token = "";
		/// <summary>
		/// A plain string field with no handling of its own; it is serialized like any other string
		/// whenever it is non-empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string token {
			get { return _token; }
			set { _token = value; }
		}
		
		private int _isBindThirdId = default(int);
		/// <summary>
		/// Declared as int32 rather than bool, so any value is accepted and stored. Zero is the
		/// default and is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"isBindThirdId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isBindThirdId {
			get { return _isBindThirdId; }
			set { _isBindThirdId = value; }
		}
		
		private int _changeNameCard = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"changeNameCard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changeNameCard {
			get { return _changeNameCard; }
			set { _changeNameCard = value; }
		}
		
		private long _createTime = default(long);
		/// <summary>
		/// An int64 with no unit fixed by this class; it is stored and sent exactly as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long createTime {
			get { return _createTime; }
			set { _createTime = value; }
		}
		
		private int _fansNum = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fansNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fansNum {
			get { return _fansNum; }
			set { _fansNum = value; }
		}
		
		private int _followNum = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"followNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int followNum {
			get { return _followNum; }
			set { _followNum = value; }
		}
		
		private int _fightCount = default(int);
		/// <summary>
		/// Tags 14 and 15 are separate fields, and this class does not check one against the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"fightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fightCount {
			get { return _fightCount; }
			set { _fightCount = value; }
		}
		
		private int _winCount = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winCount {
			get { return _winCount; }
			set { _winCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This explicit interface method is reached only through IExtensible. When createIfMissing
		/// is true, it creates the holder for unknown fields on first need.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
