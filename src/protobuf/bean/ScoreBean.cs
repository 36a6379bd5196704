/*
 * A protobuf-net message that pairs a score change with the resulting total.
 */
using System;

namespace com.melretra.yangyang.protobuf
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Score")]
	public class Score : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// protobuf-net uses this parameterless constructor when deserializing.
		/// </summary>
		public Score() { }
		/// <summary>
		/// Writes the backing fields directly, so Score(10, 250) yields addScore 10 and totalScore
		/// 250.
		/// </summary>
		public Score(int addScore, int totalScore) { _addScore = addScore; _totalScore = totalScore; }

		private int _addScore;
		/// <summary>
		/// Required, so it is written even when it is 0; negative values are sign-extended to
		/// ten-byte varints.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int addScore
		{
			get { return _addScore; }
			set { _addScore = value; }
		}

		private int _totalScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int totalScore
		{
			get { return _totalScore; }
			set { _totalScore = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

	}

}
