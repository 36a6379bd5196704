using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Sky.Privirex;
using UnityEngine;
using Xunit;

// The rules, the catch-up in the hall and the tutorial, run as a player runs them: the start command's host with typed commands.
public class GuideTests
{
    const string Panel = "UI Root/Camera/Panel";
    const string Login = Panel + "/Login";
    const string Rule = Panel + "/Rule";
    const string Setting = Panel + "/Setting";
    const string Guide = Panel + "/LevelUI/IngameGuide";
    const string Words = "UI Root/Camera/FlyLblNew(Clone)";

    static string Run(GameServer server, string profile, params string[] commands)
    {
        // Every command runs after the login: 8 s for the start scene, then the local login and 4
        // s for the hall.
        return Host.Run(server, profile, new[] { "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4" }.Concat(commands).ToArray());
    }

    /// <summary>
    /// GetProperty throws if the key was never saved, so a missing pref fails the test rather than
    /// reading as empty.
    /// </summary>
    static string Prefs(string profile, string key)
    {
        return JsonDocument.Parse(File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"))).RootElement.GetProperty(key).ToString();
    }

    [Fact]
    public void TheRuleViewOpensFromTheTitleShowsEachSheepFromSheepInfoAndCloses()
    {
        string output = Run(Host.Server, Host.SeededProfile(100001), "call " + Panel + "/Title onClickRule", "wait 2", "show " + Rule,
            "call " + Rule + " OnClickExit", "wait 2", "show " + Panel);
        // Cut at the Rule show, so the title and menu output before it cannot satisfy the matches.
        string shown = output.Substring(output.IndexOf("> show " + Rule));
        Assert.Matches("sheep1\\s+stars \\{UIGrid\\}\\s+star \\{UISprite\\}[^\\n]*\\s+atlas \\{UIAtlas\\}\\s+sheep_icon \\{UISprite, TweenScale\\} sprite=sheep_1", shown);
        Assert.Contains("lbl_name {UILabel} text=\"小绵羊\"", shown);
        Assert.Matches("sheep5(\\s+\\S.*)*?\\s+lbl_name \\{UILabel\\} text=\"羊大王\"\\s+desc_power\\s+lbl_Val \\{UILabel\\} text=\"80\"\\s+desc_volecity\\s+lbl_Val \\{UILabel\\} text=\"20\"\\s+desc_score\\s+lbl_Val \\{UILabel\\} text=\"5\"", shown);
        Assert.Equal(10, shown.Substring(0, shown.IndexOf("> call")).Split("star(Clone)").Length - 1); // 1+2+3+4+5 stars
        // The newline keeps "> show …/Panel/Rule" from matching the panel's own show.
        string closed = output.Substring(output.IndexOf("> show " + Panel + "\n"));
        Assert.DoesNotContain("Rule {RuleHandler", closed);
        Assert.Contains("MainMenu {MainMenuView", closed);
    }

    [Fact]
    public void PushesMissedWhileOfflineAreFetchedAfterTheNextLoginAndReplayed()
    {
        using var server = Host.NewServer();
        // a new chest while the player is not connected: the stand-in keeps it
        server.Push(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_PROP_GET_NEW_TREASURE_BDC, result = ProtocolConsts_Fields.SUCCESS, getNewTreasureBDC = new GetNewTreasureBDC { treasureTypeId = { 8001 } } }, 100001);
        // each login after the first asks for them once: the stand-in drops the connection at a third ask
        server.Drop(100001, "MsgReGetCommndReq", 3);
        string profile = Host.SeededProfile(100001);
        string[] again = { "call " + Panel + "/MainMenu onClickSetting", "wait 1", "call " + Setting + " onClickBtn_changeAccount", "wait 8",
            "call " + Login + " onClickLoginLocalBtn", "wait 4" };
        string output = Run(server, profile, again.Concat(again).Append("show " + Panel).ToArray());
        // The chest pushed while offline was replayed and saved under the player's id.
        Assert.Equal("8001", Prefs(profile, "100001#CHEST_NEWCHEST"));
        Assert.Empty(server.Seed.TakeMissed(100001));
        Assert.DoesNotContain("网络连接已断开", output);
    }

    [Fact]
    public void APlayerWhoFinishedTheTutorialElsewhereStaysInTheHall()
    {
        string output = Run(Host.Server, Host.SeededProfile(100081), "wait 4", "show " + Panel);
        Assert.Contains("MainMenu {MainMenuView", output);
        Assert.DoesNotContain("scene 'level'", output);
    }

