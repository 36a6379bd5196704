using System.IO;
using System.Linq;
using System.Text.Json;
using com.melretra.yangyang.protobuf;
using Xunit;

// The hall's head-shop and settings jobs, run as a player runs them: the start command's host with typed commands.
// Each logs in as its own seeded player (100031, 100032), so that what it buys or changes touches no other test.
public class HallHeadTests
{
    /// <summary>
    /// Unlike the path constants in the other files, this is a whole login command.
    /// </summary>
    const string Login = "call UI Root/Camera/Panel/Login onClickLoginLocalBtn";
    const string Shop = "UI Root/Camera/Panel/ShopHeadIconView";
    const string Setting = "UI Root/Camera/Panel/Setting";
    const string Invite = Setting + "/content/socialSetting/inviteSwitch";

    /// <summary>
    /// The file is read anew on each call, so it shows what the host wrote in its last run.
    /// </summary>
    static JsonElement Prefs(string profile) { return JsonDocument.Parse(File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"))).RootElement; }

    static PlayerInfo Player(long userId) { return Host.Server.Seed.Players.Single(p => p.userId == userId); }

    [Fact]
    public void TheHeadShopListsTheConfigHeadsRefusesWhatThePlayerCannotPayBuysOneAndPutsItOn()
    {
        // The unaffordable head2 is tried first; head0 is then bought and put on in the same run.
        string output = Host.Run(Host.SeededProfile(100031), "wait 8", Login, "wait 4", "call UI Root/Camera/Panel/MainMenu onClickHead", "wait 2",
            "show " + Shop + "/wrap",
            "call " + Shop + "/wrap/row0/head2 onClickBtn", "wait 2", "show UI Root/Camera/Panel/PopupTip",
            "call " + Shop + "/wrap/row0/head0 onClickBtn", "wait 2", "show " + Shop + "/wrap/row0/head0");

        // the list: the tab-1 items of tbl_prop_mall, names and prices
        Assert.Contains("lbl_name {UILabel} text=\"白云羊\"", output);
        Assert.Contains("lbl_name {UILabel} text=\"黑羊\"", output);
        // The atlas line is optional, so the match holds whether or not the sprite's atlas is
        // listed between icon and price.
        Assert.Matches("icon_coin {UISprite} sprite=icon_grass\\s+(atlas {UIAtlas}\\s+)?lbl_price {UILabel} text=\"30\"", output);
        // 30 grass with 10: the server refuses (11015), the code's popup says so
        Assert.Contains("lbl_title {UILabel} text=\"嫩草不足\"", output);
        // 500 gold with 1200: bought, then put on
        Assert.Contains("text=\"已装扮\"", output);
        // 1200 gold less the 500 price.
        Assert.Equal(700, Player(100031).gold);
        // The refused head cost nothing, so the 10 is untouched.
        Assert.Equal(10, Player(100031).diamond);
        Assert.Equal(6902, Player(100031).headId);
        // The bought head must also be in the server's prop list with a count above zero.
        Assert.Contains(((GetAllUserPropInfosResp)Host.Server.Seed.Reply(typeof(GetAllUserPropInfosResp), 100031)).userProps, p => p.id == 6902 && p.num > 0);
    }

    [Fact]
    public void MusicAndSoundSwitchesOutliveARestartAndTheInvitePolicyIsKeptByTheServer()
    {
        // Both runs share this profile, so PlayerPrefs carry from the first to the second.
        string profile = Host.SeededProfile(100032);
        string first = Host.Run(profile, "wait 8", Login, "wait 4", "call UI Root/Camera/Panel/MainMenu onClickSetting", "wait 2",
            "call " + Setting + " onClickBtn_musicSwitch", "call " + Setting + " onClickBtn_soundSwitch",
            "call " + Invite + " onClickBtn_Switch", "click " + Invite + "/list/grid/item(Clone)/btn_bg", "wait 2");
        // Each switch is clicked once from its default, leaving -1.
        Assert.Equal(-1, Prefs(profile).GetProperty("SETTING_MUSIC_SWITCH").GetInt32());
        Assert.Equal(-1, Prefs(profile).GetProperty("SETTING_SOUND_SWITCH").GetInt32());
        Assert.Contains("设置成功", first);
        // The server keeps the chosen invite policy; a later run reads it back from there.
        Assert.Equal(3, ((GetMyGameSettingResp)Host.Server.Seed.Reply(typeof(GetMyGameSettingResp), 100032)).inviteSet);

        // restart: the policy comes back from the server, and the music switch turns on from the kept "off"
        string second = Host.Run(profile, "wait 8", Login, "wait 4", "call UI Root/Camera/Panel/MainMenu onClickSetting", "wait 2",
            "show " + Setting + "/content/socialSetting", "call " + Setting + " onClickBtn_musicSwitch");
        Assert.Contains("lbl_value {UILabel} text=\"仅和粉丝约战\"", second);
        Assert.Contains("lbl_value {UILabel} text=\"和所有人私聊\"", second);
        // One click turns the kept -1 into 1; sound, not touched again, stays -1.
        Assert.Equal(1, Prefs(profile).GetProperty("SETTING_MUSIC_SWITCH").GetInt32());
        Assert.Equal(-1, Prefs(profile).GetProperty("SETTING_SOUND_SWITCH").GetInt32());
    }
}
