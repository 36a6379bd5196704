/*
 * Protobuf-net message holding five lists of 64-bit ids on tags 1 to 5. FashionMgr keeps one
 * instance as the current equipment, picks one list through a switch on sheep type in
 * GetUsingFashion, and searches all five in CheckFashionIsUsing. Each list is created with the
 * object and exposed without a setter, so it is never null and changes only by in-place edits or
 * by swapping the whole SheepEquipment.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SheepEquipment")]
	public partial class SheepEquipment : global::ProtoBuf.IExtensible {
		public SheepEquipment() {}
		
		/// <summary>
		/// Holds ids of type long, while FashionMgr passes prop ids as int. Lookups widen the int,
		/// and GetUsingFashion narrows each stored value back to int before the prop table lookup.
		/// </summary>
		private readonly global::System.Collections.Generic.List<long> _sheepEquipment1 = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(1, Name=@"sheepEquipment1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> sheepEquipment1 {
			get { return _sheepEquipment1; }
		}
		
		private readonly global::System.Collections.Generic.List<long> _sheepEquipment2 = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(2, Name=@"sheepEquipment2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> sheepEquipment2 {
			get { return _sheepEquipment2; }
		}
		
		private readonly global::System.Collections.Generic.List<long> _sheepEquipment3 = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(3, Name=@"sheepEquipment3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> sheepEquipment3 {
			get { return _sheepEquipment3; }
		}
		
		private readonly global::System.Collections.Generic.List<long> _sheepEquipment4 = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(4, Name=@"sheepEquipment4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> sheepEquipment4 {
			get { return _sheepEquipment4; }
		}
		
		private readonly global::System.Collections.Generic.List<long> _sheepEquipment5 = new global::System.Collections.Generic.List<long>();
		[global::ProtoBuf.ProtoMember(5, Name=@"sheepEquipment5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<long> sheepEquipment5 {
			get { return _sheepEquipment5; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
