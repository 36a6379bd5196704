/*
 * Protobuf-net message with a 64-bit userId, an integer gridId and an integer sheepId on tags 1 to
 * 3, all optional varints that are not written while zero.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SetHandSheepBDC")]
	public partial class SetHandSheepBDC : global::ProtoBuf.IExtensible {
		public SetHandSheepBDC() {}
		
		/// <summary>
		/// userId is a long while gridId and sheepId are ints; changing a type here changes the
		/// wire value range, so both sides must agree.
		/// </summary>
		private long _userId = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long userId {
			get { return _userId; }
			set { _userId = value; }
		}
		
		private int _gridId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gridId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gridId {
			get { return _gridId; }
			set { _gridId = value; }
		}
		
		private int _sheepId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sheepId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sheepId {
			get { return _sheepId; }
			set { _sheepId = value; }
		}
		/// <summary>
		/// Storage for fields this class does not declare, created on demand through
		/// GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
