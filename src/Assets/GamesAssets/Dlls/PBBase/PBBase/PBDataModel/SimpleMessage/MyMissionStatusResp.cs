/*
 * Returns a repeated list of MissionStatus nested messages as protobuf field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.melretra.yangyang.protobuf
{
    [Serializable, ProtoContract(Name = @"MyMissionStatusResp")]
    public partial class MyMissionStatusResp : IExtensible
    {
        /// <summary>
        /// The list is readonly and exposed only through a getter, so protobuf-net adds decoded
        /// items to this existing list. Merging into an instance that already has items appends to
        /// them rather than replacing them. An empty list writes nothing.
        /// </summary>
        private readonly List<MissionStatus> _missionStatus = new List<MissionStatus>();
        [ProtoMember(1, Name = @"missionStatus", DataFormat = DataFormat.Default)]
        public List<MissionStatus> missionStatus
        {
            get { return _missionStatus; }
        }
        
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
