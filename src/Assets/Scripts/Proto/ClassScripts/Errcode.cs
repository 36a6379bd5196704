/*
 * Being const, 200 is compiled into each caller that reads it.
 */
namespace com.melretra.yangyang.protobuf {
	// 服务器返回码
	public static class Errcode {
		public const int RESPONSE_SUCCESS = 200; // 成功
	}
}
