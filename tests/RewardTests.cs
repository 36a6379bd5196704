using System.IO;
using System.Linq;
using com.melretra.yangyang.protobuf;
using Xunit;

// The hall's reward jobs, run as a player runs them: the start command's host with typed commands.
// Each logs in as its own seeded player (100051 weekly sign-in and share, 100052 chests, 100053 five-day sign-in, 100054 missions and the rewarded ad).
public class RewardTests
{
    const string Login = "call UI Root/Camera/Panel/Login onClickLoginLocalBtn";
    const string Weekly = "UI Root/Camera/Panel/WeeklySigned";
    const string Chests = "UI Root/Camera/Panel/Chest/content/ScrollView/Grid";
    const string Title = "UI Root/Camera/Panel/Title";

    /// <summary>
    /// Reads the shared Host.Server's seed; each test keeps to its own player, so its gold and
    /// grass are not changed by the others.
    /// </summary>
    static PlayerInfo Player(long userId) { return Host.Server.Seed.Players.Single(p => p.userId == userId); }

    [Fact]
    public void WeeklySignInShowsTheOpenDayRefusesAnotherTakesItOnceAndMarksItTaken()
    {
        // Taken before the run, so the checks compare against the grass at the start.
        long grass = Player(100051).diamond;
        string output = Host.Run(Host.SeededProfile(100051), "wait 8", Login, "wait 4", "call UI Root/Camera/Panel/Title onClickWeekly", "wait 2",
            "show " + Weekly + "/content/day1",
            "call " + Weekly + "/content/day3 OnClickBtn", "wait 2", "show " + Weekly + "/content/day3",
            "call " + Weekly + "/content/day1 OnClickBtn", "wait 2", "call " + Weekly + "/content/day1 OnClickBtn", "wait 2",
            "show " + Weekly + "/content/day1", "show UI Root/Camera/Panel/getAwardsTip");

        // day 1 is open (its particle box), its reward from the server's week
        Assert.Contains("particleBox", output);
        Assert.Contains("lbl_desc {UILabel} text=\"金币x100\"", output);
        // day 3 is not today's: refused (on Sunday every day is open again, as 101..)
        if (System.DateTime.Now.DayOfWeek != System.DayOfWeek.Sunday)
        {
            Assert.DoesNotMatch("day3 \\{WeeklySignedItem\\}\\s+lbl_desc \\{UILabel\\} text=\"嫩草x5\"\\s+isGet", output);
            Assert.Equal(grass, Player(100051).diamond);
        }
        // taken: the reward shown, the day marked, the gold added once (a taken day can't be taken again)
        Assert.Contains("num {UILabel} text=\"x100\"", output);
        Assert.Matches("day1 \\{WeeklySignedItem\\}\\s+lbl_desc \\{UILabel\\} text=\"金币x100\"\\s+isGet", output);
        // 1000 + 100 taken once; a second take would give 1200.
        Assert.Equal(1100, Player(100051).gold);
    }