    [Fact]
    public void EachGuideLevelRunsItsStepsInOrderAndEndsOnItsFinishStep()
    {
        // Read from the same Resources copy the host loads.
        var root = JsonUtility.FromJson<IngameGuideInfoRoot>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "ingameGuide.json")));
        var levels = new[] { root.ingameGuideInfo1, root.ingameGuideInfo2, root.ingameGuideInfo3 };
        for (int lv = 0; lv < 3; lv++)
        {
            // IngameGuide.Init picks the level's list by name; the steps go by id, one after the other
            var steps = levels[int.Parse(root.gameLv[lv].gameGuide.Substring("ingameGuideInfo".Length)) - 1];
            // An empty list passes this check and the next one, since FindIndex then gives -1,
            // which equals Count - 1.
            Assert.Equal(Enumerable.Range(1, steps.Count), steps.Select(s => s.id));
            // only the last step finishes the guide (marks it and starts the real match)
            Assert.Equal(steps.Count - 1, steps.FindIndex(s => s.bFinsh == 1));
            // a word is "x:y:localization id:bubble"; y 0 shows nothing
            foreach (var w in steps.Where(s => s.words.Length > 0).SelectMany(s => s.words.Split(';')))
                Assert.NotEqual("0", w.Split(':')[1]);
            // a step after a paused one starts at once (the game is paused until the tap)
            for (int i = 1; i < steps.Count; i++)
                if (steps[i - 1].bPause == 1) Assert.Equal(0f, steps[i].startTime);
        }
    }

    [Fact]
    public void AFirstStartPlaysTheGuidedLevelsAndTheirMatchesThroughToTheHallWhereTheFiveDaySignInIsOpen()
    {
        const string Title = Panel + "/Title", Five = Panel + "/FiveDayReward";
        using var server = Host.NewServer();
        string profile = Host.NewProfile();
        string output = Run(server, profile, "wait 6", "show " + Guide, "show " + Words,
            "click " + Guide + "/Mask/list3(Clone)", "wait 1", "show " + Words, "wait 6", "show " + Guide,
            // the room-900 match: given up, its game over names the guide's buttons; "再来一局" goes on to guide 2
            "wait 3", "call " + Panel + "/LevelUI/Surrender onClickSurrend", "wait 8", "show gameManager/overView", "call gameManager/overView onClickReMatch", "wait 4",
            "show " + Guide, "click " + Guide + "/Mask/sheep2(Clone)", "wait 8",
            "call " + Panel + "/LevelUI/Surrender onClickSurrend", "wait 8", "call gameManager/overView onClickReMatch", "wait 6", "show " + Title,
            "call " + Title + " onClickFiveDay", "wait 2", "show " + Five, "call " + Five + " ClickGet", "wait 2", "show " + Five + "/content/day1",
            "call " + Five + " ClickGet", "wait 2", "show " + Title);
        // shows: [0] guide, [1] words, [2] words after the tap, [3] guide at the end, [4] game
        // over, [5] guide 2, [6] title, [7] five-day view, [8] day 1, [9] title after the second
        // ask.
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        Assert.Contains("[host] scene 'level': building its roots", output);
        // step 2 waits for the tap on the lane it lights up, copied over the mask
        Assert.Contains("list3(Clone) [road] {list, UIButton, TweenColor, HoverRelease, BoxCollider", shows[0]);
        Assert.Matches("content1 \\{UILabel, TweenScale\\} text=\"欢迎来到羊羊大作战！把羊放上跑道，把对面的羊顶回去\"(\\s+\\S.*)*?\\s+content2 \\{UILabel, TweenScale\\} text=\"点击发光的跑道，放下你的羊\"", shows[1]);
        Assert.DoesNotContain("漂亮！", shows[1]);
        // the tap praises at once ("漂亮", list.Click), the next step's words follow a frame later: the word stack shows them in turn
        Assert.Contains("{UILabel, TweenScale} text=\"漂亮\"", shows[2]);
        Assert.Matches("content\\d \\{UILabel, TweenScale\\} text=\"漂亮！越重的羊顶得越有力，羊跑到对面就能得分\"", shows[2]);
        // the end: the guide closes, marks FirstGuide0 (here and on the server) and enters the real match of room 900
        Assert.DoesNotContain("IngameGuide {IngameGuide}", shows[3]);
        long userId = long.Parse(Prefs(profile, "UserIDguest"));
        Assert.Equal("1", Prefs(profile, userId + "#FirstGuide0"));
        Assert.Contains("EnterTable 900", output);
        Assert.Matches("reMatch \\{UIButton\\}\\s+Label \\{UILabel\\} text=\"再来一局\"", shows[4]);
        Assert.Contains("gameTime {UILabel} text=", shows[4]);
        // guide 2 (its hand step: the next test): the tap on its lit hand slot ends it and enters room 901
        Assert.Contains("EnterTable 901", output);
        Assert.Equal(new[] { "FirstGuide0", "FirstGuide1" }, server.Seed.FinishedGuides(server.Seed.Players.Single(p => p.userId == userId)));
        // the 901 match's "再来一局" leads to the hall: the main menu, the new player's name on the title bar and the five-day sign-in
        Assert.Contains("[host] scene 'start': building its roots", output);
        Assert.DoesNotContain("NullReferenceException", output);
        Assert.Matches("gold\\s+lbl_num \\{UILabel\\} text=\"1060\"(\\s+\\S.*)*?\\s+userName \\{UILabel\\} text=\"" + server.Seed.Players.Single(p => p.userId == userId).nickName + "\"", shows[6]);
        Assert.Contains("fiveDayEnter", shows[6]);
        Assert.Contains("lblDes {UILabel} text=\"金币x200\"", shows[7]);
        Assert.Matches("day1\\s+(lblDes.*\\s+)?(icon.*\\s+(atlas.*\\s+)?)?isGet", shows[8]);
        // day 1 is taken once (the second ask is refused): its 200 gold on the title bar
        Assert.Contains("lbl_num {UILabel} text=\"1260\"", shows[9]);
        // 1060 + 200 = 1260: the day-1 gold counted once, on the server as on the title bar.
        Assert.Equal(1260, server.Seed.Players.Single(p => p.userId == userId).gold);
    }

    [Fact]
    public void APlayerBackAfterGuide1GetsGuide2WhoseHandSlotIsLitOverTheMaskAndWhoseTapEndsIt()
    {
        // 100082 finished guide 1 and has not fought: the hall sends him into guide 2 (room 901)
        using var server = Host.NewServer();
        // shows: [0] guide, [1] words, [2] hand slots, [3] words after the tap, [4] guide at the
        // end.
        string output = Run(server, Host.SeededProfile(100082), "wait 4", "show " + Guide, "show " + Words, "show left_team/extraSheep",
            "click " + Guide + "/Mask/sheep2(Clone)", "wait 1", "show " + Words, "wait 3", "show " + Guide);
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        // the step keeps the head card (type 3) in hand slot 1 and lights that slot over the mask, the finger on it
        Assert.Matches("Mask\\s+sheep2\\(Clone\\) \\{HandSheepButton[^}]*\\} sprite=extraSheepMine1(\\s+\\S.*)*?\\s+Finger", shows[0]);
        Assert.Contains("text=\"点击手牌里的羊，需要时再把它放下\"", shows[1]);
        Assert.Matches("sheep2 \\{HandSheepButton[^}]*\\} sprite=extraSheepMine1\\s+sheepIcon \\{UISprite\\} sprite=sheepIcon_white_3", shows[2]);
        // the tap praises and ends the guide: marked FirstGuide1, the real match of room 901 entered
        Assert.Contains("{UILabel, TweenScale} text=\"漂亮\"", shows[3]);
        Assert.DoesNotContain("IngameGuide {IngameGuide}", shows[4]);
        Assert.Contains("EnterTable 901", output);
        Assert.Contains("FirstGuide1", server.Seed.FinishedGuides(server.Seed.Players.Single(p => p.userId == 100082)));
        Assert.DoesNotContain("NullReferenceException", output);
    }

    [Fact]
    public void TheRuleViewsTeachButtonEntersTheGuidedLevelWithItsExit()
    {
        string output = Run(Host.Server, Host.SeededProfile(100001), "call " + Panel + "/Title onClickRule", "wait 1", "call " + Rule + " OnClickTeachLevel", "wait 6",
            "show " + Guide, "show " + Words);
        string shown = output.Substring(output.IndexOf("> show " + Guide));
        // The teach level's mask holds the exit ahead of the lit lane.
        Assert.Matches("Mask\\s+guideExit\\s+list3\\(Clone\\)", shown);
        Assert.Contains("text=\"点击发光的跑道，放下你的羊\"", shown);
    }
}
