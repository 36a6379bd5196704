/*
 * Pairs an integer bdcType with a list of Prop messages in a protobuf-net message; callers fill
 * prop through its getter because the list itself cannot be replaced.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChangeUserPropBDC")]
	public partial class ChangeUserPropBDC : global::ProtoBuf.IExtensible {
		public ChangeUserPropBDC() {}
		
		private int _bdcType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bdcType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bdcType {
			get { return _bdcType; }
			set { _bdcType = value; }
		}
		
		/// <summary>
		/// Readonly and created empty, so it is never null; reading a message adds its items to
		/// this list, so merging into a used instance keeps the old entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Prop> _prop = new global::System.Collections.Generic.List<Prop>();
		[global::ProtoBuf.ProtoMember(2, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Prop> prop {
			get { return _prop; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
