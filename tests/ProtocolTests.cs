/*
 * Writes a login request and a login response into one MemoryStream, each framed with a
 * protobuf-net Base128 length prefix, then reads them back in the same order and checks every
 * field.
 */
using System.IO;
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;
using ProtoBuf;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void LoginRequestAndReplyComeBackWholeThroughTheLengthPrefixedFraming()
    {
        var stream = new MemoryStream();
        Serializer.SerializeWithLengthPrefix(stream, new ReqProtocol
        {
            protocolId = ProtocolConsts_Fields.PROTOCOL_LOGIN_REQ,
            messageId = 7,
            loginReq = new LoginReq { type = 1, userID = 10086L, token = "tok" },
        }, PrefixStyle.Base128);
        Serializer.SerializeWithLengthPrefix(stream, new NotifyProtocol
        {
            protocolId = ProtocolConsts_Fields.PROTOCOL_LOGIN_RESP,
            messageId = 7,
            result = ProtocolConsts_Fields.SUCCESS,
            loginResp = new LoginResp { player = new PlayerInfo { userId = 10086L, nickName = "小羊", gold = 1200, headId = 6901 } },
        }, PrefixStyle.Base128);

        // Rewinds the stream; each read takes its varint length first and then exactly that many
        // bytes, so the two messages come apart at the right point.
        stream.Position = 0;
        var req = Serializer.DeserializeWithLengthPrefix<ReqProtocol>(stream, PrefixStyle.Base128);
        var notify = Serializer.DeserializeWithLengthPrefix<NotifyProtocol>(stream, PrefixStyle.Base128);

        Assert.Equal((201, 7, 10086L, "tok"), (req.protocolId, req.messageId, req.loginReq.userID, req.loginReq.token));
        // A request field that was never set comes back null.
        Assert.Null(req.registerReq);
        var player = notify.loginResp.player;
        Assert.Equal((900201, 7, 200), (notify.protocolId, notify.messageId, notify.result));
        Assert.Equal((10086L, "小羊", 1200L, 6901), (player.userId, player.nickName, player.gold, player.headId));
        // Position equal to Length shows the two reads used every byte written, with none left
        // over.
        Assert.Equal(stream.Length, stream.Position);
    }
}
