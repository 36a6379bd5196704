/*
 * Reports one mission's id, progress value and completed flag for protobuf-net. All three fields
 * are required, so every message carries all three tags, even when completed is false and
 * myProgress is 0.
 */
namespace com.melretra.yangyang.protobuf
{
	using System;
	using ProtoBuf;

	[ProtoContract(Name = @"MissionStatus")]
	[Serializable]
	public class MissionStatus : IExtensible
	{
		private int _missionId;
		[ProtoMember(1, IsRequired = true, Name = @"missionId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int missionId
		{
			get { return _missionId; }
			set { _missionId = value; }
		}
		private int _myProgress;
		[ProtoMember(2, IsRequired = true, Name = @"myProgress", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int myProgress
		{
			get { return _myProgress; }
			set { _myProgress = value; }
		}
		private bool _completed;
		[ProtoMember(3, IsRequired = true, Name = @"completed", DataFormat = ProtoBuf.DataFormat.Default)]
		public bool completed
		{
			get { return _completed; }
			set { _completed = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
