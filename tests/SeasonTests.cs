using System.IO;
using System;
using System.Linq;
using Sky.Privirex;
using Xunit;

// Season and rank, the grass warehouse, challenge mode and battle reports, run as a player runs them: the host with typed commands.
public class SeasonTests
{
    /// <summary>
    /// A path only: the tests append " onClickLoginLocalBtn" to it as a call command.
    /// </summary>
    const string Login = "UI Root/Camera/Panel/Login";
    const string GrassUp = "UI Root/Camera/Panel/GrassUp";

    [Fact]
    public void GrassWarehouseShowsItsLevelUpgradesForGoldWithATimerAndAQuickUpgradeForDiamondsFinishesIt()
    {
        // Five show commands, read back below as shows[0] to shows[4].
        string output = Host.Run(Host.SeededProfile(100061), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "show UI Root/Camera/Panel/MainMenu/content/Grid/menu_home",
            "call UI Root/Camera/Panel/MainMenu OnClickGrassUp", "wait 2", "show " + GrassUp,
            "call " + GrassUp + " OnClickGrassUpBtn", "wait 2", "show " + GrassUp,
            "call " + GrassUp + " OnClickGrassUpSpeed", "wait 2", "show " + GrassUp, "show UI Root/Camera/Panel/Title/Content");
        // Skip(1) drops the log text before the first show, so shows[i] runs from the i-th show
        // command to the start of the next.
        string[] shows = output.Split("> show ").Skip(1).ToArray();

        Assert.Contains("  redpoint", shows[0]);                                  // the main menu: the warehouse can go up
        Assert.Matches("btnUp\\s+fee {UILabel} text=\"1000\"", shows[1]);        // level 1: the next level costs 1000 gold
        Assert.Contains("blood {UILabel} text=\"100\"", shows[1]);
        // Both 19 and 20 minutes are accepted because seconds can tick between starting the
        // upgrade and the show.
        Assert.Matches("time {UILabel} text=\"(19|20):\\d\\d\"", shows[2]);    // upgrading: 20 minutes to go
        Assert.Contains("fee {UILabel} text=\"4\"", shows[2]);                   // the quick upgrade: a diamond per 5 minutes started
        Assert.Contains("blood {UILabel} text=\"200\"", shows[3]);               // level 2 after the done push (243)
        Assert.Matches("btnUp\\s+fee {UILabel} text=\"2000\"", shows[3]);
        // shows[4] is the title bar, dumped after the quick upgrade has been paid and has
        // finished.
        Assert.Matches("diamond\\s+lbl_num {UILabel} text=\"26\"", shows[4]);
        Assert.Matches("gold\\s+lbl_num {UILabel} text=\"2000\"", shows[4]);
    }

