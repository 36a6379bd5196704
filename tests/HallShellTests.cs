using System.IO;
using System.Linq;
using Xunit;

// The hall's shell, run as a player runs it: a seeded player (who has fights, so MainMenuView keeps him in the hall)
// logs in through the start command's host, then types at the title bar, the main menu, the info card and the
// change-name view.
public class HallShellTests
{
    const string Panel = "UI Root/Camera/Panel";
    const string Title = Panel + "/Title";
    const string Input = Panel + "/ChangeName/content/input";

    /// <summary>
    /// Unlike Host.SeededProfile, the token comes from the seed's player record and not from the
    /// seedtoken pattern.
    /// </summary>
    static string Run(long userId, params string[] commands)
    {
        string profile = Host.NewProfile();
        var player = Host.Server.Seed.Players.Single(p => p.userId == userId);
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"),
            "{\"UserIDguest\":\"" + userId + "\",\"Tokenguest\":\"" + player.token + "\"}");
        return Host.Run(profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4" }.Concat(commands).ToArray());
    }

    static string Name(long userId) { return Host.Server.Seed.Players.Single(p => p.userId == userId).nickName; }

    [Fact]
    public void AfterLoginTheTitleShowsGoldGrassAndHeadAndEachMenuButtonOpensItsView()
    {
        // Each tuple holds the view that has the button, its handler, and the text expected in the
        // tree: the child's name, then "{" and its first component.
        var buttons = new[]
        {
            ("MainMenu", "onClickChallenge", "Challenge {ChallengeView"), ("MainMenu", "OnClickGrassUp", "GrassUp {GrassUpView"),
            ("MainMenu", "onClickStartContent", "ModelChoose {ModelChooseView"), ("MainMenu", "onClickEmail", "Email {EmailView"),
            ("MainMenu", "onClickSocial", "Social {SocialView"), ("MainMenu", "onClickHead", "ShopHeadIconView {ShopHeadIconView"),
            ("MainMenu", "onClickShop", "ShopFashion {ShopFashionView"), ("MainMenu", "onClickSetting", "Setting {SettingHandler"),
            ("MainMenu", "onClickChest", "Chest {ChestView"), ("MainMenu", "onClickPhrase", "Phrase {PhraseView"),
            ("MainMenu", "onClickPropBuy", "PropBuy {PropBuyHandler"), ("Title", "onClickMission", "Mission {MissionView"),
            ("Title", "onClickShare", "Share {ShareHandler"), ("Title", "onClickWeekly", "WeeklySigned {WeeklySignedView"),
            ("Title", "onClickRenew", "Renew {RenewHandler"),
        };
        // The child to show is the first word of the expected text; for example "Challenge
        // {ChallengeView" shows UI Root/Camera/Panel/Challenge.
        string output = Run(100001, new[] { "show " + Title + "/Content" }
            .Concat(buttons.SelectMany(b => new[] { "call " + Panel + "/" + b.Item1 + " " + b.Item2, "wait 0.3", "show " + Panel + "/" + b.Item3.Split(' ')[0] }))
            .ToArray());

        Assert.Matches("diamond\\s+lbl_num {UILabel} text=\"88\"", output);
        Assert.Matches("gold\\s+lbl_num {UILabel} text=\"5200\"", output);
        Assert.Contains("head {UIButton, TweenPosition, UISprite} sprite=head_6901", output);
        // Each expected text only has to appear somewhere in the output, not right after its own
        // button.
        Assert.All(buttons, b => Assert.Contains(b.Item3, output));
    }

    [Fact]
    public void TheHeadButtonOpensTheInfoCardWithTheSeededPlayersNameIdLevelAndRecord()
    {
        string output = Run(100001, "call " + Title + " onClickHeadBtn", "wait 1", "show " + Panel + "/UserInfo");

        Assert.Matches("nick\\s+lbl_name {UILabel} text=\"" + Name(100001) + "\"", output);
        Assert.Matches("lbl_id\\s+value {UILabel} text=\"100001\"", output);
        Assert.Contains("lbl_level {UILabel} text=\"青铜1\"", output);
        Assert.Matches("wins\\s+value {UILabel} text=\"9\"", output);
        // 9 wins give 64.29% only with 14 fights: 9/14 = 0.642857…, rounded to two decimals.
        Assert.Matches("winrate\\s+value {UILabel} text=\"64.29%\"", output);
    }

