using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Xunit;

// The chat jobs, run as a player runs them: seeded player 100001 logs in through the start command's host and types at
// the social view's recent chat, the world chat and the invites. What another player says or asks reaches the player as
// the server stand-in's pushes (609 a chat, 310 an invite); each test has its own stand-in, as the world chat goes to all.
public class ChatTests
{
    const string Panel = "UI Root/Camera/Panel";
    const string Social = Panel + "/Social";
    const string Chat = Social + "/content/right/chat";
    const string RecentChat = Social + "/content/left/recentChat";
    const string WorldChat = Panel + "/WorldChatView";

    /// <summary>
    /// Every command runs after the login: 8 s for the start scene, the local login, then 4 s for
    /// the hall, so the typed commands begin about 12 s in.
    /// </summary>
    static string Run(GameServer server, string profile, params string[] commands)
    {
        return Host.Run(server, profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4" }.Concat(commands).ToArray());
    }

    /// <summary>
    /// Seeded player 100001 is the one the pushes below address by default.
    /// </summary>
    static string Profile()
    {
        return Host.SeededProfile(100001);
    }

    /// <summary>What another player says to a player (100001 unless named; or to all, in the world channel), as the stand-in pushes it after a while.</summary>
    static Task Say(GameServer server, int afterSeconds, int target, long fromUserId, string nickName, string text, long toUserId = 100001)
    {
        // Runs beside the host and starts its clock at the same time. A push at 16 s lands inside
        // the "wait 6" after the login's 8 + 4 s, so it arrives before the first show.
        return Task.Run(async () =>
        {
            await Task.Delay(TimeSpan.FromSeconds(afterSeconds));
            var chat = new ChatInfo
            {
                target = target, text = text, time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                simpleUser = new SimpleUser { userId = fromUserId, nickName = nickName, headId = 6902 },
            };
            // A world line goes to user 0, which reaches every connected player. Any other target
            // goes to toUserId alone.
            server.Push(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_CHAT_MSG_BDC, result = ProtocolConsts_Fields.SUCCESS, sendChatMsgBDC = new SendChatMsgBDC { msg = chat } }, target == Consts_Fields.CHAT_TARGET_WORLD ? 0 : toUserId);
        });
    }

    /// <summary>
    /// Counts as unread only if readPoint shows right under the recent-chat tab, directly or under
    /// its tweenTarget.
    /// </summary>
    static string Unread(string output) { return Regex.IsMatch(output, @"tab_recentChat \{UIButton\}\s+(tweenTarget\s+)?readPoint") ? "red point" : "none"; }

    [Fact]
    public async Task APrivateMessageShowsWithARedPointAndTheAnswerSentJoinsTheHistory()
    {
        using var server = Host.NewServer();
        var push = Say(server, 16, Consts_Fields.CHAT_TARGET_PRIVATE, 100002, "白云羊", "一起玩吗？");
        string output = Run(server, Profile(), "wait 6", "show " + Panel + "/MainMenu/Right",
            "call " + Panel + "/MainMenu onClickSocial", "wait 1", "show " + Social + "/content/tabs",
            "call " + Social + " onClickBtn_RecentChat", "wait 2", "show " + Social,
            "call " + RecentChat + "/scroll/grid/item0 onClickBtn", "wait 1",
            "call " + Chat + " talkClick 好啊", "wait 2", "show " + Chat);
        await push;
        // steps[0] is the output before the login's call. steps[n] runs from the n-th call up to
        // the next one, so it holds the shows typed after that call.
        var steps = output.Split("\n> call ");
        // the main menu's bubble names who spoke and what; the social view's recent-chat tab has its red point
        Assert.Matches("lbl_title {UILabel} text=\"白云羊\"\\s+lbl_content {UILabel} text=\"一起玩吗？\"", steps[1]);
        Assert.Equal("red point", Unread(steps[2]));
        // the recent chat lists him with his words; his item is chosen and the chat shows them: read, the red point goes
        Assert.Matches("name {UILabel} text=\"白云羊\"\\s+lbl_chatcontent {UILabel} text=\"一起玩吗？\"", steps[3]);
        Assert.Matches("oppchat\\s+lbl_text {UILabel, TextAdapter} text=\"一起玩吗？\"", steps[3]);
        Assert.Equal("none", Unread(steps[3]));
        // his conversation tapped again shows it anew; the answer comes back from the server and joins the history, on the player's own side
        Assert.Matches("oppchat\\s+lbl_text {UILabel, TextAdapter} text=\"一起玩吗？\"[\\s\\S]*Selfchat\\s+lbl_text {UILabel, TextAdapter} text=\"好啊\"", steps[5]);
    }

    [Fact]
    public async Task AUserIdAbove2Pow31IsKeptWholeTheAnswerGoesToTheSameHistory()
    {
        using var server = Host.NewServer();
        // Above int.MaxValue (2147483647), so storing this id in an int anywhere would change it.
        const long farId = 3000000001;
        // a player of the server with that id: its FriendInfoReq answers him as it answers any player
        var far = server.Seed.Register(new RegisterReq { nickName = "远方羊" });
        // The id is set after registering, so the seeded player answers to the far id.
        server.Seed.Change(far, p => p.userId = farId);
        var push = Say(server, 16, Consts_Fields.CHAT_TARGET_PRIVATE, farId, "远方羊", "你好");
        string output = Run(server, Profile(), "wait 6", "call " + Panel + "/MainMenu onClickSocial", "wait 1",
            "call " + Social + " onClickBtn_RecentChat", "wait 2", "call " + Chat + " talkClick 你好呀", "wait 2",
            "call " + Social + " onClickBtn_FindFriend", "wait 1", "call " + Social + " onClickBtn_RecentChat", "wait 2", "show " + Social);
        await push;
        var last = output.Substring(output.LastIndexOf("> show "));
        // the history of 3000000001 holds both lines: the list shows the last one, the chat opened again shows both
        Assert.Matches("name {UILabel} text=\"远方羊\"\\s+lbl_chatcontent {UILabel} text=\"你好呀\"", last);
        Assert.Matches("oppchat\\s+lbl_text {UILabel, TextAdapter} text=\"你好\"[\\s\\S]*Selfchat\\s+lbl_text {UILabel, TextAdapter} text=\"你好呀\"", last);
    }

