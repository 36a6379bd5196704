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

    [Fact]
    public void TheOpponentGivingUpWinsTheMatch()
    {
        using var server = Host.NewServer();
        // The opponent gives up 2 s into the match, well inside the "wait 12", so the first show
        // is the victory.
        server.Seed.Battle.opponentGivesUpSeconds = 2;
        const string UserInfo = Panel + "/UserInfo/content/";
        string output = Host.Match(server, 100001, "mode1", "wait 12", "show gameManager/overView",
            "call gameManager/overView onClick_Save", "wait 2", "call gameManager/overView onClickShare", "wait 2", "show gameManager/overView",
            "call gameManager/overView onClickExit", "wait 4", "show " + Panel, "call " + Panel + "/Title onClickHeadBtn", "wait 1", "click " + UserInfo + "tabs/video", "wait 3", "show " + UserInfo + "video");
        // shows[0] is the first game over, shows[1] after save and share, shows[2] the panel after
        // the exit, shows[3] the video tab.
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        // victory: the scores, the rank change, the chest and the four gold lines of the settle
        Assert.Matches("victory \\{GameOver_VictoryPanel\\}", shows[0]);
        Assert.Contains("rankLvChange {UILabel} text=\"+20\"", shows[0]);
        Assert.Contains("rankChestNum {UILabel} text=\"+1\"", shows[0]);
        Assert.Matches("gameTimeGold \\{UILabel\\} text=\"\\+40\"\\s+scoreGold \\{UILabel\\} text=\"\\+30\"\\s+excessScoreGold \\{UILabel\\} text=\"\\+20\"\\s+koGold \\{UILabel\\} text=\"\\+10\"", shows[0]);
        // the balance after the animation: both players' stats, the save and follow buttons; the share goes out
        Assert.Contains("name {UILabel} text=\"白云羊\"", shows[1]);
        Assert.Matches("Btn \\{TweenAlpha\\}[\\s\\S]*save", shows[1]);
        Assert.Contains("ScreenshotShare text = ", output);
        Assert.Equal(340, server.Seed.Players.Single(p => p.userId == 100001).exp);     // 320 + the winner's 20
        Assert.Single(server.Seed.GameRounds(server.Seed.Players.Single(p => p.userId == 100001), true));
        // the saved video is listed in the user info's video tab
        Assert.Contains("battleEndState {UISprite} sprite=battleReport_victory", shows[3]);
        Assert.Contains("rank {UILabel} text=\"+20\"", shows[3]);
        // the exit goes back to the start scene's modes, not into matching again
        Assert.Contains("scene 'start'", output.Substring(output.IndexOf("onClickExit")));
        Assert.Contains("ModelChoose {ModelChooseView", shows[2]);
        Assert.DoesNotContain("Match {MatchView", shows[2]);
        Assert.DoesNotContain("网络异常", output);
    }

    [Fact]
    public void InTheHonourModeASheepIsKeptInAHandSlotAndARematchGoesBackToMatchingWhoseExitLandsOnTheModes()
    {
        using var server = Host.NewServer();
        // shows[0] to [2] are the hand slots before, after one tap and after two. [3] and [4]
        // follow the drop, [5] is the rematch's matching, [6] is the panel after the last exit.
        string output = Host.Match(server, 100091, "mode4", "show left_team/extraSheep", "click left_team/extraSheep/sheep1", "wait 2", "show left_team/extraSheep",
            "click left_team/extraSheep/sheep1", "wait 1", "show left_team/extraSheep",
            "drop left_team/list2", "wait 2", "show left_team/extraSheep", "show left_team/list2",
            "call " + Panel + "/LevelUI/Surrender onClickSurrend", "wait 8", "call gameManager/overView onClickReMatch", "wait 4", "show " + Panel + "/Match",
            "wait 10", "call " + Panel + "/LevelUI/Surrender onClickSurrend", "wait 8", "call gameManager/overView onClickExit", "wait 4", "show " + Panel);
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        // the honour room shows the two hand slots, empty; a tap keeps the head card (type 1) in slot 0, a second selects it
        Assert.Contains("sheep1 {HandSheepButton, UIButton, UISprite, TweenScale} sprite=extraSheepEnemy1", shows[0]);
        Assert.Matches("sheep1 \\{HandSheepButton[^}]*\\} sprite=extraSheepMine1\\s+sheepIcon \\{UISprite\\} sprite=sheepIcon_white_1", shows[1]);
        Assert.Contains("sheep2 {HandSheepButton, UIButton, UISprite, TweenScale} sprite=extraSheepEnemy1", shows[1]);
        Assert.Contains("sprite=extraSheepMine2", shows[2]);
        // dropped on lane 2 (pressed and lifted there): the selected hand sheep goes down that lane and slot 0 is empty again
        Assert.Contains("Warning: listid_ 2", output.Substring(output.IndexOf("> drop left_team/list2")));
        Assert.Matches("sheep1 \\{HandSheepButton[^}]*\\} sprite=extraSheepMine1\\s+particleFull", shows[3]);
        Assert.DoesNotContain("sheepIcon_white", shows[3]);
        Assert.Matches("bubble \\{TweenAlpha\\}\\s+sheepIcon \\{UISprite\\} sprite=sheepIcon_white_1", shows[4]);
        // the rematch goes back to matching in the same room; the exit of that second match lands on the modes
        Assert.Contains("EnterRoom RuntimeGameData.Room.roomType = 6", output.Substring(output.IndexOf("onClickReMatch")));
        Assert.Contains("ModelChoose {ModelChooseView", shows[6]);
        Assert.DoesNotContain("Match {MatchView", shows[6]);
    }

    [Fact]
    public void InThePropModeARematchGoesBackToTheLoadoutAndTheExitOfItsMatchLandsOnTheModes()
    {
        using var server = Host.NewServer();
        const string Surrender = "call " + Panel + "/LevelUI/Surrender onClickSurrend";
        // Goes through the mode choice, its guide and the loadout, which prop mode needs before
        // matching.
        string output = Host.Run(server, Host.SeededProfile(100071), "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4", "call " + Panel + "/MainMenu onClickStartContent", "wait 2",
            "call " + Panel + "/ModelChoose/content/modes/mode3 onClick", "wait 1", "call " + Panel + "/ModelGuide onClickConfirm", "wait 2", "call " + Panel + "/PropReady onClickMatchBtn", "wait 12",
            Surrender, "wait 8", "call gameManager/overView onClickReMatch", "wait 4", "show " + Panel, "call " + Panel + "/PropReady onClickMatchBtn", "wait 12",
            Surrender, "wait 8", "call gameManager/overView onClickExit", "wait 4", "show " + Panel);
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        Assert.Contains("PropReady {PropReadyView", shows[0]);
        // One entry for the first match and one for the rematch; a third would mean the exit
        // matched again.
        Assert.Equal(2, output.Split("EnterRoom RuntimeGameData.Room.roomType = 3").Length - 1);
        Assert.Contains("ModelChoose {ModelChooseView", shows[1]);
        Assert.DoesNotContain("PropReady {PropReadyView", shows[1]);
        Assert.DoesNotContain("Match {MatchView", shows[1]);
    }

    [Fact]
    public void WhenTheMatchDoesNotStartFiveSecondsAfterTheLevelLoadedTheNetworkPopupOffersToLogInAgainOrWait()
    {
        using var server = Host.NewServer();
        // The opponent takes 12 s to load, longer than the five seconds the client waits, so the
        // popup is up. "Continue waiting" and the following 8 s let the match start.
        server.Seed.Battle.opponentLoadSeconds = 12;
        string output = Host.Match(server, 100001, "mode1", "wait 4", "show " + Panel + "/PopupTip", "call " + Panel + "/PopupTip onClickCancelBtn", "wait 8", "show gameManager/TitleObj");
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        Assert.Contains("网络异常", shows[0]);
        Assert.Contains("重新登录", shows[0]);
        Assert.Contains("继续等待", shows[0]);
        // waited on: the match starts (the classic room's clock runs)
        Assert.Matches("time1 \\{UILabel\\} text=\"0\"\\s+time2 \\{UILabel\\} text=\"2\"", shows[1]);
    }
}
