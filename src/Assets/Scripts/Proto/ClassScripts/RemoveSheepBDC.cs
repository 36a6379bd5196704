/*
 * Protobuf-net message carrying a list of sheep ids and two integer scores, score and comboScore,
 * on tags 1 to 3. All three use varint encoding, so a negative value takes ten bytes on the wire.
 */
using System;using System.Collections.Generic;using ProtoBuf;
namespace com.melretra.yangyang.protobuf {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RemoveSheepBDC")]
	public partial class RemoveSheepBDC : global::ProtoBuf.IExtensible {
		public RemoveSheepBDC() {}
		
		/// <summary>
		/// Read-only list: deserializing fills this same instance, and an empty list writes nothing
		/// for tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _sheepId = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"sheepId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> sheepId {
			get { return _sheepId; }
		}
		
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score {
			get { return _score; }
			set { _score = value; }
		}
		
		private int _comboScore = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"comboScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int comboScore {
			get { return _comboScore; }
			set { _comboScore = value; }
		}
		/// <summary>
		/// Holds unknown fields met while reading, so they are kept when the message is written
		/// again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
