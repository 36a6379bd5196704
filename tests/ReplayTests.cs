using System.IO;
using System.Linq;
using com.melretra.yangyang.protobuf;
using Xunit;

// The replay of a saved match, run as a player runs it: the host with typed commands.
public class ReplayTests
{
    const string Panel = "UI Root/Camera/Panel";
    const string Menu = Panel + "/LevelUI/BattlefieldMenu";
    const string Videos = Panel + "/UserInfo/content/video";

    [Fact]
    public void ASavedMatchPlaysFromTheBattleReportsPausesGoesFasterPlaysAgainAndExitsToTheReports()
    {
        string profile = Host.SeededProfile(100065);
        string output = Host.Run(profile, "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4",
            "call " + Panel + "/Title onClickHeadBtn", "wait 1", "click " + Panel + "/UserInfo/content/tabs/video", "wait 3",
            "click " + Videos + "/Scroll View/Grid/item(Clone)/watch", "wait 3", "show gameManager/TitleObj",
            "click " + Menu + "/videoPlay", "wait 2", "show gameManager/TitleObj", "show " + Menu,
            "click " + Menu + "/videoPlay", "click " + Menu + "/videoFast", "show " + Menu + "/videoFast", "wait 3",
            "show gameManager/overView",
            "call gameManager/overView onClickVideoReplay", "wait 5", "show gameManager/TitleObj",
            "click " + Menu + "/videoExit", "wait 4", "show " + Videos);
        // Each element is one show's output followed by the commands after it, indexed in show
        // order.
        string[] shows = output.Split("> show ").Skip(1).ToArray();

        // round 7002's recording (GetGameRecordVideoReq) plays in "level": the clock runs from 03:00
        Assert.Contains("scene 'level': building its roots", After(output, "item(Clone)/watch"));
        // Read just after playback starts: 02:5x, a few seconds down from 03:00.
        Assert.Matches("time1 {UILabel} text=\"0\"\\s+time2 {UILabel} text=\"2\"\\s+time3 {UILabel} text=\"5\"", shows[0]);
        // paused: the clock stands still, the button shows "play"
        Assert.Equal(Clock(shows[0]), Clock(shows[1]));
        Assert.Contains("videoPlay {UIButton, UISprite} sprite=Level_play", shows[2]);
        // played on twice as fast
        Assert.Contains("speednum {UILabel} text=\"x2\"", shows[3]);
        Assert.Contains("  x2\n", shows[3]);
        // the recorded settle ends it: the replay's end panel, his head and his defeat
        Assert.Contains("  videoPanel\n", shows[4]);
        Assert.Contains("videoUserIcon {UISprite} sprite=head_6901", shows[4]);
        Assert.Contains("videoResult {UISprite} sprite=defeat", shows[4]);
        // watch again: "level" loads once more and the clock runs again
        Assert.Contains("scene 'level': building its roots", After(output, "onClickVideoReplay"));
        Assert.Contains("time2 {UILabel} text=\"2\"", shows[5]);
        // exit: back in the hall on the saved videos
        Assert.Contains("scene 'start': building its roots", After(output, "videoExit"));
        Assert.Contains("gamemode {UILabel} text=\"吃货模式\"", shows[6]);
    }

    [Fact]
    public void ASavedMatchAlsoPlaysFromTheReportsList()
    {
        using var server = Host.NewServer();
        // Round 7001 taken out of the list, so 7002 is first in the reports.
        server.Seed.Change<GetGameRoundRecordListResp, int>(m => m.gameRoundRecord.RemoveAll(r => r.roomId == 7001));
        string output = Host.Run(server, Host.SeededProfile(100065), "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4",
            "call " + Panel + "/Title onClickHeadBtn", "wait 1", "click " + Panel + "/UserInfo/content/tabs/report", "wait 3",
            "click " + Panel + "/UserInfo/content/report/Scroll View/Grid/item(Clone)/watch", "wait 3");

        // round 7002 (his saved one, first in the reports) plays though the saved videos were never listed
        Assert.Contains("scene 'level': building its roots", After(output, "item(Clone)/watch"));
        // Watching from the reports never loaded the video list; no NullReferenceException may
        // come of it.
        Assert.DoesNotContain("NullReferenceException", output);
    }

    /// <summary>
    /// The command must appear in the output; a missing one makes IndexOf -1 and Substring throws.
    /// </summary>
    static string After(string output, string command) { return output.Substring(output.IndexOf(command)); }

    static string Clock(string show)
    {
        // The texts of all time labels run together, quotes included; compared only for equality,
        // never parsed.
        return string.Concat(show.Split('\n').Where(l => l.Contains("time") && l.Contains("text=")).Select(l => l.Split("text=")[1]));
    }
}
