using System.IO;
using System.Linq;
using Xunit;

// Issue 9 (season and rank, grass warehouse, challenge mode, battle reports), run as a player runs them: the host with typed commands.
public class SeasonTests
{
    const string Login = "UI Root/Camera/Panel/Login";
    const string GrassUp = "UI Root/Camera/Panel/GrassUp";

    static string LoggedIn(string userId)
    {
        string profile = Host.NewProfile();
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"" + userId + "\",\"Tokenguest\":\"seedtoken" + userId + "\"}");
        return profile;
    }

    [Fact]
    public void GrassWarehouseShowsItsLevelUpgradesForGoldWithATimerAndAQuickUpgradeForDiamondsFinishesIt()
    {
        string output = Host.Run(LoggedIn("100061"), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "show UI Root/Camera/Panel/MainMenu/content/Grid/menu_home",
            "call UI Root/Camera/Panel/MainMenu OnClickGrassUp", "wait 2", "show " + GrassUp,
            "call " + GrassUp + " OnClickGrassUpBtn", "wait 2", "show " + GrassUp,
            "call " + GrassUp + " OnClickGrassUpSpeed", "wait 2", "show " + GrassUp, "show UI Root/Camera/Panel/Title/Content");
        string[] shows = output.Split("> show ").Skip(1).ToArray();

        Assert.Contains("  redpoint", shows[0]);                                  // the main menu: the warehouse can go up
        Assert.Matches("btnUp\\s+fee {UILabel} text=\"1000\"", shows[1]);        // level 1: the next level costs 1000 gold
        Assert.Contains("blood {UILabel} text=\"100\"", shows[1]);
        Assert.Matches("time {UILabel} text=\"(19|20):\\d\\d\"", shows[2]);    // upgrading: 20 minutes to go
        Assert.Contains("fee {UILabel} text=\"4\"", shows[2]);                   // the quick upgrade: a diamond per 5 minutes started
        Assert.Contains("blood {UILabel} text=\"200\"", shows[3]);               // level 2 after the done push (243)
        Assert.Matches("btnUp\\s+fee {UILabel} text=\"2000\"", shows[3]);
        Assert.Matches("diamond\\s+lbl_num {UILabel} text=\"26\"", shows[4]);
        Assert.Matches("gold\\s+lbl_num {UILabel} text=\"2000\"", shows[4]);
    }

    [Fact]
    public void ChallengeCardShowsTheRulesTheFewestAndMostRewardsAndTheSignInFee()
    {
        string output = Host.Run(LoggedIn("100062"), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/MainMenu onClickChallenge", "wait 2", "show UI Root/Camera/Panel/Challenge/content/free");

        Assert.Contains("rule2 {UILabel} text=\"失败3场或胜利12场后结束，可领取奖励\"", output);
        Assert.Matches("min_award\\s+Grid {PropGrid, UIGrid}\\s+prop\\s+prop\\(Clone\\).* sprite=icon_gold\\s+num {UILabel} text=\"\\+100\"", output);
        Assert.Matches("max_award\\s+Grid {PropGrid, UIGrid}\\s+prop\\s+prop\\(Clone\\).* sprite=icon_gold\\s+num {UILabel} text=\"\\+1300\"", output);
        Assert.Contains("Label (4) {UILabel} text=\"金币500\"", output);   // the fee: 500 gold
    }
}
