using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Xunit;

// The mail jobs, run as a player runs them: seeded player 100001 logs in through the start command's host and types at
// the mail view. Each player has his own mails on the server stand-in (from the seed: 1 welcome gold, 2 a notice without
// attachment, 3 grass and gold, 4 expired); a test that changes them has its own stand-in.
public class MailTests
{
    /// <summary>
    /// Every object path below is built from Panel, so moving the panel root moves them all.
    /// </summary>
    const string Panel = "UI Root/Camera/Panel";
    const string Email = Panel + "/Email";
    const string Grid = Email + "/emailItemGrid";
    const string Detail = Panel + "/EmailDetailInfo";
    const string RedPoint = Panel + "/MainMenu/Bottom/Menu/menu_email";

    /// <summary>
    /// The login prefix waits, clicks the local login button and waits again, so each test's own
    /// commands start in the logged-in hall.
    /// </summary>
    static string Run(GameServer server, string profile, params string[] commands)
    {
        return Host.Run(server, profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4" }.Concat(commands).ToArray());
    }

    /// <summary>
    /// The prefs text is spliced in just before the closing brace, so it must start with a comma:
    /// ",\"100001#isAutoDeleteEmail\":0" gives
    /// {"UserIDguest":"100001","Tokenguest":"seedtoken100001","100001#isAutoDeleteEmail":0}; the
    /// empty default leaves only the two account keys.
    /// </summary>
    static string Profile(string prefs = "")
    {
        string profile = Host.NewProfile();
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"100001\",\"Tokenguest\":\"seedtoken100001\"" + prefs + "}");
        return profile;
    }

    /// <summary>
    /// Asks the seed for the GetUserEmailResp it would send this user now, so the list reflects
    /// every change the run made; the cast holds only if Reply returns that type.
    /// </summary>
    static Email[] Mails(GameServer server, long userId = 100001) { return ((GetUserEmailResp)server.Seed.Reply(typeof(GetUserEmailResp), userId)).email.ToArray(); }

    /// <summary>
    /// Single throws if the seed holds no player 100001 or more than one.
    /// </summary>
    static PlayerInfo Player(GameServer server) { return server.Seed.Players.Single(p => p.userId == 100001); }

