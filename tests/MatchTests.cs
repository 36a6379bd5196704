using System;
using System.IO;
using System.Linq;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Xunit;

// The match flow, run as a player runs it: seeded player 100071 (exp 320, 1000 gold) logs in through the start command's
// host, chooses a mode, is seated at a table of its first room, gets an opponent (100002) and goes into the battle scene.
public class MatchTests
{
    /// <summary>
    /// Every path is rooted at the login scene's panel, so a renamed UI root breaks every command
    /// below.
    /// </summary>
    const string Panel = "UI Root/Camera/Panel";
    const string Modes = Panel + "/ModelChoose/content/modes";
    const string Match = Panel + "/Match";
    const string Ready = Panel + "/PropReady";
    const string Props = Ready + "/content/props";

    /// <summary>
    /// Every run starts from seeded player 100071's profile, logs in locally and opens the mode
    /// choice; the waits give the host time to connect and load before each next command.
    /// </summary>
    static string Run(GameServer server, params string[] commands)
    {
        string profile = Host.SeededProfile(100071);
        return Host.Run(server, profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4", "call " + Panel + "/MainMenu onClickStartContent", "wait 2" }.Concat(commands).ToArray());
    }

    // A mode chosen and its intro page confirmed (the intro opens while "don't show again" is not ticked).
    static string[] Choose(string mode) { return new[] { "call " + Modes + "/" + mode + " onClick", "wait 1", "call " + Panel + "/ModelGuide onClickConfirm" }; }

    /// <summary>The last shown object whose line starts with <paramref name="header"/> (after its indent), with what is shown inside it.</summary>
    static string Block(string output, string header)
    {
        var lines = output.Split('\n');
        // The last match is taken, so a later show of the same object wins; a caller wanting an
        // earlier state cuts the output with Substring first.
        int at = Array.FindLastIndex(lines, l => l.TrimStart().StartsWith(header));
        Assert.True(at >= 0, "not shown: " + header);
        int indent = lines[at].Length - lines[at].TrimStart().Length;
        // The header line plus every following line indented deeper than it; the first line at the
        // same or a lesser indent ends the block. i == 0 keeps the header, whose indent is not
        // deeper than its own.
        var block = lines.Skip(at).TakeWhile((l, i) => i == 0 || l.Length - l.TrimStart().Length > indent);
        return string.Join("\n", block);
    }

    [Fact]
    public void TheModesAreTheServersAndAModeAboveThePlayersRankStaysLocked()
    {
        string output = Run(Host.Server, "show " + Modes, "call " + Modes + "/mode4 onClick", "wait 1", "show " + Panel + "/ModelGuide", "call " + Modes + "/mode1 onClick", "wait 1", "show " + Panel + "/ModelGuide");

        // 道具模式 needs 300 points (the player has 320), 荣耀模式 1500: only that one is locked
        Assert.Matches("mode1 \\{ModeButton, UIButton\\}\\s+name \\{UILabel\\} text=\"经典模式\"", output);
        Assert.Matches("mode2 \\{ModeButton, UIButton\\}\\s+name \\{UILabel\\} text=\"吃货模式\"", output);
        Assert.Matches("mode3 \\{ModeButton, UIButton\\}\\s+name \\{UILabel\\} text=\"道具模式\"", output);
        Assert.Matches("mode4 \\{ModeButton, UIButton\\}\\s+Lock\\s+name \\{UILabel\\} text=\"荣耀模式\"", output);
        // the locked mode goes nowhere; the classic one opens its intro
        var shows = output.Split("> show " + Panel + "/ModelGuide");
        Assert.DoesNotContain("ModelGuide {ModelGudieHandler", shows[1]);
        Assert.Contains("ModelGuide {ModelGudieHandler", shows[2]);
    }

    [Fact]
    public void QuickStartSeatsThePlayerInTheModesFirstRoomTheOpponentJoinsBothGetReadyAndTheBattleSceneLoadsWithTheRoomsSettings()
    {
        // the opening banner shows for a moment once the battle scene is there: look at it every half second
        var watch = Enumerable.Range(0, 24).SelectMany(_ => new[] { "wait 0.5", "show " + Panel + "/LevelUI/GameStart" });
        string output = Run(Host.Server, Choose("mode1").Concat(new[] { "wait 1", "show " + Match }).Concat(watch).Concat(new[] { "show Prop" }).ToArray());

        Assert.Contains("EnterRoom RuntimeGameData.Room.roomType = 1", output); // classic mode's room 1
        Assert.Matches("lbl_name \\{UILabel\\} text=\"匹配中\\.*\"", output);
        Assert.Contains("scene 'level'", output);
        Assert.Contains("lblTypeName {UILabel} text=\"排位赛\"", output);
        Assert.Contains("lbl_player1 {UILabel} text=\"对战羊\"", output);
        // the opponent the stand-in seated (100002, whom another test may have renamed on the shared server)
        Assert.Contains("lbl_player2 {UILabel} text=\"" + Host.Server.Seed.Players.First(p => p.userId == 100002).nickName + "\"", output);
        // room 1's rocks: lane 2 and lane 4
        Assert.Matches("Prop \\{PropObjectManager\\}[\\s\\S]*gopoint-2[\\s\\S]*gopoint-4", output);
    }

    [Fact]
    public void LeavingTheTableBeforeTheOpponentComesGoesBackToTheModesAndNoOpponentJoins()
    {
        string output = Run(Host.Server, Choose("mode1").Concat(new[] { "wait 1", "call " + Match + " onClickExitRoomBtn", "wait 5", "show " + Panel }).ToArray());

        Assert.Contains("protocolId = 900305", output); // ExitTableResp
        // Only the output from the last panel show on, so the match view shown earlier does not
        // count.
        string after = output.Substring(output.LastIndexOf("> show " + Panel));
        Assert.Contains("ModelChoose {ModelChooseView", after);
        Assert.DoesNotContain("ModelGuide {ModelGudieHandler", after);
        Assert.DoesNotContain("Match {MatchView", after);
        Assert.DoesNotContain("protocolId = 304", output);
        Assert.DoesNotContain("scene 'level'", output);
    }

    [Fact]
    public void GettingReadyBeforeTheOpponentIsSeatedIsRefused()
    {
        string output = Run(Host.Server, Choose("mode1").Concat(new[] { "wait 1", "call " + Match + " onClickReadyBtn", "wait 1", "show " + Panel }).ToArray());

        Assert.Contains("对手还没有进入房间", output);
    }

    [Fact]
    public void TheLoadoutCarriesBuysAndPutsBackPropsIsSavedAndTheBattleCarriesIt()
    {
        // A server of its own, so the bought prop, the spent gold and the saved loadout stay out
        // of Host.Server.
        using var server = Host.NewServer();
        string output = Run(server, Choose("mode3").Concat(new[]
        {
            "wait 2", "show " + Ready + "/content",
            // two 换牌 (all the bag holds) into the first slot, then a third is bought
            "call " + Props + "/left/prop0 onClickBtn", "call " + Props + "/left/prop0 onClickBtn", "call " + Props + "/left/prop0 onClickBtn", "wait 1",
            "show " + Ready + "/content/buyProp", "call " + Ready + " onClickBtnBuy", "wait 1",
            "call " + Props + "/left/prop0 onClickBtn", "wait 1", "show " + Ready + "/content/propSlots/slot0",
            // one put back, then 加速 into the second slot
            "call " + Ready + "/content/propSlots/slot0 onClickBtn", "call " + Props + "/left/prop2 onClickBtn", "wait 1",
            "show " + Ready + "/content/propSlots", "call " + Ready + " onClickMatchBtn", "wait 10", "show " + Panel + "/LevelUI/inGameProp",
        }).ToArray());

        // The output before the first tap on prop0: the ready view as it opened.
        string shown = output.Substring(0, output.IndexOf("call " + Props + "/left/prop0"));
        string prop0 = Block(shown, "prop0 {PropItemMsg");
        Assert.Contains("icon {UISprite, UIPlayTween} sprite=prop_info_icon_2001", prop0);
        Assert.Contains("lbl_name {UILabel} text=\"换牌\"", prop0);
        Assert.Contains("lbl_num {UILabel} text=\"2\"", prop0);
        Assert.Contains("icon {UIButton, UISprite, UIPlayTween} sprite=prop_lock", Block(shown, "slot2 {SlotItemMsg")); // the third slot is not open
        Assert.Contains("lbl_name {UILabel} text=\"换牌\"", Block(output, "buyProp"));
        // Cut before the put-back, so the slot read is the one shown holding three 换牌.
        string full = Block(output.Substring(0, output.IndexOf("call " + Ready + "/content/propSlots/slot0")), "slot0 {SlotItemMsg");
        Assert.Contains("sprite=prop_info_icon_2001", full);
        Assert.Contains("lbl_num {UILabel} text=\"3\"", full);
        // The seed's 1000 gold minus one 换牌 at 200 gives 800.
        Assert.Equal(800, server.Seed.Players.Single(p => p.userId == 100071).gold); // one 换牌 for 200 gold
        // the saved loadout: two 换牌 and one 加速, and the battle's prop bar shows them
        Assert.Equal(new[] { (2001, 2), (2003, 1) }, server.Seed.Loadout(100071).Select(p => (p.id, p.num)).ToArray());
        Assert.Contains("EnterRoom RuntimeGameData.Room.roomType = 3", output); // prop mode's room 3
        Assert.Contains("num {UILabel} text=\"2\"", Block(output, "prop0 {UISprite, UIPlayTween}"));
        Assert.Contains("Img {UISprite} sprite=prop_2001", Block(output, "prop0 {UISprite, UIPlayTween}"));
        Assert.Contains("num {UILabel} text=\"1\"", Block(output, "prop1 {UISprite, UIPlayTween}"));
        Assert.Contains("Img {UISprite} sprite=prop_2003", Block(output, "prop1 {UISprite, UIPlayTween}"));
    }

    [Fact]
    public void ALoadoutTakesNoPropWithoutAFreeSlotAndNoPropThePlayerCannotPayFor()
    {
        using var server = Host.NewServer();
        var loadout = new SavePropHoleReq();
        // Saved before the run, so the ready view opens with both open slots already filled.
        loadout.prop.AddRange(new[] { new Prop { id = 2001, num = 1 }, new Prop { id = 2001, num = 1 } }); // the bag's two 换牌, one in each slot
        Assert.True(server.Seed.SaveHoles(100071, loadout));
        string output = Run(server, Choose("mode3").Concat(new[]
        {
            "wait 2", "show " + Props + "/left/prop0",
            "call " + Props + "/left/prop0 onClickBtn", "call " + Props + "/left/prop0 onClickBtn", "call " + Props + "/left/prop2 onClickBtn",
            // both open slots hold a prop: a third kind has no slot
            "call " + Props + "/left/prop1 onClickBtn", "wait 1", "show " + Panel,
            // nine more 换牌 cost 1800 gold, the player has 1000
            "call " + Props + "/left/prop0 onClickBtn", "type " + Ready + "/content/buyProp/input_num 9", "call " + Ready + " onInputValueChange",
            "call " + Ready + " onClickBtnBuy", "wait 1", "show " + Panel,
        }).ToArray());

        // Both of the bag's 换牌 sit in the saved loadout, so before any tap prop0 shows none left.
        Assert.Contains("lbl_num {UILabel} text=\"0\"", Block(output.Substring(0, output.IndexOf("call " + Props)), "prop0 {PropItemMsg"));
        Assert.Contains("该道具已到达携带上限", output);
        // 9 × 200 = 1800, more than the player's 1000 gold.
        Assert.Contains("lbl_price {UILabel} text=\"1800\"", output);
        Assert.Contains("金币不足", output);
        // The refused buy leaves the gold as seeded.
        Assert.Equal(1000, server.Seed.Players.Single(p => p.userId == 100071).gold);
    }
}
