using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Xunit;

// The rules, the catch-up in the hall and the tutorial, run as a player runs them: the start command's host with typed commands.
public class GuideTests
{
    const string Panel = "UI Root/Camera/Panel";
    const string Login = Panel + "/Login";
    const string Rule = Panel + "/Rule";
    const string Setting = Panel + "/Setting";

    static string Profile(long userId)
    {
        string profile = Host.NewProfile();
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"" + userId + "\",\"Tokenguest\":\"seedtoken" + userId + "\"}");
        return profile;
    }

    static string Run(GameServer server, string profile, params string[] commands)
    {
        return Host.Run(server, profile, new[] { "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4" }.Concat(commands).ToArray());
    }

    static GameServer Server() { return GameServer.Start(Path.Combine(AppContext.BaseDirectory, "data"), keepAliveSeconds: 0); }

    static string Prefs(string profile, string key)
    {
        return JsonDocument.Parse(File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"))).RootElement.GetProperty(key).ToString();
    }

    [Fact]
    public void TheRuleViewOpensFromTheTitleShowsEachSheepFromSheepInfoAndCloses()
    {
        string output = Run(Host.Server, Profile(100001), "call " + Panel + "/Title onClickRule", "wait 2", "show " + Rule,
            "call " + Rule + " OnClickExit", "wait 2", "show " + Panel);
        string shown = output.Substring(output.IndexOf("> show " + Rule));
        Assert.Matches("sheep1\\s+stars \\{UIGrid\\}\\s+star \\{UISprite\\}[^\\n]*\\s+atlas \\{UIAtlas\\}\\s+sheep_icon \\{UISprite, TweenScale\\} sprite=sheep_1", shown);
        Assert.Contains("lbl_name {UILabel} text=\"小绵羊\"", shown);
        Assert.Matches("sheep5(\\s+\\S.*)*?\\s+lbl_name \\{UILabel\\} text=\"羊大王\"\\s+desc_power\\s+lbl_Val \\{UILabel\\} text=\"80\"\\s+desc_volecity\\s+lbl_Val \\{UILabel\\} text=\"20\"\\s+desc_score\\s+lbl_Val \\{UILabel\\} text=\"5\"", shown);
        Assert.Equal(10, shown.Substring(0, shown.IndexOf("> call")).Split("star(Clone)").Length - 1); // 1+2+3+4+5 stars
        string closed = output.Substring(output.IndexOf("> show " + Panel + "\n"));
        Assert.DoesNotContain("Rule {RuleHandler", closed);
        Assert.Contains("MainMenu {MainMenuView", closed);
    }

    [Fact]
    public void PushesMissedWhileOfflineAreFetchedAfterTheNextLoginAndReplayed()
    {
        using var server = Server();
        // a new chest while the player is not connected: the stand-in keeps it
        server.Push(new NotifyProtocol { protocolId = 232, result = 200, getNewTreasureBDC = new GetNewTreasureBDC { treasureTypeId = { 8001 } } }, 100001);
        string profile = Profile(100001);
        Run(server, profile, "call " + Panel + "/MainMenu onClickSetting", "wait 1", "call " + Setting + " onClickBtn_changeAccount", "wait 8",
            "call " + Login + " onClickLoginLocalBtn", "wait 4");
        Assert.Equal("8001", Prefs(profile, "100001#CHEST_NEWCHEST"));
        Assert.Empty(server.Seed.TakeMissed(100001));
    }

    [Fact]
    public void APlayerWhoFinishedTheTutorialElsewhereStaysInTheHall()
    {
        string output = Run(Host.Server, Profile(100081), "wait 4", "show " + Panel);
        Assert.Contains("MainMenu {MainMenuView", output);
        Assert.DoesNotContain("scene 'level'", output);
    }
}