    [Fact]
    public void ANewNameIsSentAndAfterTheReplyShownInTheTitleAndTheInfoCard()
    {
        string output = Run(100002, "call " + Title + " onClickHeadBtn", "wait 1", "call " + Panel + "/UserInfo onClickChangeNickname", "wait 1",
            "type " + Input + " 小绵羊", "call " + Panel + "/ChangeName onClickChange", "wait 1.5", "show " + Panel);

        Assert.Equal("小绵羊", Name(100002));
        Assert.Contains("text=\"改名成功\"", output);
        Assert.Contains("userName {UILabel} text=\"小绵羊\"", output);
        Assert.Matches("nick\\s+lbl_name {UILabel} text=\"小绵羊\"", output);
        Assert.DoesNotContain("ChangeName {ChangeNameViewHandler", output.Substring(output.LastIndexOf("> show")));
    }

    [Fact]
    public void AnEmptyATakenOrARuleBreakingNameShowsItsMessageAndKeepsTheOldName()
    {
        string old = Name(100001), taken = Name(100002);
        // One string with embedded newlines; Host.Run joins commands with "\n", so each try
        // becomes six commands: type, change, wait, show the popup, confirm it, wait. The empty
        // name leaves "type <input> " with nothing after the space.
        string Try(string name) { return "type " + Input + " " + name + "\ncall " + Panel + "/ChangeName onClickChange\nwait 1\nshow " + Panel + "/PopupTip\ncall " + Panel + "/PopupTip onClickConfirmBtn\nwait 0.5"; }
        string output = Run(100001, "call " + Title + " onClickHeadBtn", "wait 1", "call " + Panel + "/UserInfo onClickChangeNickname", "wait 1",
            Try(""), Try(taken), Try("羊羊！"), "show " + Panel);

        Assert.Contains("你还没输入你想要的名字呢", output);
        Assert.Contains("lbl_content {UILabel} text=\"名字重复\"", output);
        Assert.Contains("lbl_content {UILabel} text=\"名字不符合规范\"", output);
        // None of the three tries changed the name kept by the server.
        Assert.Equal(old, Name(100001));
        string last = output.Substring(output.LastIndexOf("> show"));
        Assert.Contains("userName {UILabel} text=\"" + old + "\"", last);
        Assert.Matches("nick\\s+lbl_name {UILabel} text=\"" + old + "\"", last);
    }

    [Fact]
    public void TheViewTypeFlagsDecideWhatTheTitleShows()
    {
        // Each run waits a second, then asks four parts of the title for tweenFactor, and the host
        // echoes each result as "get_tweenFactor -> value".
        string[] Factors() { return new[] { "Content", "Content/fortune", "Content/headpanel/head", "Content/backbtn" }.Select(p => "call " + Title + "/" + p + " get_tweenFactor").Prepend("wait 1").ToArray(); }
        string output = Run(100001, Factors()
            .Concat(new[] { "call " + Title + " onClickHeadBtn", "wait 0.5", "call " + Panel + "/UserInfo onClickChangeNickname" }).Concat(Factors())
            .Concat(new[] { "call " + Panel + "/ChangeName onClickBtn_Exit", "wait 0.5", "call " + Panel + "/MainMenu OnClickGrassUp" }).Concat(Factors())
            .ToArray());

        // The last word of each echo line, in call order: four for the main menu, four with
        // ChangeName open, four with GrassUp open.
        var factors = output.Split('\n').Where(l => l.Contains("get_tweenFactor ->")).Select(l => l.Trim().Split(' ').Last()).ToArray();
        Assert.Equal(new[] { "1", "1", "1", "0" }, factors.Take(4));        // MainMenu, fortune_head: fortune and head, no back button
        Assert.Equal(new[] { "1", "0", "0", "0" }, factors.Skip(4).Take(4)); // ChangeName, levitate: the title without fortune or head
        Assert.Equal(new[] { "1", "1", "0", "1" }, factors.Skip(8).Take(4)); // GrassUp, fortune_back: fortune and the back button
    }
}