    [Fact]
    public async Task TheWorldChatShowsTheAnnouncementThePushedWordsAndWhatThePlayerSendsASecondLineWaitsForTheCoolDown()
    {
        using var server = Host.NewServer();
        var push = Say(server, 16, Consts_Fields.CHAT_TARGET_WORLD, 100002, "白云羊", "世界你好");
        string output = Run(server, Profile(), "wait 6", "show " + Panel + "/MainMenu",
            "call " + Panel + "/MainMenu onClickWorldChat", "wait 2", "show " + WorldChat,
            "call " + WorldChat + " SendChat 大家好", "wait 2", "show " + WorldChat,
            "call " + WorldChat + " SendChat 再说一句", "show " + Panel + "/FlyLblNew(Clone)");
        await push;
        // steps[2] runs from opening the world chat, steps[3] from the first send, steps[4] from
        // the second.
        var steps = output.Split("\n> call ");
        // the remote config's switch is on: the main menu has the world chat button, with the last words said
        Assert.Contains("btnWorldChat {UIButton}", steps[1]);
        Assert.Contains("textWorldChat {UILabel} text=\"白云羊:世界你好\"", steps[1]);
        Assert.Contains("sysTip {UILabel} text=\"欢迎来到羊羊大作战！\"", steps[2]);
        Assert.Matches("oppchat\\s+lbl_text {UILabel, TextAdapter} text=\"世界你好\"\\s+oppchatHead {UISprite} sprite=head_6902", steps[2]);
        // what the player sends comes back to all through the world channel, on the player's own side
        Assert.Matches("Selfchat\\s+lbl_text {UILabel, TextAdapter} text=\"大家好\"\\s+SelfchatHead {UISprite} sprite=head_6901", steps[3]);
        // a second line inside the 10 s cool-down is not sent: the seconds left show
        Assert.Matches("content1 {UILabel, TweenScale} text=\"\\d+秒后才能再次发言\"", steps[4]);
    }

    [Fact]
    public void WithTheRemoteConfigsWorldChatSwitchOffTheMainMenuHasNoWorldChatButton()
    {
        // A copy of the stand-in's data whose remote config has chat_world_chat_switch 0.
        string data = Directory.CreateTempSubdirectory("sheep-data").FullName;
        foreach (var f in Directory.GetFiles(Host.Server.DataDir, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(data, Path.GetRelativePath(Host.Server.DataDir, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        string config = Path.Combine(data, "config.json");
        // The replace is literal; if the config's spacing differs, nothing changes and the button
        // stays.
        File.WriteAllText(config, File.ReadAllText(config).Replace("\"chat_world_chat_switch\": 1", "\"chat_world_chat_switch\": 0"));
        using var server = GameServer.Start(data, keepAliveSeconds: 0);

        string output = Run(server, Profile(), "show " + Panel + "/MainMenu");

        Assert.Contains("MainMenu {MainMenuView", output);
        Assert.DoesNotContain("btnWorldChat", output);
    }

    [Fact]
    public async Task AnInviteFromTheRecentChatCanBeCancelledRefusedAndAcceptedTheAcceptGivesBothTheRoom()
    {
        using var server = Host.NewServer();
        string guest = Host.SeededProfile(100002);
        // From 100001 to 100002, so 100002's recent chat has 100001 to invite.
        var push = Say(server, 16, Consts_Fields.CHAT_TARGET_PRIVATE, 100001, "咩咩", "来一局？", 100002);
        // 100002 opens the chat with 100001 and invites him from it, cancels, invites again (refused) and again (accepted)
        const string InviteBtn = "call " + RecentChat + " onClickBtn_invite";
        var inviter = Task.Run(() => Run(server, guest, "wait 6", "call " + Panel + "/MainMenu onClickSocial", "wait 1",
            "call " + Social + " onClickBtn_RecentChat", "wait 2", "show " + RecentChat, InviteBtn, "wait 2",
            "call InviteSys SendCancelInvitemessageReq 100001", "wait 2", InviteBtn, "wait 8", InviteBtn, "wait 8"));
        // 100001 takes the invites as InviteSys does (push 310) and answers: refuses, then accepts
        string invited = Run(server, Profile(), "wait 17", "call InviteSys SendAgreeInvitemessageReq 100002 Refuse", "wait 8",
            "call InviteSys SendAgreeInvitemessageReq 100002 Accept", "wait 3");
        string asked = await inviter;
        await push;
        Assert.Matches("name {UILabel} text=\"咩咩\"\\s+lbl_chatcontent {UILabel} text=\"来一局？\"", asked);
        Assert.Contains("receiveAgreeInvitemessageResp Refuse 100002", invited);
        Assert.Contains("Invite RoomId = 700001", invited);
        // each invite was sent (the cancel and the refusal ended the wait for an answer) and the accept gave the room
        Assert.Equal(3, asked.Split("Error: lock invite").Length - 1);
        Assert.Contains("Invite RoomId = 700001", asked);
    }
}
