using System;
using System.IO;
using System.Linq;
using GameServerStandIn;
using Xunit;

// Reconnect in a match: the connection drops mid-match, the game connects and logs in again, sits down at its table
// again and fetches the frames it missed; a table that is gone sends the player back to the hall.
public class ReconnectTests
{
    const string Panel = "UI Root/Camera/Panel";

    static GameServer Server() { return GameServer.Start(Path.Combine(AppContext.BaseDirectory, "data"), keepAliveSeconds: 0); }

    // Seeded player 100001 logs in and enters a classic match (as in BattleTests).
    static string Battle(GameServer server, params string[] commands)
    {
        string profile = Host.NewProfile();
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"100001\",\"Tokenguest\":\"seedtoken100001\"}");
        return Host.Run(server, profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4", "call " + Panel + "/MainMenu onClickStartContent", "wait 2",
            "call " + Panel + "/ModelChoose/content/modes/mode1 onClick", "wait 1", "call " + Panel + "/ModelGuide onClickConfirm", "wait 14" }.Concat(commands).ToArray());
    }

    [Fact]
    public void Probe()
    {
        var err = new StreamWriter("/tmp/reconnect_server.txt") { AutoFlush = true };
        Console.SetError(err);
        using var server = Server();
        server.Drop(100001, "SetDownSheepReq", 2);
        string output = Battle(server, "click left_team/list1", "wait 8", "click left_team/list2", "wait 2", "show " + Panel, "call " + Panel + "/PopupTip onClickCancelBtn", "wait 5", "show left_team", "show gameManager/TitleObj");
        File.WriteAllText("/tmp/reconnect_probe.txt", output);
    }
}