    /// <summary>
    /// Keys are read with the "100001#" prefix, the same per-user form Profile writes; GetInt32
    /// throws if the key is missing or is not a number.
    /// </summary>
    static int Prefs(string profile, string key) { return JsonDocument.Parse(File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"))).RootElement.GetProperty("100001#" + key).GetInt32(); }

    [Fact]
    public void TheRedPointShowsTheUnreadCountAndTheListShowsEachMail()
    {
        using var server = Host.NewServer();
        string profile = Profile();
        string output = Run(server, profile, "show " + RedPoint, "call " + Panel + "/MainMenu onClickEmail", "wait 2", "show " + Grid);
        Assert.Contains("redpoint {UISprite}", output);
        // The seed gives this player four mails, and all four count as new on the red point.
        Assert.Equal(4, Prefs(profile, "RP_EMAIL_NEW_EMAILS"));
        // unread first, newest first; the attachment icon (isreceive) on the mails with props
        Assert.Matches("email_item \\(0\\) \\{EmailItem\\}\\s+state \\{UISprite\\} sprite=email_unread_bg\\s+(atlas \\{UIAtlas\\}\\s+)?isread\\s+isreceive\\s+content \\{UILabel\\} text=\"恭喜你获得赛季奖励。\"\\s+time \\{UILabel\\} text=\"\\d+天前\"\\s+title \\{UILabel\\} text=\"赛季奖励\"", output);
        // The notice has no attachment, so its dump has no isreceive line between isread and
        // content.
        Assert.Matches("email_item \\(1\\) \\{EmailItem\\}\\s+state \\{UISprite\\} sprite=email_unread_bg\\s+(atlas \\{UIAtlas\\}\\s+)?isread\\s+content \\{UILabel\\} text=\"新赛季已经开始。\"", output);
        Assert.Contains("title {UILabel} text=\"欢迎来到羊羊大作战\"", output);
        Assert.Contains("title {UILabel} text=\"过期的礼物\"", output);
    }

    [Fact]
    public void ReadingAMailShowsItsTextAndMarksItReadAnExpiredMailShowsAsExpired()
    {
        using var server = Host.NewServer();
        // Auto-delete is switched off here so the notice, once read, stays in the list and can be
        // checked in its read state.
        string output = Run(server, Profile(",\"100001#isAutoDeleteEmail\":0"), "call " + Panel + "/MainMenu onClickEmail", "wait 2",
            "call " + Grid + "/email_item (1) onClickOpen", "wait 2", "show " + Detail, "call " + Detail + " onClickExit", "wait 1",
            "show " + Grid + "/email_item (3)",
            "call " + Grid + "/email_item (2) onClickOpen", "wait 1", "show", "show " + Grid);
        Assert.Contains("content {UILabel} text=\"新赛季已经开始。\"", output);
        Assert.Contains("lblGetAwards {UILabel} text=\"无附件\"", output);
        // Once read, the notice sorts after the unread ones and lands at index 3, now with the
        // read background.
        Assert.Matches("email_item \\(3\\) \\{EmailItem\\}\\s+state \\{UISprite\\} sprite=email_read_bg\\s+(atlas \\{UIAtlas\\}\\s+)?content \\{UILabel\\} text=\"新赛季已经开始。\"", output);
        Assert.True(Mails(server).Single(m => m.id == 2).isRead);
        // the expired one: the fly label says so and it leaves the list
        Assert.Contains("text=\"邮件已过期\"", output);
        // Splitting on "> show " + Grid plus a newline matches only the bare grid show, not "show
        // …/email_item (3)", so part [1] is the final listing alone.
        Assert.DoesNotContain("过期的礼物", output.Split("> show " + Grid + "\n")[1]);
    }

    [Fact]
    public void TakingAnAttachmentListsTheRewardsAndTheTitleFollows()
    {
        using var server = Host.NewServer();
        string output = Run(server, Profile(), "call " + Panel + "/MainMenu onClickEmail", "wait 2",
            "call " + Grid + "/email_item (0) onClickOpen", "wait 2", "call " + Detail + " GetAward", "wait 2",
            "show " + Panel + "/getAwardsTip/grid", "show " + Panel + "/Title/Content/fortune");
        Assert.Matches("num \\{UILabel\\} text=\"x20\"\\s+name \\{UILabel\\} text=\"嫩草\"", output);
        Assert.Matches("num \\{UILabel\\} text=\"x300\"\\s+name \\{UILabel\\} text=\"金币\"", output);
        // The title bar shows the same totals the server now holds, checked below.
        Assert.Matches("diamond\\s+lbl_num \\{UILabel\\} text=\"108\"\\s+gold\\s+lbl_num \\{UILabel\\} text=\"5500\"", output);
        // In the next test both gold attachments together bring 6000, so gold starts at 5200: 5200
        // + 300 = 5500 here.
        Assert.Equal(5500, Player(server).gold);
        Assert.Equal(108, Player(server).diamond);
        // auto-delete is on by default: the taken mail is gone from the server's list
        Assert.DoesNotContain(Mails(server), m => m.id == 3);
        // another player of this world has his own mails: his is still there, its attachment to take
        output = Host.Run(server, Host.SeededProfile(100002), "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4",
            "call " + Panel + "/MainMenu onClickEmail", "wait 2", "show " + Grid + "/email_item (0)");
        Assert.Matches("email_item \\(0\\) \\{EmailItem\\}\\s+state \\{UISprite\\} sprite=email_unread_bg\\s+(atlas \\{UIAtlas\\}\\s+)?isread\\s+isreceive\\s+content \\{UILabel\\} text=\"恭喜你获得赛季奖励。\"", output);
        // Player 100002's mail 3 is still untaken, so taking player 100001's copy did not touch
        // it.
        Assert.False(Mails(server, 100002).Single(m => m.id == 3).isReceive);
    }

    [Fact]
    public void OneKeyGetTakesEveryAttachmentInTurnButTheExpiredOne()
    {
        using var server = Host.NewServer();
        // Each taken attachment opens its own tip in turn; the tip is shown and closed twice, once
        // for each reward panel.
        string output = Run(server, Profile(), "call " + Panel + "/MainMenu onClickEmail", "wait 2", "call " + Email + " OneKeyGetAward", "wait 2",
            "show " + Panel + "/getAwardsTip/grid", "call " + Panel + "/getAwardsTip onClickExit", "wait 2",
            "show " + Panel + "/getAwardsTip/grid", "call " + Panel + "/getAwardsTip onClickExit", "wait 2", "show " + Panel + "/Title/Content/fortune");
        Assert.Contains("text=\"x300\"", output);
        Assert.Contains("text=\"x500\"", output);
        // Starting from 5200 gold, the 300 and the 500 give 5200 + 300 + 500 = 6000.
        Assert.Matches("gold\\s+lbl_num \\{UILabel\\} text=\"6000\"", output);
        Assert.Equal(6000, Player(server).gold);
        Assert.Equal(108, Player(server).diamond);
        // the expired mail is refused by the server: its attachment stays untaken
        Assert.False(Mails(server).Single(m => m.id == 4).isReceive);
        // Mails 1 and 3 were taken and then auto-deleted; 2 has nothing to take and 4 was refused,
        // so only those two remain.
        Assert.Equal(new long[] { 2, 4 }, Mails(server).Select(m => m.id).OrderBy(i => i));
    }

    [Fact]
    public void AutoDeleteRemovesAReadMailTheSwitchTurnsItOffAndDeleteRemovesAMail()
    {
        using var server = Host.NewServer();
        string profile = Profile();
        // The three arguments of OnClickOpenAutoDelte are passed just as the script types them.
        string output = Run(server, profile, "call " + Panel + "/MainMenu onClickEmail", "wait 2",
            // auto-delete on (the default): the read notice goes away
            "call " + Grid + "/email_item (1) onClickOpen", "wait 2", "call " + Detail + " onClickExit", "wait 1", "show " + Grid,
            // the switch turns it off: the taken welcome mail stays, until DeleteEmail
            "call " + Email + " OnClickOpenAutoDelte 0,0,0 100,0,0 0,0,0",
            "call " + Grid + "/email_item (1) onClickOpen", "wait 2", "call " + Detail + " GetAward", "wait 2", "call " + Panel + "/getAwardsTip onClickExit", "wait 1",
            "show " + Grid, "call " + Detail + " DeleteEmail", "wait 2", "show " + Grid);
        // Part [1] follows the first grid show, [2] the second and [3] the last; part [0] is
        // everything before.
        var shows = output.Split("> show " + Grid + "\n");
        Assert.DoesNotContain("新赛季已经开始。", shows[1]);
        Assert.Contains("title {UILabel} text=\"欢迎来到羊羊大作战\"", shows[2]);
        Assert.DoesNotContain("欢迎来到羊羊大作战", shows[3]);
        // Turning the switch off is saved to the prefs as 0.
        Assert.Equal(0, Prefs(profile, "isAutoDeleteEmail"));
        // The notice (2) went through auto-delete and the welcome mail (1) through DeleteEmail,
        // leaving 3 and 4.
        Assert.Equal(new long[] { 3, 4 }, Mails(server).Select(m => m.id).OrderBy(i => i));
    }

    [Fact]
    public void ANewMailWaitingForAPlayerLightsTheRedPointAndIsInHisList()
    {
        using var server = Host.NewServer();
        // seeded player 100011: a new mail (the server's waiting push, 221) comes as he logs in; taken, his box is empty
        string output = Run(server, Host.SeededProfile(100011), "show " + RedPoint, "call " + Panel + "/MainMenu onClickEmail", "wait 2", "show " + Email,
            "call " + Grid + "/email_item (0) onClickOpen", "wait 2", "call " + Detail + " GetAward", "wait 2", "call " + Panel + "/getAwardsTip onClickExit", "wait 1",
            "show " + Email);
        // Part [0] holds the red point show from before the list opens, [1] the list with the new
        // mail, and [2] the list after it is taken.
        var shows = output.Split("> show " + Email + "\n");
        Assert.Contains("redpoint {UISprite}", shows[0]);
        Assert.Matches("email_item \\(0\\) \\{EmailItem\\}\\s+state \\{UISprite\\} sprite=email_unread_bg\\s+(atlas \\{UIAtlas\\}\\s+)?isread\\s+isreceive\\s+content \\{UILabel\\} text=\"白云羊送你一些金币。\"", shows[1]);
        Assert.DoesNotContain("email_item (1)", shows[1]);
        Assert.DoesNotContain("noemail", shows[1]);
        Assert.Contains("noemail", shows[2]);
        Assert.DoesNotContain("email_item", shows[2]);
        // The gold from the pushed mail reaches the server's record for player 100011.
        Assert.Equal(3200, server.Seed.Players.Single(p => p.userId == 100011).gold);
    }
}