    [Fact]
    public void ChallengeCardShowsTheRulesTheFewestAndMostRewardsAndTheSignInFee()
    {
        string output = Host.Run(Host.SeededProfile(100062), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/MainMenu onClickChallenge", "wait 2", "show UI Root/Camera/Panel/Challenge/content/free");

        // The rule text names 12 wins as a run's end; the challenge test below relies on that by
        // starting a run at 11.
        Assert.Contains("rule2 {UILabel} text=\"失败3场或胜利12场后结束，可领取奖励\"", output);
        Assert.Matches("min_award\\s+Grid {PropGrid, UIGrid}\\s+prop\\s+prop\\(Clone\\).* sprite=icon_gold\\s+num {UILabel} text=\"\\+100\"", output);
        Assert.Matches("max_award\\s+Grid {PropGrid, UIGrid}\\s+prop\\s+prop\\(Clone\\).* sprite=icon_gold\\s+num {UILabel} text=\"\\+1300\"", output);
        Assert.Contains("Label (4) {UILabel} text=\"金币500\"", output);   // the fee: 500 gold
    }

    [Fact]
    public void RankCardShowsTheLevelAndScoreFromThePlayersOwnSeasonInfoAndTheRewardAndRulePagesFromTheConfig()
    {
        const string Rank = "UI Root/Camera/Panel/RankInfo";
        // Four shows (rank card, reward page, rule page, season data), each page closed with
        // onClickBtn_Exit before the next opens.
        string output = Host.Run(Host.SeededProfile(100001), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/MainMenu onClickStartContent", "wait 2", "call UI Root/Camera/Panel/ModelChoose onClickRankInfo", "wait 2", "show " + Rank,
            "call " + Rank + " onClickSeasonReward", "wait 2", "show UI Root/Camera/Panel/SeasonReward", "call UI Root/Camera/Panel/SeasonReward onClickBtn_Exit", "wait 1",
            "call " + Rank + " onClickSeasonRule", "wait 2", "show UI Root/Camera/Panel/SeasonRule", "call UI Root/Camera/Panel/SeasonRule onClickBtn_Exit", "wait 1",
            "call " + Rank + " onClickSeasonData", "wait 2", "show UI Root/Camera/Panel/SeasonData");
        string[] shows = output.Split("> show ").Skip(1).ToArray();

        Assert.Matches("wins\\s+lbl_val {UILabel} text=\"9\"", shows[0]);       // GetMyMatchSeasonInfoResp, his record: 9 of 14 won
        // The win rate is the record's 9 wins of 14: 9 / 14 = 0.642857, shown to two places as
        // 64.29%.
        Assert.Contains("lbl_val {UILabel} text=\"64.29%\"", shows[0]);
        Assert.Contains("lbl_level {UILabel} text=\"等级:1\"", shows[0]);                   // exp 320: bronze 1, up to 500
        Assert.Contains("lbl_score {UILabel} text=\"320/500\"", shows[0]);
        Assert.Matches("rank2\\s+icon {UISprite} sprite=tbl_rank_info_img_bronze", shows[0]);
        Assert.Matches("bg {UISprite} sprite=rank_bg_self\\s+atlas {UIAtlas}\\s+Container {UIWidget}\\s+rank_icon {UISprite} sprite=tbl_rank_info_img_bronze\\s+atlas {UIAtlas}\\s+lbl_rankName {UILabel} text=\"青铜1\"", shows[1]);
        Assert.Contains("lbl_rankName {UILabel} text=\"黄金1\"", shows[1]);
        Assert.Contains("Label {UILabel} text=\"x300\"", shows[1]);
        Assert.Contains("rule0 {UILabel} text=\"每个自然月为一个赛季，月末赛季结束\"", shows[2]);
        Assert.Matches("rank\\s+lbl_val {UILabel} text=\"青铜\"\\s+level\\s+lbl_val {UILabel} text=\"1\"", shows[3]);
        Assert.Contains("lbl_val {UILabel} text=\"320\"", shows[3]);                     // his score: exp 320

        // another player's season page: his own record, 12 of 20 won
        string other = Host.Run(Host.SeededProfile(100091), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/MainMenu onClickStartContent", "wait 2", "call UI Root/Camera/Panel/ModelChoose onClickRankInfo", "wait 2", "show " + Rank);
        // Only the text after the last show is searched, so labels dumped during login cannot
        // satisfy the check.
        Assert.Matches("wins\\s+lbl_val {UILabel} text=\"12\"", other.Substring(other.LastIndexOf("> show")));
        // 12 wins of 20 give 60.00%.
        Assert.Contains("lbl_val {UILabel} text=\"60.00%\"", other.Substring(other.LastIndexOf("> show")));
    }

    [Fact]
    public void TheRankOfAScoreIsTheFirstRankWhoseScoreIsAboveItAndTheLastOneBeyondThem()
    {
        // GetRankName reads the season levels table through SheepJsonDate, so the table is
        // registered from the build output's Resources folder before any call.
        SheepJsonDate.addDate("tbl_season_level_rewards", System.IO.File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "tbl_season_level_rewards.json")));

        Assert.Equal("青铜1", SkyTools.GetRankName(0));
        Assert.Equal("青铜1", SkyTools.GetRankName(499));
        // 499 and 500 sit on either side of the bronze 1 to silver 1 boundary.
        Assert.Equal("白银1", SkyTools.GetRankName(500));
        Assert.Equal("黄金1", SkyTools.GetRankName(1200));
        // A score past every entry in the table still gives the last rank, gold 1.
        Assert.Equal("黄金1", SkyTools.GetRankName(99999));
    }

