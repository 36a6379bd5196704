using System.IO;
using System.Linq;
using System.Text.Json;
using GameServerStandIn;
using Xunit;

// The hall's notices and account jobs, run as a player runs them: the start command's host with typed commands.
public class HallAccountTests
{
    const string Login = "UI Root/Camera/Panel/Login";
    const string Notice = "UI Root/Camera/Panel/noticeTip";
    const string Setting = "UI Root/Camera/Panel/Setting";

    // A seeded player who has fights (a new one is sent into the tutorial battle).
    static string SeededGuest()
    {
        // The profile's PlayerPrefs carry guest id 100001 and its seed token, so the login button
        // signs in as that player and not as a new guest.
        string profile = Host.SeededProfile(100001);
        return profile;
    }

    /// <summary>
    /// Each entry of announcementList has a content text and an extInfo that is itself a JSON
    /// string holding noticeType.
    /// </summary>
    static JsonElement Announcements(string dataDir)
    {
        return JsonDocument.Parse(File.ReadAllText(Path.Combine(dataDir, "announcements.json"))).RootElement.GetProperty("announcementList");
    }

    [Fact]
    public void TheServedNoticesShowByType_NormalAtLoginActivityInTheHallClosedByItsExit()
    {
        var list = Announcements(Host.Server.DataDir);
        // The match is on the raw extInfo text, so it needs "noticeType":0 written with no space;
        // the first such entry is the one expected at login.
        string normal = list.EnumerateArray().First(a => a.GetProperty("extInfo").GetString().Contains("\"noticeType\":0")).GetProperty("content").GetString();
        string output = Host.Run(SeededGuest(), "wait 8", "show " + Notice, "click " + Notice + "/btn", "wait 1",
            "call " + Login + " onClickLoginLocalBtn", "wait 4", "show " + Notice, "click " + Notice + "/btn_exit", "wait 1", "show " + Notice);

        // Everything printed before the first "> click" echo, that is the notice shown before the
        // player logged in.
        string atLogin = output.Substring(0, output.IndexOf("> click"));
        Assert.Contains("text {UILabel} text=\"" + normal + "\"", atLogin);
        Assert.Contains("noticeLbl {UILabel} text=\"公告\"", atLogin);
        // From the last "> call" echo (the login) on: the notice the hall opens.
        string inHall = output.Substring(output.LastIndexOf("> call"));
        Assert.Contains("noticeLbl {UILabel} text=\"活动\"", inHall);
        Assert.Contains("pic {UIButton, UISprite} sprite=notice_season", inHall);
        // its exit button closes it
        Assert.DoesNotContain("noticeTip {NoticeView", output.Substring(output.LastIndexOf("> show")));
    }

