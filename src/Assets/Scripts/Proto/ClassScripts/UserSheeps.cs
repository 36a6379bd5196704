/*
 * Protobuf-net message tying a 64-bit userId to a list of Sheepobject entries, each with its own
 * id and type.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSheeps")]
	public partial class UserSheeps : global::ProtoBuf.IExtensible {
		public UserSheeps() {}
		
		/// <summary>
		/// A userId of 0 is not written and reads back as 0.
		/// </summary>
		private long _userId = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long userId {
			get { return _userId; }
			set { _userId = value; }
		}
		
		/// <summary>
		/// The list is read-only and starts empty; reading appends one Sheepobject per tag 2 entry,
		/// keeping wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Sheepobject> _sheepobject = new global::System.Collections.Generic.List<Sheepobject>();
		[global::ProtoBuf.ProtoMember(2, Name=@"sheepobject", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Sheepobject> sheepobject {
			get { return _sheepobject; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