    [Fact]
    public void TheNewSeasonAndRankLevelChangePushesShowTheirPopupsOnce()
    {
        string profile = Host.SeededProfile(100063);   // the stand-in holds a new season (last season 1200) and a rank change 480 -> 520 for him
        string output = Host.Run(profile, "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 6",
            "show UI Root/Camera/Panel/SeasonChange", "show UI Root/Camera/Panel/RankLevelChange");
        // Read after the run, to check what the shown popups left in PlayerPrefs.
        string prefs = File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"));

        Assert.Matches("lbl_level {UILabel} text=\"黄金1\"\\s+lbl_tip {UILabel} text=\"上赛季获得\"", output);
        Assert.Matches("gold\\s+lbl_num {UILabel} text=\"x300\"\\s+grass\\s+lbl_num {UILabel} text=\"x10\"", output);
        Assert.Contains("curLevel {UILabel} text=\"白银1\"", output);
        Assert.Contains("line {UISprite} sprite=line_rankup", output);
        // A leading 0 marks the season change as shown; the empty rank change value shows it was
        // consumed.
        Assert.Contains("\"100063#SEASON_CHANGE\":\"0{", prefs);   // shown: not shown again
        Assert.Contains("\"100063#RANKLEVEL_CHANGE\":\"\"", prefs);
    }

    [Fact]
    public void PopupsOfPushesThatCameWhileTheGameWasClosedShowAfterTheNextLogin()
    {
        // as a run that got the pushes and closed before showing them leaves its PlayerPrefs
        string profile = Host.NewProfile();
        // The prefs are written before the first run, as a closed game would leave them: the user
        // id and token, and both changes still flagged with a leading 1.
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"100064\",\"Tokenguest\":\"seedtoken100064\",\"100064#FirstGuide1\":1,"
            + "\"100064#SEASON_CHANGE\":\"1{\\\"lastMatchFightScore\\\":600}\",\"100064#RANKLEVEL_CHANGE\":\"1600,520\"}");
        string output = Host.Run(profile, "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 6",
            "show UI Root/Camera/Panel/SeasonChange", "show UI Root/Camera/Panel/RankLevelChange");

        // The stored last-season score of 600 falls between 500 and 1200, so the popup names
        // silver 1.
        Assert.Matches("lbl_level {UILabel} text=\"白银1\"\\s+lbl_tip {UILabel} text=\"上赛季获得\"", output);
        Assert.Contains("curLevel {UILabel} text=\"白银1\"", output);
        // The stored pair 1600,520 is a fall, hence the down line; 520 also gives the current
        // level silver 1.
        Assert.Contains("line {UISprite} sprite=line_rankdown", output);
        // After the popup the leading flag has turned from 1 to 0.
        Assert.Contains("\"100064#SEASON_CHANGE\":\"0{", File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json")));
    }

