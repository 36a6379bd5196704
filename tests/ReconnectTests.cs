using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GameServerStandIn;
using Xunit;

// Reconnect in a match: the connection drops mid-match (the server stand-in drops it as the player's second sheep is
// sent), the player asks to reconnect; the game connects and logs in again (its frame re-fetch is answered 10005), sits
// down again at its table and fetches the frames it missed; a table that is gone sends the player back to the hall.
public class ReconnectTests
{
    const string Panel = "UI Root/Camera/Panel";

    // Seeded player 100001 enters a classic match (as in BattleTests), sends a sheep down lane 1 and, once the card's
    // cool-down is over, one down lane 2: the connection drops as that request comes in; the "reconnect?" popup's
    // 重连 button (onClickCancelBtn) connects again.
    static string DropAndReconnect(GameServer server, params string[] commands)
    {
        server.Seed.Battle.opponentAnswerLines.Clear(); // a quiet opponent: the valid frames counted below are the player's own and the fruits'
        return Host.Match(server, 100001, "mode1", new[] { "click left_team/list1", "wait 8", "click left_team/list2", "wait 2", "show " + Panel + "/PopupTip", "call " + Panel + "/PopupTip onClickCancelBtn", "wait 3" }.Concat(commands).ToArray());
    }

    [Fact]
    public void AfterADropTheGameLogsInAgainSitsDownAtItsTableAndFetchesTheFramesItMissed()
    {
        using var server = Host.NewServer();
        // The drop comes with 100001's second SetDownSheepReq; the table is kept, so sitting down
        // again succeeds.
        server.Drop(100001, "SetDownSheepReq", 2);
        string output = DropAndReconnect(server, "wait 2", "show left_team", "show gameManager/TitleObj");
        Assert.Contains("lbl_content {UILabel} text=\"网络连接已断开，是否重连？\"", output);
        // Only what follows the reconnect tap, so requests from before the drop cannot match.
        string after = output.Substring(output.IndexOf("called PopupTip.onClickCancelBtn"));
        // the first re-fetch on the new connection is refused (not logged in): the game logs in with the kept account,
        // is told its table and enters it again
        Assert.Matches("sendGameReGetCommndReq =4[\\s\\S]*result10005[\\s\\S]*LoginReponse errcode = 200[\\s\\S]*game loginCall", after);
        // the frame saying it came back shows a gap: the missed frames are fetched from valid frame 5 on (the fruits set down 3 s in hold one)
        Assert.Matches("sendGameReGetCommndReq =5[\\s\\S]*重连成功 count =[1-9]", after);
        // the missed echo of the second sheep: sheep 2 runs on lane 2; the clock goes on (02:xx)
        Assert.Contains("new sheep Id = 2", after);
        Assert.Matches("sheep_2 \\[sheep\\] \\{sheep, [^}]*BoxCollider2D", after);
        // time1 0 and time2 2: the clock reads 02:xx.
        Assert.Matches("time1 \\{UILabel\\} text=\"0\"\\s+time2 \\{UILabel\\} text=\"2\"", after);
    }

    [Fact]
    public void WhenTheTableIsGoneTheGameSaysSoAndGoesBackToTheHall()
    {
        using var server = Host.NewServer();
        // keepTable: false removes the table with the drop, so entering it again after the login
        // is refused.
        server.Drop(100001, "SetDownSheepReq", 2, keepTable: false);
        string output = DropAndReconnect(server, "show " + Panel + "/LevelUI/PopupTip", "call " + Panel + "/LevelUI/PopupTip onClickConfirmBtn", "wait 3");
        // logged in again, entering the table it had is refused (12006): the tip, and its button leaves the level
        Assert.Matches("game loginCall[\\s\\S]*lbl_content \\{UILabel\\} text=\"房间不存在\"", output);
        Assert.Contains("scene 'start': building its roots", output.Substring(output.IndexOf("called PopupTip.onClickConfirmBtn")));
    }

    // The clock a show reads (mm:ss in seconds) and the host frame it was shown at (30 a second).
    static (int seconds, int frame) Clock(string show)
    {
        // The lazy [\s\S]*? takes the first clock after the "frame N" line, the one printed by
        // that show.
        var m = Regex.Match(show, "frame (\\d+)[\\s\\S]*?time1 \\{UILabel\\} text=\"(\\d)\"\\s+time2 \\{UILabel\\} text=\"(\\d)\"\\s+time3 \\{UILabel\\} text=\"(\\d)\"\\s+time4 \\{UILabel\\} text=\"(\\d)\"");
        Assert.True(m.Success, show);
        int Digit(int i) => int.Parse(m.Groups[i + 1].Value);
        // mm:ss to seconds, e.g. 02:35 → (0·10 + 2)·60 + 3·10 + 5 = 155.
        return ((Digit(1) * 10 + Digit(2)) * 60 + Digit(3) * 10 + Digit(4), int.Parse(m.Groups[1].Value));
    }

    [Fact]
    public void AfterADropBackAndALoginTheMatchResumesWithItsClockWhereItWouldBe()
    {
        using var server = Host.NewServer();
        server.Drop(100001, "SetDownSheepReq", 2);
        // the drop's popup: 返回 (onClickConfirmBtn) goes back to the login; logged in, the hall says a match is not over and its button resumes it
        string output = Host.Match(server, 100001, "mode1", "show gameManager/TitleObj", "click left_team/list1", "wait 8", "click left_team/list2", "wait 2", "call " + Panel + "/PopupTip onClickConfirmBtn", "wait 8",
            "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4", "show " + Panel + "/PopupTip", "call " + Panel + "/PopupTip onClickConfirmBtn", "wait 16", "show gameManager/TitleObj");
        // Skip(1) drops what came before the first show: [0] is the clock before the drop, [1] the
        // hall's popup through the reload, [2] the clock after resuming.
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        Assert.Contains("lbl_content {UILabel} text=\"您有一盘游戏尚未结束，请确认进入游戏\"", shows[1]);
        // the level loaded anew fetches the frames since the start and plays them before the live ones
        Assert.Matches("sendGameReGetCommndReq =1\\s[\\s\\S]*重连成功 count =[1-9]", shows[1]);
        Assert.Contains("new sheep Id = 2", shows[1]);
        // the clock went on with the match's time (the host's frames; a scene's loading holds them, the match's time goes on)
        var (before, from) = Clock(shows[0]);
        var (after, to) = Clock(shows[2]);
        // The clock counts down: the host frames between the shows, at 30 a second, come off the
        // earlier reading; e.g. 150 s and 900 frames give 120.
        int expected = before - (to - from) / 30;
        // Up to 8 s lower, as scene loading holds the host's frames while the match's time goes
        // on; up to 2 s higher.
        Assert.InRange(after, expected - 8, expected + 2);
    }
}