    [Fact]
    public void ChestsAreListedOpenedBoughtAndDetailedAndTheDailyChestOpensOnceADay()
    {
        string profile = Host.SeededProfile(100052);
        string output = Host.Run(profile, "wait 8", Login, "wait 4", "call UI Root/Camera/Panel/MainMenu onClickChest", "wait 2",
            "show " + Chests,
            "call " + Chests + "/item onClickBtn", "wait 3", "show UI Root/Camera/Panel/getAwardsTip", "show " + Chests + "/item/info",
            "call " + Chests + "/item onClickBtn_Buy", "wait 2", "show " + Chests + "/item/info/_num",
            "call " + Chests + "/item onClickBtn_DetailInfo", "wait 1", "show UI Root/Camera/Panel/Chest/content/DetailInfo",
            "call " + Title + " OpenDayChest", "wait 2", "show " + Title + "/dayChest",
            "call " + Title + " OpenDayChest", "wait 2", "show UI Root/Camera/Panel/PopupTip");

        // the list: the two chests of the server, their counts and exp
        Assert.Contains("lbl_name {UILabel} text=\"排位宝箱\"", output);
        Assert.Contains("lbl_name {UILabel} text=\"进羊宝箱\"", output);
        Assert.Contains("lbl_exp {UILabel} text=\"40/100\"", output);
        // opened: the loot, the new exp and count; bought: one more
        Assert.Contains("lbl_tips {UILabel} text=\"宝箱经验 +10\"", output);
        Assert.Contains("num {UILabel} text=\"x50\"", output);
        Assert.Contains("lbl_exp {UILabel} text=\"50/100\"", output);
        Assert.Matches("lbl_val \\{UILabel\\} text=\"1\"(.|\\n)*lbl_val \\{UILabel\\} text=\"2\"", output);
        // the detail page: the chest's levels and their rewards
        Assert.Contains("level(Clone)", output);
        Assert.Contains("icon {UISprite} sprite=head_6902", output);
        // the daily chest: opened, then closed for today
        Assert.Contains("dayChest {UIButton, UISprite} sprite=dayChest/5", output);
        Assert.Contains("今日宝箱已领取，请明天再来", output);
        Assert.Equal(1000 - 300 + 50 + 50, Player(100052).gold);

        // a day later (the time kept in PlayerPrefs) the daily chest is open again
        string prefs = File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"));
        // File time in UTC, the form the prefs entry holds; a day back makes the daily chest due
        // again.
        string yesterday = System.DateTime.Now.AddDays(-1).ToFileTimeUtc().ToString();
        // Only the value of 100052#dayChestTime is replaced; the rest of PlayerPrefs stays as
        // written.
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), System.Text.RegularExpressions.Regex.Replace(prefs, "\"100052#dayChestTime\":\"\\d+\"", "\"100052#dayChestTime\":\"" + yesterday + "\""));
        string next = Host.Run(profile, "wait 8", Login, "wait 4", "show " + Title + "/dayChest");
        Assert.Contains("dayChest {UIButton, UISprite} sprite=dayChest/4", next);
        // The next day's login resets 100052#dayChest to 0.
        Assert.Contains("\"100052#dayChest\":0", File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json")));
    }

    [Fact]
    public void FiveDaySignInIsNotOfferedToAPlayerWhoRegisteredLongAgo()
    {
        // a new player takes it (GuideTests' first start plays on to the hall); the seed's 100053 registered long ago
        string old = Host.Run(Host.SeededProfile(100053), "wait 8", Login, "wait 4", "show " + Title);
        Assert.Contains("userName {UILabel} text=", old);
        Assert.DoesNotContain("fiveDayEnter", old);
    }

    [Fact]
    public void MissionsAreListedByTabWithTheServersProgressAndAFinishedOnesRewardIsTakenOnce()
    {
        const string Grid = "UI Root/Camera/Panel/Mission/content/ScrollView/Grid";
        string output = Host.Run(Host.SeededProfile(100054), "wait 8", Login, "wait 4", "call " + Title + " onClickMission", "wait 2",
            "show " + Grid,
            "call " + Grid + "/missionItem(Clone) onClickGet", "wait 2", "show UI Root/Camera/Panel/getAwardsTip", "show " + Grid,
            "call " + Grid + "/missionItem(Clone) onClickGet", "wait 2",
            "call UI Root/Camera/Panel/Mission/content/tabs/tab (1) onClickTab", "wait 1", "show " + Grid);

        // the daily tab: a finished mission (3/3, 领取) and an unfinished one (0/1, 前往)
        Assert.Matches("进度 3/3\"\\s+button .*\\s+tweenTarget.*\\s+Label \\{UILabel\\} text=\"领取\"", output);
        Assert.Matches("进度 0/1\"\\s+button .*\\s+tweenTarget.*\\s+Label \\{UILabel\\} text=\"前往\"", output);
        // taken: its rewards shown, then marked 已完成; the second click takes nothing
        Assert.Contains("name {UILabel} text=\"生存分数\"", output);
        Assert.Contains("num {UILabel} text=\"x100\"", output);
        Assert.Matches("进度 3/3\"\\s+button .*\\s+tweenTarget.*\\s+Label \\{UILabel\\} text=\"已完成\"", output);
        // 1000 + the mission's 100, added once despite the second click.
        Assert.Equal(1100, Player(100054).gold);
        // the achievements tab
        Assert.Contains("title {UILabel} text=\"广交好友\"", output);
        Assert.Contains("require {UILabel} text=\"进度 2/5\"", output);
    }

    [Fact]
    public void ARewardedAdIsOfferedWhileRewardsAreLeftAsksACodeIsWatchedAndTheCodeIsRewardedByItsType()
    {
        // its own server stand-in: the rewards left and the grass stay in this world
        using var server = GameServerStandIn.GameServer.Start(Host.Server.DataDir, keepAliveSeconds: 0);
        const string Gold = "UI Root/Camera/Panel/Iap/content/Container/buyIap/ScrollView/wrap/item1";
        string output = Host.Run(server, Host.SeededProfile(100054), "wait 8", Login, "wait 4", "show " + Title + "/adsButton",
            "call " + Title + " OnClickAds", "wait 2", "show UI Root/Camera/Panel/Ads", "call UI Root/Camera/Panel/Ads onClickExit", "wait 1",
            "call " + Title + " onClickGoldBtn", "wait 2", "call " + Gold + " onClickBtn", "wait 2", "show UI Root/Camera/Panel/PopupTip",
            "call UI Root/Camera/Panel/PopupTip onClickCancelBtn", "wait 3", "show " + Title + "/Content/fortune/diamond", "show UI Root/Camera/Panel/getAwardsTip");

        // rewards left (GetPlayerUntakeAdvertisementRewardCountResp): the ad button is on
        Assert.Contains("adsButton {BoxCollider, UISprite} sprite=ads_able", output);
        Assert.Contains("Ads {AdsView, UIPanel}", output);
        // 5500 gold for 50 grass with 10: short of grass, a video offered; a code asked for the grass type (1002), the video
        // watched (the platform's stand-in), the code checked (CheckAdvertisementCodeReq): grass, shown and in the title
        Assert.Contains("lbl_content {UILabel} text=\"嫩草不足，商城购买\n也可观看视频免费获取\"", output);
        Assert.Matches("icon {UISprite} sprite=icon_grass[\\s\\S]*num {UILabel} text=\"x10\"", output);
        Assert.Contains("lbl_num {UILabel} text=\"20\"", output);
        Assert.Contains("get video rewards => 4", output);
        // Read from this test's own server, not Host.Server.
        var player = server.Seed.Players.Single(p => p.userId == 100054);
        // 10 grass at the start + 10 from the code = 20; the gold stays at 1000, as the short buy
        // took nothing.
        Assert.Equal((20, 1000), (player.diamond, player.gold));
        // One reward used: 4 left, matching "get video rewards => 4".
        Assert.Equal(4, ((GetPlayerUntakeAdvertisementRewardCountResp)server.Seed.Reply(typeof(GetPlayerUntakeAdvertisementRewardCountResp), 100054)).advertisementCount);
    }

    [Fact]
    public void TheShareViewShowsTodaysRewardsRecordsAShareAndTakesThem()
    {
        const string Share = "UI Root/Camera/Panel/Share";
        // Taken before the run, as the shared server's grass may have been changed by other tests.
        long grass = Player(100051).diamond;
        string output = Host.Run(Host.SeededProfile(100051), "wait 8", Login, "wait 4", "call " + Title + " onClickShare", "wait 2", "show " + Share,
            "call " + Share + " clickShareButton", "wait 2", "call " + Share + " ClickTake", "wait 2",
            "show " + Share, "show UI Root/Camera/Panel/getAwardsTip");

        // today's title, nothing taken yet; the share (its url) recorded: one more; taken: three grass
        Assert.Matches("TotalLable \\{UILabel\\} text=\"0\"\\s+TodayTitle", output);
        Assert.Contains("url= http://gameservice.example:8000/game-web/share.do", output);
        Assert.Contains("name {UILabel} text=\"嫩草\"", output);
        Assert.Contains("num {UILabel} text=\"x3\"", output);
        Assert.Contains("TotalLable {UILabel} text=\"3\"", output);
        // The share's three grass added once to the grass at the start.
        Assert.Equal(grass + 3, Player(100051).diamond);
    }
}
