using System;
using System.IO;
using System.Linq;
using GameServerStandIn;
using Xunit;

// The rest of game over (victory, rematch, save video, share, exit), hand sheep, and the network check of the
// match, as a player runs them through the start command's host.
public class GameOverTests
{
    const string Panel = "UI Root/Camera/Panel";

    static GameServer Server() { return GameServer.Start(Path.Combine(AppContext.BaseDirectory, "data"), keepAliveSeconds: 0); }

    static string Battle(GameServer server, string userId, string mode, params string[] commands)
    {
        string profile = Host.NewProfile();
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"" + userId + "\",\"Tokenguest\":\"seedtoken" + userId + "\"}");
        return Host.Run(server, profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4", "call " + Panel + "/MainMenu onClickStartContent", "wait 2",
            "call " + Panel + "/ModelChoose/content/modes/" + mode + " onClick", "wait 1", "call " + Panel + "/ModelGuide onClickConfirm", "wait 14" }.Concat(commands).ToArray());
    }

    [Fact]
    public void TheOpponentGivingUpWinsTheMatch()
    {
        using var server = Server();
        server.Seed.Battle.opponentGivesUpSeconds = 2;
        const string UserInfo = Panel + "/UserInfo/content/";
        string output = Battle(server, "100001", "mode1", "wait 12", "show gameManager/overView",
            "call gameManager/overView onClick_Save", "wait 2", "call gameManager/overView onClickShare", "wait 2", "show gameManager/overView",
            "call gameManager/overView onClickExit", "wait 2", "call " + Panel + "/Match onClickExitRoomBtn", "wait 4", "show " + Panel, "call " + Panel + "/Title onClickHeadBtn", "wait 1", "click " + UserInfo + "tabs/video", "wait 3", "show " + UserInfo + "video");
        File.WriteAllText("/tmp/gow/victory.txt", output);
    }
}
