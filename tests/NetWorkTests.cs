using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Sky.Privirex;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game's NetWorkManager in this process, on the engine stand-in's frame loop, against the server stand-in:
// NetworkConfig fetches the remote config through http_proxy, as the start command sets it.
public class NetWorkTests
{
    static readonly GameServer server;

    static NetWorkTests()
    {
        // The server is started once and shared by the whole class.
        server = GameServer.Start(Path.Combine(AppContext.BaseDirectory, "data"), keepAliveSeconds: 0);
        Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.HttpPort);
        Application.persistentDataPath = Directory.CreateTempSubdirectory("sheep-net").FullName;
        new GameObject("NetworkConfig").AddComponent<NetworkConfig>();
    }

    static void FramesUntil(Func<bool> done)
    {
        // The loop runs at most 600 frames of 1/30 s, which is 20 s of engine time, and sleeps 5
        // ms between frames so socket I/O can progress; the closing assert fails the test if the
        // condition never came true.
        for (int i = 0; i < 600 && !done(); i++)
        {
            EngineLoop.Frame(1f / 30f);
            Thread.Sleep(5);
        }
        Assert.True(done());
    }

    [Fact]
    public void RepliesReachTheReceiveFunOfTheirOwnMessageIdAndPushesTheHandlerOfTheirId()
    {
        var replies = new Dictionary<string, NotifyProtocol>();
        NetWorkManager net = NetWorkManager.GetInstance();
        net.SendMessage<RegisterReq>(new RegisterReq { type = 1 }, resp => { replies["register"] = (NotifyProtocol)resp; return true; }, true);
        net.SendMessage<VersionReq>(null, resp => { replies["version"] = (NotifyProtocol)resp; return true; });
        FramesUntil(() => replies.Count == 2);

        Assert.Equal(ProtocolConsts_Fields.PROTOCOL_REGISTER_RESP, replies["register"].protocolId);
        Assert.NotNull(replies["register"].registerResp.player);
        // A reply's protocolId is the request's id plus RESP_PROTOCOL_DT; login 201 answers as
        // 900201, so that offset is 900000.
        Assert.Equal(ProtocolConsts_Fields.RESP_PROTOCOL_DT + ProtocolConsts_Fields.PROTOCOL_CHECK_VERSION_REQ, replies["version"].protocolId);
        // The version request was sent right after the register request, so its message id is one
        // higher.
        Assert.Equal(replies["register"].messageId + 1, replies["version"].messageId);

        NotifyProtocol pushed = null;
        MSG_CommndManager.getInstance().RegisterCommndType(208, typeof(KeepAliveBDC), push => { pushed = push; return true; });
        server.PushKeepAlive();
        FramesUntil(() => pushed != null);
        Assert.True(pushed.keepAliveBDC.systemTime > 0);
        MSG_CommndManager.getInstance().UnRegisterCommndType(208);
    }
}