    [Fact]
    public void AKillGameNoticeShowsAndItsButtonQuitsTheGame()
    {
        // A copy of the stand-in's data whose announcements hold one kill-game notice.
        string data = Directory.CreateTempSubdirectory("sheep-data").FullName;
        foreach (var f in Directory.GetFiles(Host.Server.DataDir, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(data, Path.GetRelativePath(Host.Server.DataDir, f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        // extInfo is escaped twice because it is a JSON string inside the JSON file; its
        // noticeType 2 is the kill-game type.
        File.WriteAllText(Path.Combine(data, "announcements.json"),
            "{\"result\":\"0\",\"msg\":\"success\",\"announcementList\":[{\"content\":\"服务器维护中，请稍后再来\",\"extInfo\":\"{\\\"picName\\\":\\\"\\\",\\\"picUrl\\\":\\\"\\\",\\\"noticeType\\\":2}\"}]}");
        using var server = GameServer.Start(data, keepAliveSeconds: 0);

        // A new profile has no saved login, and the final bare "show" prints the whole scene after
        // the button.
        string output = Host.Run(server, Host.NewProfile(), "wait 5", "show " + Notice, "click " + Notice + "/btn", "wait 1", "show");

        Assert.Contains("text {UILabel} text=\"服务器维护中，请稍后再来\"", output);
        Assert.DoesNotContain("scene 'login'", output); // the start waits on the notices: it does not go on to the login
        Assert.Contains("[host] Application.Quit requested: stopping", output);
    }

    [Fact]
    public void BindOnThisPlatformWaitsForTheSdkAndSwitchAccountGoesBackToLoginWhereANewLoginWorks()
    {
        string output = Host.Run(SeededGuest(), "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/MainMenu onClickSetting", "wait 1",
            "call " + Setting + " onClickBtn_bind", "wait 1", "show " + Setting,
            "call " + Setting + " onClickBtn_changeAccount", "wait 8", "show " + Login,
            "call " + Login + " onClickLoginLocalBtn", "wait 4", "show UI Root/Camera/Panel/Title");

        // winEdit (StandaloneInterface's sky config) binds through the channel SDK ("doSdkLogin"), which is not here:
        // the guest stays a guest.
        Assert.Contains("btn_bindWechat {UIButton, UISprite}", output);
        // 1 is the value the unbound guest keeps; a bind that succeeds sets 2, as the WeChat test
        // checks.
        Assert.Equal(1, Host.Server.Seed.Players.Single(p => p.userId == 100001).isBindThirdId);

        // Everything from the switch-account call on, so the login scene and the new login are
        // found after it and not in the first login.
        string afterSwitch = output.Substring(output.IndexOf("> call " + Setting + " onClickBtn_changeAccount"));
        Assert.Contains("[host] scene 'login': building its roots", afterSwitch);
        Assert.Contains("Login {LoginCtrl", afterSwitch);
        // Cut again at the next login call: the start scene and the player's name 咩咩 on the title
        // bar.
        string newLogin = afterSwitch.Substring(afterSwitch.IndexOf("> call " + Login));
        Assert.Contains("[host] scene 'start': building its roots", newLogin);
        Assert.Contains("userName {UILabel} text=\"咩咩\"", newLogin);
    }

    [Fact]
    public void AGuestBindsTheEditorsTestWeChatIdASecondGuestIsRefusedAndTheThirdPartyLoginFindsTheBoundPlayer()
    {
        // its own server stand-in: the bind stays in this world
        using var server = GameServer.Start(Host.Server.DataDir, keepAliveSeconds: 0);
        const string Fly = "UI Root/Camera/Panel/FlyLblNew(Clone)";
        // The same command list serves both guests: log in, open the settings, press the WeChat
        // bind, show the fly label with its result.
        string[] bind = { "wait 8", "call " + Login + " onClickLoginLocalBtn", "wait 4",
            "call UI Root/Camera/Panel/MainMenu onClickSetting", "wait 1", "call " + Setting + " onClickBtn_bindWechat", "wait 1", "show " + Fly };

        string first = SeededGuest();
        string output = Host.Run(server, first, bind);
        Assert.Contains("content1 {UILabel, TweenScale} text=\"绑定成功\"", output);
        Assert.Equal(2, server.Seed.Players.Single(p => p.userId == 100001).isBindThirdId);
        var prefs = JsonDocument.Parse(File.ReadAllText(Path.Combine(first, "PlayerPrefs.json"))).RootElement;
        Assert.Equal("", prefs.GetProperty("UserIDguest").GetString()); // no guest any more: the third-party login keeps the player
        Assert.Equal("100001", prefs.GetProperty("UserIDThird").GetString());

        string second = Host.SeededProfile(100032);
        output = Host.Run(server, second, bind.Concat(new[] { "call " + Setting + " onClickBtn_changeAccount", "wait 8",
            "call " + Login + " onClickLoginThirdBtn", "wait 4", "show UI Root/Camera/Panel/Title" }).ToArray());
        Assert.Contains("content1 {UILabel, TweenScale} text=\"绑定失败", output);
        Assert.Equal(1, server.Seed.Players.Single(p => p.userId == 100032).isBindThirdId);
        // Only the output after the third-party login is searched, so the name found comes from
        // that login.
        Assert.Contains("userName {UILabel} text=\"咩咩\"", output.Substring(output.IndexOf("onClickLoginThirdBtn")));
    }
}
