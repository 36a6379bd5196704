/*
 * Three xUnit tests each start a fresh profile directory, drive the host with typed commands
 * through Host.Run, and check the printed output, the files written into the profile and the
 * server's seeded players. The guest test runs the host twice on one profile, so the second run
 * starts from the PlayerPrefs.json the first run left.
 */
using System.IO;
using System.Linq;
using System.Text.Json;
using Xunit;

// The three jobs of the start, run as a player runs them: the start command's host with typed commands.
public class StartTests
{
    const string Login = "UI Root/Camera/Panel/Login";

    // The main menu stands for the frames before a new player's tutorial loads: look at the title bar each frame.
    static readonly string[] WatchTitle = Enumerable.Repeat("show UI Root/Camera/Panel/Title/Content", 90).ToArray();

    /// <summary>
    /// Reads the file anew on each call, so it reflects whatever the latest Run wrote.
    /// </summary>
    static JsonElement Prefs(string profile) { return JsonDocument.Parse(File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"))).RootElement; }

    [Fact]
    public void StartFetchesTheConfigChecksTheVersionLoadsTheBundlesAndShowsTheLoginScreen()
    {
        string profile = Host.NewProfile();
        string output = Host.Run(profile, "wait 8", "show");

        Assert.Contains("version:1  bUpdateFalse", output);
        Assert.All(new[] { "Android", "alts", "ui" }, bundle => Assert.True(File.Exists(Path.Combine(profile, bundle))));
        Assert.Contains("Login {LoginCtrl", output);
        Assert.Contains("请到官方平台下载，不要使用非官方版本", output);
    }

    [Fact]
    public void GuestRegistersKeepsItsIdAndTokenAndThenLogsInAsTheSamePlayer()
    {
        string profile = Host.NewProfile();
        string registered = Host.Run(profile, new[] { "wait 8", "call " + Login + " onClickLoginLocalBtn" }.Concat(WatchTitle).ToArray());
        string userId = Prefs(profile).GetProperty("UserIDguest").GetString();
        // Single throws unless exactly one seeded player has the stored id, so registration must
        // have added it to the server.
        var player = Host.Server.Seed.Players.Single(p => p.userId.ToString() == userId);
        Assert.Equal(player.token, Prefs(profile).GetProperty("Tokenguest").GetString());
        Assert.Contains("userName {UILabel} text=\"" + player.nickName + "\"", registered);
        Assert.Matches("gold\\s+lbl_num {UILabel} text=\"1000\"", registered);

        // Same profile, so this login uses the stored id and token rather than registering.
        string loggedIn = Host.Run(profile, new[] { "wait 8", "call " + Login + " onClickLoginLocalBtn" }.Concat(WatchTitle).ToArray());
        Assert.Equal(userId, Prefs(profile).GetProperty("UserIDguest").GetString());
        Assert.Contains("userName {UILabel} text=\"" + player.nickName + "\"", loggedIn);
        // Still one player with that nickname proves the second run registered nobody new.
        Assert.Equal(1, Host.Server.Seed.Players.Count(p => p.nickName == player.nickName));
    }

    [Fact]
    public void ALoginTheServerRefusesShowsItsMessageInAPopup()
    {
        string profile = Host.NewProfile();
        // The prefs are pre-seeded with a token the test expects the server to reject.
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"100001\",\"Tokenguest\":\"not-this-token\"}");
        string output = Host.Run(profile, "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 2", "show UI Root/Camera/Panel");

        Assert.Contains("登录失败", output);
        // No userName label shows the title screen never loaded.
        Assert.DoesNotContain("userName {UILabel}", output);
    }
}
