/*
 * Response message that uses FreshManSignInfo for its weeklySignInfos list at field 1, alongside a
 * tookDays integer list at field 2 and a required isTook flag at field 3. The two lists are read
 * and written independently, and the class enforces no relation between their lengths.
 */
using com.melretra.yangyang.protobuf;using System;using System.Collections.Generic;using System.Text;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetWeeklySignInfoResp")]
	public partial class GetWeeklySignInfoResp : global::ProtoBuf.IExtensible {
		public GetWeeklySignInfoResp() {}
		
		private readonly global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.FreshManSignInfo> _weeklySignInfos = new global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.FreshManSignInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"weeklySignInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.melretra.yangyang.protobuf.FreshManSignInfo> weeklySignInfos {
			get { return _weeklySignInfos; }
		}
		
		/// <summary>
		/// Unpacked repeated integers: each day is written with its own tag, so days 1 and 2 encode
		/// as two tag and value pairs of two bytes each.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _tookDays = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"tookDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> tookDays {
			get { return _tookDays; }
		}
		
		/// <summary>
		/// Encoded as a varint of 0 or 1; because it is required, false is written explicitly
		/// rather than left out.
		/// </summary>
		private bool _isTook;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"isTook", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isTook {
			get { return _isTook; }
			set { _isTook = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
