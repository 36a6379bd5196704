/*
 * Maps one enum member to the wire integer 414 for protobuf-net.
 */
namespace com.melretra.yangyang.protobuf {
	[global::ProtoBuf.ProtoContract(Name=@"MessageType")]
	public enum MessageType {
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_PROP_EXPIRED_BDC", Value=414)]
		NOTIFY_PROP_EXPIRED_BDC = 414, // 道具过期 (PROTOCOL_PROP_DELETE_BDC)
	}
}
