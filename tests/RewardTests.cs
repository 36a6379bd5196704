using System.IO;
using System.Linq;
using com.melretra.yangyang.protobuf;
using Xunit;

// The hall's reward jobs (issue 6), run as a player runs them: the start command's host with typed commands.
// Each logs in as its own seeded player (100051 weekly sign-in, 100052 chests).
public class RewardTests
{
    const string Login = "call UI Root/Camera/Panel/Login onClickLoginLocalBtn";
    const string Weekly = "UI Root/Camera/Panel/WeeklySigned";

    static string Profile(long userId)
    {
        string profile = Host.NewProfile();
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"" + userId + "\",\"Tokenguest\":\"seedtoken" + userId + "\"}");
        return profile;
    }

    static PlayerInfo Player(long userId) { return Host.Server.Seed.Players.Single(p => p.userId == userId); }

    [Fact]
    public void WeeklySignInShowsTheOpenDayTakesItOnceAndMarksItTaken()
    {
        string output = Host.Run(Profile(100051), "wait 8", Login, "wait 4", "call UI Root/Camera/Panel/Title onClickWeekly", "wait 2",
            "show " + Weekly + "/content/day1",
            "call " + Weekly + "/content/day1 OnClickBtn", "wait 2", "call " + Weekly + "/content/day1 OnClickBtn", "wait 2",
            "show " + Weekly + "/content/day1", "show UI Root/Camera/Panel/getAwardsTip");

        // day 1 is open (its particle box), its reward from the server's week
        Assert.Contains("particleBox", output);
        Assert.Contains("lbl_desc {UILabel} text=\"金币x100\"", output);
        // taken: the reward shown, the day marked, the gold added once (a taken day can't be taken again)
        Assert.Contains("num {UILabel} text=\"x100\"", output);
        Assert.Matches("day1 \\{WeeklySignedItem\\}\\s+lbl_desc \\{UILabel\\} text=\"金币x100\"\\s+isGet", output);
        Assert.Equal(1100, Player(100051).gold);
    }
}
