/*
 * Response message that pairs a required integer num at field 1 with a repeated prop list of Prop
 * messages at field 2. The class does not tie num to the list's length; each value is decoded on
 * its own.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropHoleResp")]
	public partial class PropHoleResp : global::ProtoBuf.IExtensible {
		public PropHoleResp() {}
		
		/// <summary>
		/// Starts at 0; because the field is required, 0 is still written.
		/// </summary>
		private int _num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num {
			get { return _num; }
			set { _num = value; }
		}
		
		/// <summary>
		/// Getter-only list; decoding adds to it, and an absent field leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> _prop = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop>();
		[global::ProtoBuf.ProtoMember(2, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.Prop> prop {
			get { return _prop; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