    [Fact]
    public void AChallengeMatchWonIsCountedTheFinishedRunsRewardsAreTakenThenSigningUpTakesTheFeeAndJoiningGoesToMatching()
    {
        // its own server stand-in: the opponent gives up (a win), and 100067's run is one win from its end (11 wins)
        using var server = Host.NewServer();
        // The opponent gives up two seconds into the match, so the joined game ends in a win
        // without player input.
        server.Seed.Battle.opponentGivesUpSeconds = 2;
        var run = server.Seed.Challenge(server.Seed.Players.Single(p => p.userId == 100067)).userChallengeInfo;
        (run.winCount, run.failCount, run.completed) = (11, 0, false);
        const string Challenge = "UI Root/Camera/Panel/Challenge/content/";
        // The 26-second wait covers matching and the shortened match, so the overview is up before
        // its show.
        string output = Host.Run(server, Host.SeededProfile(100067), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/MainMenu onClickChallenge", "wait 2", "click " + Challenge + "join/btn_join", "wait 26", "show gameManager/overView",
            "call gameManager/overView onClickExit", "wait 3", "show " + Challenge + "take",
            "click " + Challenge + "take/btn_take", "wait 2", "show UI Root/Camera/Panel/getAwardsTip/grid", "show " + Challenge + "free/btn_join",
            "click " + Challenge + "free/btn_join", "wait 2", "show " + Challenge + "join/btn_join", "show UI Root/Camera/Panel/Title/Content/fortune/gold",
            "click " + Challenge + "join/btn_join", "wait 2", "show UI Root/Camera/Panel");
        // Seven shows, shows[0] to shows[6], from the victory panel to the whole panel after
        // joining.
        string[] shows = output.Split("> show ").Skip(1).ToArray();

        Assert.Matches("victory \\{GameOver_VictoryPanel\\}", shows[0]);                              // the challenge match won
        Assert.Matches("Label \\(2\\) {UILabel} text=\"0\"\\s+Label \\(1\\)\\s+Label \\(2\\) {UILabel} text=\"12\"", shows[1]);   // counted: 12 wins, the run finished
        Assert.Contains("num {UILabel} text=\"+1300\"", shows[1]);                                  // the rewards of 12 wins
        Assert.Matches("sprite=icon_gold[^>]*num {UILabel} text=\"x1300\"[^>]*name {UILabel} text=\"挑战赛宝箱\"", shows[2]);
        Assert.Contains("Label (4) {UILabel} text=\"金币500\"", shows[3]);                         // free again: the fee
        Assert.Contains("Label (5) {UILabel} text=\"开始挑战\"", shows[4]);                         // signed up, no game yet
        Assert.Contains("lbl_num {UILabel} text=\"3900\"", shows[5]);                              // 3000 + 100 won + 1300 - 500
        Assert.Contains("Match {MatchView", shows[6]);
    }

    [Fact]
    public void UserInfoTabsListTheLastMatchesAndTheSavedVideosWithTeamsScoresAndResults()
    {
        const string UserInfo = "UI Root/Camera/Panel/UserInfo/content/";
        string output = Host.Run(Host.SeededProfile(100065), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/Title onClickHeadBtn", "wait 1",
            "click " + UserInfo + "tabs/report", "wait 3", "show " + UserInfo + "report",
            "click " + UserInfo + "tabs/video", "wait 3", "show " + UserInfo + "video");
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        // Each show is split at "item(Clone)" and its header is dropped, so every element holds
        // one listed item in list order.
        string[] reports = shows[0].Split("item(Clone)").Skip(1).ToArray();
        string[] videos = shows[1].Split("item(Clone)").Skip(1).ToArray();

        Assert.Equal(2, reports.Length);                                             // his two rounds, not the others' one
        // reports[0] is the first item listed, the won round.
        Assert.Contains("battleEndState {UISprite} sprite=battleReport_victory", reports[0]);
        Assert.Contains("gamemode {UILabel} text=\"经典模式\"", reports[0]);
        Assert.Contains("rank {UILabel} text=\"+20\"", reports[0]);
        Assert.Contains("score {UILabel} text=\"300:120\"", reports[0]);             // he was team1
        Assert.DoesNotContain("isko", reports[0]);                                    // no KO: no KO mark
        Assert.DoesNotContain("isbko", reports[0]);
        Assert.Matches("my\\s+icon {UISprite} sprite=head_6901\\s+atlas {UIAtlas}\\s+name {UILabel} text=\"战报羊\"", reports[0]);
        // 100002, whom another test may have renamed on the shared server
        Assert.Matches("enemy\\s+icon {UISprite} sprite=head_6902\\s+atlas {UIAtlas}\\s+name {UILabel} text=\"" + Host.Server.Seed.Players.First(p => p.userId == 100002).nickName + "\"", reports[0]);
        Assert.Contains("battleEndState {UISprite} sprite=battleReport_lose", reports[1]);
        Assert.Contains("score {UILabel} text=\"80:300\"", reports[1]);              // team2 this time, knocked out
        // The eight spaces and the newline pin a whole dump line at that depth, so the check finds
        // the mark itself and not a longer name that contains it.
        Assert.Contains("        isbko\n", reports[1]);
        Assert.DoesNotContain("        isko\n", reports[1]);
        Assert.Contains("        watch {UIButton}\n", reports[1]);                       // its video is saved
        // Of the two rounds only the lost one has a saved video, so the video tab lists a single
        // item.
        Assert.Single(videos);
        Assert.Contains("gamemode {UILabel} text=\"吃货模式\"", videos[0]);
    }
}
