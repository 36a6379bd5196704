using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Xunit;

// The shop jobs, run as a player runs them: seeded player 100001 logs in through the start command's host
// and types at the shops. A test that changes a player's bag has its own stand-in.
public class ShopTests
{
    const string Panel = "UI Root/Camera/Panel";
    const string Iap = Panel + "/Iap";
    const string IapItems = Iap + "/content/Container/buyIap/ScrollView/wrap";
    const string Fortune = Panel + "/Title/Content/fortune";
    const string HeadShop = Panel + "/ShopHeadIconView";
    const string PropBuy = Panel + "/PropBuy";
    const string Fashion = Panel + "/ShopFashion";
    const string Phrase = Panel + "/Phrase";

    /// <summary>
    /// The login always uses a fresh seeded profile of 100001; the test's commands run after it.
    /// </summary>
    static string Run(GameServer server, params string[] commands)
    {
        string profile = Host.SeededProfile(100001);
        return Host.Run(server, profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4" }.Concat(commands).ToArray());
    }

    static PlayerInfo Player(GameServer server) { return server.Seed.Players.Single(p => p.userId == 100001); }

    /// <summary>Sends a push to the player after some seconds (while the host waits).</summary>
    static Task PushLater(GameServer server, int seconds, Action push)
    {
        // The push runs on another thread while Host.Run blocks, so its delay has to land inside
        // one of the run's waits.
        return Task.Run(async () => { await Task.Delay(TimeSpan.FromSeconds(seconds)); push(); });
    }

    /// <summary>
    /// Returns the text between the first and second echo of the command. It throws if the command
    /// never echoes.
    /// </summary>
    static string After(string output, string command) { return output.Split("> " + command + "\n")[1]; }

    [Fact]
    public async Task TheIapShopListsGrassAndGoldAGrassPackOnlyMakesAnOrderAndAPaymentResultGrantsGrass()
    {
        using var server = Host.NewServer();
        // only the test's own call hands the game a payment result: 60 grass paid for
        var paid = PushLater(server, 24, () =>
        {
            // The grant goes first, so the player info pushed next already carries the new grass.
            server.Seed.Grant(Player(server), new System.Collections.Generic.List<Prop> { new Prop { id = 1002, num = 60 } });
            server.Push(new NotifyProtocol { protocolId = 210, result = 200, playerInfoChangeBDC = new PlayerInfoChangeBDC { player = Player(server) } }, 100001);
            var bdc = new PayResultBDC();
            bdc.props.Add(new Prop { id = 1002, num = 60 });
            server.Push(new NotifyProtocol { protocolId = 405, result = 200, payResultBDC = bdc }, 100001);
        });
        string output = Run(server, "call " + Panel + "/Title onClickDimonBtn", "wait 2", "show " + IapItems,
            "call " + IapItems + "/item0 onClickBtn", "wait 2", "show " + Panel + "/PopupTip", "show " + Fortune,
            "wait 10", "show " + Panel + "/PopupTip", "show " + Fortune,
            "call " + Iap + " onClickTab_Gold", "wait 1", "show " + IapItems,
            "call " + IapItems + "/item0 onClickBtn", "wait 2", "show " + Fortune);
        // Awaited before the asserts, so the push has finished and an exception from it is
        // rethrown here.
        await paid;

        // the grass tab: the packs and their money prices
        Assert.Matches("lbl_desc \\{UILabel\\} text=\"60棵嫩草\"\\s+lbl_price \\{UILabel\\} text=\"6.00\"\\s+icon_price \\{UISprite\\} sprite=RMB", output);
        // choosing one makes an order on the server, handed to the platform: nothing is paid, nothing granted
        var order = Assert.Single(server.Seed.Orders);
        // The fee is in hundredths: 600 is the 6.00 price shown.
        Assert.Equal(600, order.fee);
        Assert.Equal("grass60", order.skyPayPoint);
        // Splitting at "wait 10" separates what was shown before the payment push from what was
        // shown after it.
        var unpaid = output.Split("> wait 10\n")[0];
        Assert.DoesNotContain("PopupTip {PopupTip", After(unpaid, "call " + IapItems + "/item0 onClickBtn"));
        Assert.Matches("diamond\\s+lbl_num \\{UILabel\\} text=\"88\"", unpaid);
        // the payment result (the test's push): the popup names the grass, the title shows it
        var afterPay = output.Split("> wait 10\n")[1];
        Assert.Contains("lbl_content {UILabel} text=\"获得嫩草60棵\"", afterPay);
        // 88 + 60 paid = 148.
        Assert.Matches("diamond\\s+lbl_num \\{UILabel\\} text=\"148\"", afterPay);
        // the gold tab: gold for grass, bought on the spot
        Assert.Matches("lbl_desc \\{UILabel\\} text=\"1000金币\"\\s+lbl_price \\{UILabel\\} text=\"10\"\\s+icon_price \\{UISprite\\} sprite=icon_grass", output);
        // 148 - 10 grass = 138; 5200 + 1000 gold = 6200.
        Assert.Matches("diamond\\s+lbl_num \\{UILabel\\} text=\"138\"\\s+gold\\s+lbl_num \\{UILabel\\} text=\"6200\"", output);
        Assert.Equal(138, Player(server).diamond);
        Assert.Equal(6200, Player(server).gold);
    }

    [Fact]
    public async Task TheBagHoldsTheServersPropsAndFollowsThePropChangePushes()
    {
        using var server = Host.NewServer();
        // 22 s falls inside "wait 10": 8+4+2 = 14, so it spans 14 to 24.
        var pushes = PushLater(server, 22, () =>
        {
            // a change elsewhere (bdcType 1): the server's bag gains 6902, the game asks for the bag again
            server.Seed.Grant(Player(server), new System.Collections.Generic.List<Prop> { new Prop { id = 6902, num = 1 } });
            var bdc = new ChangeUserPropBDC { bdcType = 1 };
            server.Push(new NotifyProtocol { protocolId = 413, result = 200, changeUserPropBDC = bdc }, 100001);
        });
        string output = Run(server, "call " + Panel + "/MainMenu onClickHead", "wait 2", "show " + HeadShop + "/wrap/row0",
            "wait 10", "show " + HeadShop + "/wrap/row0");
        await pushes;
        var before = output.Split("> wait 10\n")[0];
        var after = output.Split("> wait 10\n")[1];
        // 6902 (head0): not in the bag, then in it (to put on, for good)
        Assert.Contains("btn_buy", before.Split("head1")[0]);
        Assert.DoesNotContain("btn_equip", before.Split("head1")[0]);
        Assert.Contains("btn_equip", after.Split("head1")[0]);
        Assert.Contains("lbl_leftTimes {UILabel} text=\"永久\"", after.Split("head1")[0]);
    }

    [Fact]
    public void ThePropShopListsPricesAndLocksBuyingAndUnlockingChangeTheCounts()
    {
        using var server = Host.NewServer();
        // 20 grass, under the 50 the frost needs to unlock, so that unlock is refused below.
        server.Seed.Change(Player(server), p => p.diamond = 20);
        const string Grid = PropBuy + "/content/Scroll View/grid";
        string output = Run(server, "call " + Panel + "/MainMenu onClickPropBuy", "wait 2", "show " + PropBuy + "/content",
            "call " + PropBuy + " onClickBuy", "wait 2", "show " + Grid + "/item0",
            "call " + Grid + "/item7 onClickBtn", "wait 1", "show " + Panel + "/PopupTip", "call " + Panel + "/PopupTip onClickConfirmBtn", "wait 2",
            "show " + Grid + "/item7", "call " + PropBuy + " onClickBuy", "wait 2", "show " + Grid + "/item7",
            "call " + Grid + "/item6 onClickBtn", "wait 1", "show " + Panel + "/PopupTip");
        // the list: each prop, its count, a lock on the locked ones; the chosen one's price
        Assert.Matches("item0 \\{PropItemMsg, UIButton\\}\\s+tweenTarget\\s+lbl_name \\{UILabel\\} text=\"换牌\"\\s+lbl_num \\{UILabel\\} text=\"2\"", output);
        Assert.Matches("text=\"陷阱\"\\s+lbl_num \\{UILabel\\} text=\"0\"\\s+icon_select \\{UISprite\\} sprite=\\s+(atlas \\{UIAtlas\\}\\s+)?icon \\{UISprite\\} sprite=prop_info_icon_2008\\s+(atlas \\{UIAtlas\\}\\s+)?lock", output);
        Assert.Matches("btn \\{UIButton\\}\\s+tweenTarget\\s+icon \\{UISprite\\} sprite=icon_gold\\s+(atlas \\{UIAtlas\\}\\s+)?lbl_price \\{UILabel\\} text=\"200\"", output);
        // bought one (200 gold): three
        Assert.Matches("text=\"换牌\"\\s+lbl_num \\{UILabel\\} text=\"3\"", output);
        // the trap unlocked (1000 gold), then one bought (300 gold)
        Assert.Contains("是否花费1000金币解锁道具:陷阱", output);
        // The trailing "> " is the next command's echo: no lock node follows the icon any more.
        Assert.Matches("text=\"陷阱\"\\s+lbl_num \\{UILabel\\} text=\"1\"\\s+icon_select \\{UISprite\\} sprite=\\s+(atlas \\{UIAtlas\\}\\s+)?icon \\{UISprite\\} sprite=prop_info_icon_2008\\s+(atlas \\{UIAtlas\\}\\s+)?> ", output);
        // 5200 - 200 - 1000 - 300 = 3700.
        Assert.Equal(5200 - 200 - 1000 - 300, Player(server).gold);
        // the frost costs 50 grass to unlock, the player has 20: the code's not-enough-grass popup
        Assert.Contains("lbl_title {UILabel} text=\"嫩草不足\"", output.Split("> call " + Grid + "/item6 onClickBtn\n")[1]);
        Assert.Contains(2008, ((PropBagResp)server.Seed.Reply(typeof(PropBagResp))).skillid);
    }

    [Fact]
    public void TheFashionShopListsTheSkinsRefusesWhatThePlayerCannotPayBuysOnePutsItOnAndTakesItOff()
    {
        using var server = Host.NewServer();
        const string Row = Fashion + "/wrap/row0";
        string output = Run(server, "call " + Panel + "/MainMenu onClickShop", "wait 2", "show " + Fashion,
            "call " + Fashion + " onClickTab_Hav", "wait 1", "show " + Fashion + "/content",
            "call " + Row + "/head1 onClickBtn", "wait 2", "show " + Panel + "/PopupTip", "call " + Panel + "/PopupTip onClickCloseBtn", "wait 1",
            "call " + Row + "/head0 onClickBtn", "wait 3", "show " + Row + "/head0",
            "call " + Row + "/head0 onClickBtn", "wait 3", "show " + Row + "/head0");
        // shows[1] and shows[2] are the two head0 dumps, after the purchase and after the second
        // click.
        var shows = output.Split("> show " + Row + "/head0\n");
        // the skin tab: the skins by sheep (the white sheep's two, then the black sheep's), each with its price
        Assert.Matches("TabGrid \\{UIGrid\\}\\s+tab\\s+_Check\\s+Label \\{UILabel\\} text=\"头像\"\\s+tab\\(Clone\\)\\s+_Checked\\s+Label \\{UILabel\\} text=\"皮肤\"", output);
        // (.|\n)* crosses lines where .* would not; the match also fixes the order head0, head1,
        // head2.
        Assert.Matches("head0 (.|\\n)*text=\"小红帽\"(.|\\n)*text=\"1000\"(.|\\n)*head1 (.|\\n)*text=\"金冠\"(.|\\n)*sprite=icon_grass(.|\\n)*text=\"200\"(.|\\n)*head2 (.|\\n)*text=\"蓝围巾\"", output);
        // the owned tab checked
        Assert.Matches("HavTab\\s+_Checked\\s+unHavTab\\s+_Check", output);
        // 200 grass with 88: the code's not-enough-grass popup
        Assert.Contains("lbl_title {UILabel} text=\"嫩草不足\"", output);
        // 1000 gold: bought and put on, then taken off (still owned)
        Assert.Contains("lbl_desc {UILabel} text=\"卸下装扮\"", shows[1]);
        Assert.DoesNotContain("btn_buy", shows[1]);
        Assert.Contains("btn_equip", shows[2]);
        Assert.DoesNotContain("卸下装扮", shows[2]);
        // 5200 - 1000 for the skin = 4200.
        Assert.Equal(4200, Player(server).gold);
        // Taking the skin off empties the server's equipment list for that sheep.
        Assert.Empty(((GetMyUseingClothesResp)server.Seed.Reply(typeof(GetMyUseingClothesResp))).usingEquipment.sheepEquipment1);
    }

    /// <summary>The phrases carried, as kept in PlayerPrefs "PhraseConfig".</summary>
    static string[] Carried(string profile)
    {
        // Keys carry the user id and "#"; the value is itself a JSON string, so it is parsed
        // twice.
        string config = JsonDocument.Parse(File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"))).RootElement.GetProperty("100001#PhraseConfig").GetString();
        return JsonDocument.Parse(config).RootElement.GetProperty("phrases").EnumerateArray().Select(p => p.GetProperty("phraseName").GetString()).ToArray();
    }

    [Fact]
    public void APhraseIsBoughtEquippedAndUnequippedAndTheLoadoutIsKeptInPlayerPrefs()
    {
        using var server = Host.NewServer();
        const string Buy = Phrase + "/content/container_buy/Scroll View/Grid";
        const string Hav = Phrase + "/content/container_hav";
        string profile = Host.SeededProfile(100001);
        string output = Host.Run(server, profile, "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4",
            "call " + Panel + "/MainMenu onClickPhrase", "wait 2", "show " + Buy,
            "call " + Buy + "/item1 onClickBtnBuy", "wait 2", "show " + Panel + "/PopupTip", "call " + Panel + "/PopupTip onClickCloseBtn", "wait 1",
            "call " + Buy + "/item0 onClickBtnBuy", "wait 2", "show " + Panel + "/PopupTip", "call " + Panel + "/PopupTip onClickCloseBtn", "wait 1",
            "call " + Phrase + " onClickHavTab", "wait 1", "show " + Hav,
            // every owned phrase carried (the second river item first: 你好 may be carried from the start, Phrase.init)
            "call " + Hav + "/_left/Scroll View/river/item(Clone) onClickBtn", "wait 1", "call " + Hav + "/_left/Scroll View/river/item onClickBtn", "wait 1",
            "show " + Hav,
            "call " + Phrase + " onClickExit", "wait 1");
        var config = Carried(profile);
        string equipped = Host.Run(server, profile, "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4",
            "call " + Panel + "/MainMenu onClickPhrase", "wait 2", "call " + Phrase + " onClickHavTab", "wait 1",
            "call " + Hav + "/_right/Scroll View/river/item onClickBtn", "wait 1", "call " + Hav + "/_right/Scroll View/river/item onClickBtn", "wait 1",
            "show " + Hav, "call " + Phrase + " onClickExit", "wait 1");
        // the shop: each phrase with its price, the owned one marked
        Assert.Matches("lbl_name \\{UILabel\\} text=\"加油\"\\s+chooses\\s+forever\\s+lbl_days \\{UILabel\\} text=\"永久\"\\s+lbl_price \\{UILabel\\} text=\"300\"", output);
        Assert.Matches("text=\"已购买\"\\s+tweenTarget\\s+(atlas \\{UIAtlas\\}\\s+)?lbl_name \\{UILabel\\} text=\"你好\"", output);
        // 100 grass with 88: refused; 300 gold: bought
        Assert.Contains("lbl_title {UILabel} text=\"嫩草不足\"", output);
        Assert.Contains("lbl_content {UILabel} text=\"购买成功\"", output);
        // 5200 - 300 = 4900.
        Assert.Equal(4900, Player(server).gold);
        // owned: 加油 among the owned, then carried (the right river, kept in PlayerPrefs)
        var havs = output.Split("> show " + Hav + "\n");
        // In the first dump after buying, the part before _right is the owned list.
        Assert.Contains("text=\"    加油\"", havs[1].Split("_right")[0]);
        // In the second, the part after _right is the carried list.
        Assert.Contains("text=\"    加油\"", havs[2].Split("_right")[1]);
        Assert.Contains("加油", config);
        // the next start: the kept loadout, taken off again
        Assert.DoesNotContain("text=\"    加油\"", equipped.Split("> show " + Hav + "\n")[1].Split("_right")[1]);
        Assert.DoesNotContain("加油", Carried(profile));
    }

    [Fact]
    public void AnExpiredPropLandsInTheRenewListRenewingBuysItAgainAndRemovingDropsItTheBagIsThePlayersOwn()
    {
        using var server = Host.NewServer();
        const string Grid = Panel + "/Renew/content/Scroll View/grid/row0";
        // Expiry times are set relative to now; 86400000 ms is a day.
        long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // kept renews: 5101 expired a day ago, 1202 four days ago (past the three days a renew is offered)
        string renews = "{\\\"isNew\\\":false,\\\"renews\\\":{\\\"5101\\\":{\\\"propId\\\":5101,\\\"time\\\":" + (now - 86400000L)
            + "},\\\"1202\\\":{\\\"propId\\\":1202,\\\"time\\\":" + (now - 4 * 86400000L) + "}}}";
        string profile = Host.NewProfile();
        File.WriteAllText(Path.Combine(profile, "PlayerPrefs.json"), "{\"UserIDguest\":\"100011\",\"Tokenguest\":\"seedtoken100011\",\"100011#Renews\":\"" + renews + "\"}");
        // seeded player 100011's black sheep's scarf runs out as he logs in (the server's waiting expiry push, 414)
        string output = Host.Run(server, profile, "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4",
            "call " + Panel + "/Title onClickRenew", "wait 2", "show " + Grid,
            "call " + Grid + "/item0 onClickBtn", "wait 2", "show " + Grid,
            "call " + Grid + "/item0 onClickRemove", "wait 1", "show " + Grid);
        var shows = output.Split("> show " + Grid + "\n");
        // listed: the new expiry first, then the one of yesterday; not the one past three days
        Assert.Matches("item0 \\{RenewItemMsg\\}(.|\\n)*text=\"蓝围巾\"(.|\\n)*item1 \\{RenewItemMsg\\}(.|\\n)*text=\"小红帽\"", shows[1]);
        Assert.DoesNotContain("加油", shows[1]);
        // renewed: bought again (800 gold), off the list
        Assert.DoesNotContain("蓝围巾", shows[2]);
        Assert.Contains("text=\"小红帽\"", shows[2]);
        // 3000 - 800 = 2200.
        Assert.Equal(3000 - 800, server.Seed.Players.Single(p => p.userId == 100011).gold);
        Assert.Contains(((GetAllUserPropInfosResp)server.Seed.Reply(typeof(GetAllUserPropInfosResp), 100011)).userProps, p => p.id == 5201 && p.num == 1); // gone as it ran out, then bought again
        // removed: the list is empty, and so is the kept one
        Assert.DoesNotContain("小红帽", shows[3]);
        // Removing also takes the entry out of the kept renews.
        Assert.DoesNotContain("5101", JsonDocument.Parse(File.ReadAllText(Path.Combine(profile, "PlayerPrefs.json"))).RootElement.GetProperty("100011#Renews").GetString());
        // another player of this world has his own bag: the scarf is not his, it is for sale
        output = Run(server, "call " + Panel + "/MainMenu onClickShop", "wait 2", "show " + Fashion + "/wrap/row0/head2");
        Assert.Contains("text=\"蓝围巾\"", output);
        Assert.Contains("btn_buy", output);
    }
}
