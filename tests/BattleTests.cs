using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Sky.Privirex;
using UnityEngine;
using Xunit;

// The battle: the rules the match rests on, in process through the game's own classes (the frame queue of the
// lockstep loop, the lane push), then the jobs as a player runs them through the start command's host.
public class BattleTests
{
    /// <summary>
    /// Only the two ids matter to the queue in these tests. A validFrameId of -1 is the empty
    /// frame, one that carries no valid frame.
    /// </summary>
    static GameFrameBDC Frame(long frameId, long validFrameId) { return new GameFrameBDC { frameId = frameId, validFrameId = validFrameId }; }

    [Fact]
    public void TheFrameQueueHandsFramesOnInOrderAndHoldsThemBehindAMissingValidFrame()
    {
        var queue = new GameCacheCommndList();
        // frames come in out of order: 3 (empty), 2 (the start, valid 2), 5 (valid 4) - valid frame 3 is missing
        Assert.True(queue.Enqueue(Frame(3, -1), false));
        Assert.True(queue.Enqueue(Frame(2, 2), false));
        Assert.True(queue.Enqueue(Frame(5, 4), false));
        Assert.False(queue.Enqueue(Frame(2, 2), false)); // a frame already held is not taken twice
        // The count is 2, not 3: only frames 2 and 3 are ready, and 5 waits behind the missing
        // valid frame 3.
        Assert.Equal(2, queue.Count);
        Assert.True(queue.HaveUnGetFrame);
        Assert.Equal(2, queue.Dequeue().frameId);
        Assert.Equal(3, queue.Dequeue().frameId);
        // Null rather than frame 5, because valid frame 3 has not come yet.
        Assert.Null(queue.Dequeue());
        // the gap: fetch again from valid frame 3
        Assert.Equal(3, queue.ValidFrameIdIndex);
        // True marks a frame that comes from the re-fetch. Once it fills the gap, nothing is held
        // back, so HaveUnGetFrame turns false.
        Assert.True(queue.Enqueue(Frame(4, 3), true));
        Assert.False(queue.HaveUnGetFrame);
        Assert.Equal(new long[] { 4, 5 }, new[] { queue.Dequeue().frameId, queue.Dequeue().frameId });
        // what was handed on already comes in again from a re-fetch: not taken
        Assert.False(queue.Enqueue(Frame(4, 3), true));
        Assert.False(queue.Enqueue(Frame(3, -1), true));
        Assert.Equal(0, queue.Count);

        // a level loaded anew after a drop: the live frame that comes first waits for the frames since the start (fetched from 1)
        queue = new GameCacheCommndList();
        Assert.True(queue.Enqueue(Frame(40, 6), false));
        // The count stays 0: frame 40 carries valid 6, but nothing from valid 1 on has arrived
        // yet.
        Assert.Equal(0, queue.Count);
        Assert.True(queue.HaveUnGetFrame);
        Assert.Equal(1, queue.ValidFrameIdIndex);
        // Frame 40 comes again with the re-fetch. The six dequeued in order show that the live
        // frame took its place in the fetched run.
        foreach (var frame in new[] { Frame(2, 2), Frame(3, -1), Frame(12, 3), Frame(20, 4), Frame(39, 5), Frame(40, 6) }) queue.Enqueue(frame, true);
        Assert.Equal(new long[] { 2, 3, 12, 20, 39, 40 }, Enumerable.Range(0, 6).Select(_ => queue.Dequeue().frameId));
    }

    /// <summary>
    /// The sheepInfo arguments are weight, then velocity; the third is 1 in every test. Buffs go on
    /// before any push is worked out.
    /// </summary>
    static sheep Sheep(sheepOwner owner, int kg, int velocity, params Buff[] buffs)
    {
        var s = new GameObject("sheep").AddComponent<sheep>();
        s._sheepinfo = new sheepInfo(kg, velocity, 1);
        s._sheepinfo.setOwenr(owner);
        foreach (var b in buffs) s.buff.AddBuff(b);
        return s;
    }

    [Fact]
    public void OnALaneTheHeavierSidePushesTheLighterBackAndAWeightBuffCanTurnIt()
    {
        // 35 kg at 40 against 10 kg: mine push at 40 * (35 - 10) / (35 + 10)
        var mine = Sheep(sheepOwner.MySheep, 35, 40);
        var theirs = Sheep(sheepOwner.EnemySheep, 10, 60);
        float speed = sheepCtrl.getListSpeed(new List<sheep> { mine, theirs });
        // 40 * 25 / 45 ≈ 22.222. My velocity is the one used because my side is heavier.
        Assert.Equal(40f * 25 / 45, speed, 3);
        Assert.Equal(speed, mine.nowSpeed, 3);
        Assert.Equal(-speed, theirs.nowSpeed, 3);

        // the enemy's fruit adds 30 kg: 40 kg against 35, they push at 60 * 5 / 75
        var fed = Sheep(sheepOwner.EnemySheep, 10, 60, new Buff { Type = BUFFType.AddWeight, Attr_add = 30 });
        speed = sheepCtrl.getListSpeed(new List<sheep> { mine, fed });
        // The return is the size of the push, not its direction. The heavier side's sheep get +4
        // and the lighter side's get -4, whichever side they are on.
        Assert.Equal(4f, speed, 3);
        Assert.Equal(-4f, mine.nowSpeed, 3);
        Assert.Equal(4f, fed.nowSpeed, 3);

        // as heavy on both sides: nobody moves
        Assert.Equal(0f, sheepCtrl.getListSpeed(new List<sheep> { Sheep(sheepOwner.MySheep, 20, 50), Sheep(sheepOwner.EnemySheep, 20, 50) }));
    }

    [Fact]
    public void AFruitBuffCountsEachTimeAPropBuffOnceAndEachGoesByItself()
    {
        var buffs = new BuffList();
        var fruit1 = new Buff { Type = BUFFType.AddWeight, Attr_add = 20, EffectTime = 30000 };
        var fruit2 = new Buff { Type = BUFFType.AddWeight, Attr_add = 20, EffectTime = 30000 };
        buffs.AddBuff(fruit1);
        buffs.AddBuff(fruit2);
        buffs.AddBuff(BUFFType.WIND);
        buffs.AddBuff(BUFFType.WIND);
        // The count is 3: both fruit instances are kept, but only one WIND, because the second add
        // of that type is not taken.
        Assert.Equal(3, buffs.Buff.Count);
        buffs.ReMoveBuff(fruit1);
        // Removing one fruit instance leaves the other, so AddWeight is still on.
        Assert.True(buffs.IsBuff(BUFFType.AddWeight));
        buffs.ReMoveBuff(BUFFType.WIND);
        Assert.False(buffs.IsBuff(BUFFType.WIND));
        // Removing by type took WIND; only the untouched fruit instance remains.
        Assert.Same(fruit2, buffs.Buff.Single());
    }

    const string Panel = "UI Root/Camera/Panel";

    // Seeded player 100001 logs in, chooses the classic mode (its guide page confirmed): the room quick-starts, the
    // opponent sits down and the level loads; the match runs on its own server stand-in.
    static string Battle(GameServer server, params string[] commands)
    {
        return Host.Match(server, 100001, "mode1", commands);
    }

    [Fact]
    public void TheBattleStartsTheClockRunsAndATappedLaneSendsTheHeadCardsSheepDownIt()
    {
        using var server = Host.NewServer();
        server.Seed.Battle.startCards = 3; // all three shown: the next card comes in after the first sheep's echo
        string output = Battle(server, "show gameManager/TitleObj", "show left_team/cards", "click left_team/list1", "wait 2", "show left_team/sheep_1", "show left_team/cards");
        Assert.Contains("scene 'level': building its roots", output);
        // the classic room's 3 minutes, a few seconds gone: 02:5x
        Assert.Matches("time1 \\{UILabel\\} text=\"0\"\\s+time2 \\{UILabel\\} text=\"2\"\\s+time3 \\{UILabel\\} text=\"5\"", output);
        // the first cards dealt in frame 2 (types 1, 2, 3 in front)
        Assert.Contains("icon0 {goSheepIcon, UISprite} sprite=sheepIcon_left_team_1", output);
        // the echo of SetDownSheepReq put sheep 1 (the head card, type 1) on lane 1, and a new card came in
        Assert.Contains("[host] clicked UI Root/Camera/Panel/left_team/list1", output);
        Assert.Matches("sheep_1 \\[sheep\\] \\{sheep, [^}]*BoxCollider2D", output);
        Assert.Contains("curCard.Type = 1", output);
        // The search starts at the click, so this AddSheepInQueueBDC is that click's echo and not
        // one from the start of the match.
        Assert.Contains("type is AddSheepInQueueBDC", output.Substring(output.IndexOf("> click left_team/list1")));
        // An exception logged anywhere in the run fails the test.
        Assert.DoesNotContain("Exception:", output);
    }

    [Fact]
    public void SurrenderingShowsItLosesTheMatchWithItsLootAndTheExitGoesBackToTheHall()
    {
        using var server = Host.NewServer();
        // This is read before the run. The settlement writes into the same seeded player, so the
        // +30 below is measured from this value.
        long gold = server.Seed.Players.Single(p => p.userId == 100001).gold;
        string output = Battle(server, "call " + Panel + "/LevelUI/Surrender onClickSurrend", "wait 3", "show " + Panel + "/LevelUI", "wait 5", "show gameManager/overView",
            "call gameManager/overView onClickExit", "wait 4", "show " + Panel);
        Assert.Contains("content1 {UILabel, TweenScale} text=\"你已投降\"", output);
        // the settle: defeat (the opponent's side wins), the time played, today's chest not won
        Assert.Matches("defeat \\{GameOver_VictoryPanel\\}", output);
        Assert.Matches("gameTime \\{UILabel\\} text=\"\\d+秒\"", output);
        Assert.Contains("dayChestNum {UILabel} text=\"今日首胜宝箱未获得\"", output);
        // the loser's gold (the seed's loseLoots) is granted
        Assert.Equal(gold + 30, server.Seed.Players.Single(p => p.userId == 100001).gold);
        // back in the hall
        Assert.Contains("scene 'start': building its roots", output.Substring(output.IndexOf("onClickExit")));
    }

    [Fact]
    public void SheepRunTheHeavierSidePushesAndOneThatReachesTheEndScoresAgainstTheEnemysGrass()
    {
        using var server = Host.NewServer();
        server.Seed.Battle.opponentAnswerLines = new List<int> { 2 }; // the opponent answers a sheep on lane 2 (only) with its head card (type 2, 20 kg)
        // Carriage returns are dropped so the \n-joined expectations below match the log on any
        // platform.
        string output = Battle(server, "click left_team/list2", "wait 6", "click left_team/list1", "wait 40",
            "show UI Root/Camera/Panel/LevelUI/ScoreEff", "show left_team").Replace("\r", "");
        // my 10 kg sheep (id 1) meets their 20 kg one (id 6) on lane 2: theirs push it back
        Assert.Contains("主碰撞羊 Id = 1\n从碰撞羊 Id = 6\nWarning: leftkg = 10\nWarning: rightkg = 20\nWarning: leftspeed = 60\nWarning: rightspeed = 50", output);
        // These are every logged position of sheep 1. It must end more than 100 units behind where
        // it was first logged: pushed back, not merely slowed.
        var x = System.Text.RegularExpressions.Regex.Matches(output, "SheepId = 1,SheepPosX = (-?[0-9.]+)").Select(m => float.Parse(m.Groups[1].Value)).ToList();
        Assert.True(x.Last() < x.First() - 100, string.Join(" ", x));
        // my second sheep (id 2, type 2) ran lane 1 to its end: it scores 2 (RemoveSheepReq/BDC), the enemy's grass (255) loses 2
        Assert.Contains("sendRemvoeSheep 2", output);
        Assert.Contains("RemoveSheepBDC 2", output);
        Assert.Contains("blood1 {UILabel} text=\"253\"", output);
        // blood0, my side, is still at 255.
        Assert.Contains("blood0 {UILabel} text=\"255\"", output);
        Assert.DoesNotContain("sheep_2 [sheep]", output.Substring(output.LastIndexOf("> show left_team")));
        Assert.DoesNotContain("Exception:", output);
    }

    [Fact]
    public void SheepPickUpTheGroundPropsOnTheirLanesAndACarriedPropIsUsed()
    {
        using var server = Host.NewServer();
        // the seed lays grass 4001 mid lane 2 and double score 2006 mid lane 4: a sheep's point meets a prop's box
        // (OnTriggerEnter2D), CollisionPropReq, the echo (511): the grass scores, the item goes into my first slot
        string output = Battle(server, "click left_team/list2", "wait 6", "click left_team/list4", "wait 12", "show " + Panel + "/LevelUI/ScoreEff", "wait 9", "show Prop",
            "show " + Panel + "/LevelUI/inGameProp", "call " + Panel + "/LevelUI/inGameProp propClick prop0", "wait 2", "show " + Panel + "/LevelUI/inGameProp");
        Assert.Contains("score_seed(Clone) {UILabel, TweenScale} text=\"+1\"", output.Substring(output.LastIndexOf("> show " + Panel + "/LevelUI/ScoreEff")));
        string shown = output.Substring(output.LastIndexOf("> show Prop"));
        // a picked-up prop fades away without its box (the grass is gone already)
        Assert.Contains("prop(Clone) {PropObject, TweenPosition, TweenAlpha}", shown);
        // The text is cut at the next show, so only the Prop listing is checked for boxes.
        Assert.DoesNotContain("BoxCollider2D", shown.Substring(0, shown.IndexOf("> show " + Panel)));
        Assert.Matches("prop0 \\{UISprite, UIPlayTween\\} sprite=\\s+atlas {UIAtlas}\\s+tweenTarget\\s+num \\{UILabel\\} text=\"\"\\s+Img \\{UISprite\\} sprite=prop_2006", shown);
        // used (UsePropReq, its echo 513): the double score's buff, the slot empty again
        Assert.Contains("处理道具SCORE_DOUBLE", shown);
        // This is the last show, the bar after the use.
        string after = output.Substring(output.LastIndexOf("> show "));
        Assert.Matches("prop0 \\{UISprite, UIPlayTween\\} sprite=\\s+atlas {UIAtlas}\\s+tweenTarget\\s+num \\{UILabel\\} text=\"1\"\\s+Img \\{UISprite\\} sprite=equip_icon", after);
        Assert.DoesNotContain("Exception:", output);
    }

    [Fact]
    public void ASlotLoadedWithTwoPropsIsUsedTwice()
    {
        using var server = Host.NewServer();
        var loadout = new SavePropHoleReq();
        loadout.prop.Add(new Prop { id = 2001, num = 2 }); // the bag's two 换牌 in the first slot
        // The loadout is saved on the seed before the run, so the match starts with it.
        Assert.True(server.Seed.SaveHoles(100001, loadout));
        const string Bar = Panel + "/LevelUI/inGameProp";
        string output = Battle(server, "show " + Bar, "call " + Bar + " propClick prop0", "wait 3", "show " + Bar, "call " + Bar + " propClick prop0", "wait 3", "show " + Bar);
        // Skip(1) drops what was logged before the first show; shows[i] is the output of the
        // (i+1)th show.
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        const string Prop0 = "prop0 \\{UISprite, UIPlayTween\\} sprite=\\s+atlas {UIAtlas}\\s+tweenTarget\\s+num \\{UILabel\\} text=";
        Assert.Matches(Prop0 + "\"2\"\\s+Img \\{UISprite\\} sprite=prop_2001", shows[0]);
        // each use (UsePropReq, its echo 513) takes one: one left in the slot, then the slot is empty
        Assert.Matches(Prop0 + "\"1\"\\s+Img \\{UISprite\\} sprite=prop_2001", shows[1]);
        Assert.Matches(Prop0 + "\"1\"\\s+Img \\{UISprite\\} sprite=equip_icon", shows[2]);
        // The split count minus one is the number of times the line appears. Each use logs
        // REFESH_MY_CARD once, so two uses give 2.
        Assert.Equal(2, output.Split("处理道具REFESH_MY_CARD").Length - 1);
    }

    [Fact]
    public void TwoPhrasesCarriedFromTheHallAreEachSaidInTheMatchAndTheOpponentsCardTogglesTheFollow()
    {
        using var server = Host.NewServer();
        const string Hav = Panel + "/Phrase/content/container_hav";
        const string Grid = Panel + "/LevelUI/Phrase/content/Scroll View/grid/";
        // Host.Run is used instead of Battle because the hall steps (buying and carrying the
        // phrases) must come before the match.
        string profile = Host.SeededProfile(100001);
        // in the hall 加油 is bought (300 gold) and carried with the owned 你好 (prop 1201 in the seed's bag), then the classic match;
        // each is said in turn (five seconds between two)
        string output = Host.Run(server, profile, "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4", "call " + Panel + "/MainMenu onClickPhrase", "wait 2",
            "call " + Panel + "/Phrase/content/container_buy/Scroll View/Grid/item0 onClickBtnBuy", "wait 2", "call " + Panel + "/PopupTip onClickCloseBtn", "wait 1",
            "call " + Panel + "/Phrase onClickHavTab", "wait 1", "call " + Hav + "/_left/Scroll View/river/item(Clone) onClickBtn", "wait 1", "call " + Hav + "/_left/Scroll View/river/item onClickBtn", "wait 1",
            "call " + Panel + "/Phrase onClickExit", "wait 1",
            "call " + Panel + "/MainMenu onClickStartContent", "wait 2", "call " + Panel + "/ModelChoose/content/modes/mode1 onClick", "wait 1", "call " + Panel + "/ModelGuide onClickConfirm", "wait 14",
            "call " + Panel + "/LevelUI/Phrase Enter", "wait 1", "show " + Panel + "/LevelUI/Phrase", "click \"" + Grid + "item/bg\"", "wait 6",
            "call " + Panel + "/LevelUI/Phrase Enter", "wait 1", "click \"" + Grid + "item(Clone)/bg\"", "wait 1", "show " + Panel + "/LevelUI/Phrase",
            "call " + Panel + "/LevelUI/InfoCard onClickOpp", "wait 1", "call " + Panel + "/LevelUI/InfoCard onClickfollow", "wait 2", "show " + Panel + "/LevelUI/InfoCard");
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        // the template item and its copy (made in Awake, its button wired as the template's), one phrase each
        Assert.Contains("lbl_name {UILabel} text=\"你好\"", shows[0]);
        Assert.Contains("lbl_name {UILabel} text=\"加油\"", shows[0]);
        // The copy's phrase is read from the listing rather than fixed, so the checks below follow
        // whichever phrase the copy holds.
        string copy = System.Text.RegularExpressions.Regex.Match(shows[0], "item\\(Clone\\)[^>]*?lbl_name \\{UILabel\\} text=\"(.+?)\"").Groups[1].Value;
        // SendChatMsgReq (target 2, the battle's phrases) answered, its push (609) says each in my bubble; the copy's last
        Assert.Contains("ShowChatBubble 你好", output);
        Assert.Contains("ShowChatBubble 加油", output);
        // Only the text after the copy's click is searched, so its bubble must come from that
        // click.
        Assert.Contains("ShowChatBubble " + copy, output.Substring(output.IndexOf("item(Clone)/bg")));
        Assert.Contains("self {TextAdapter, UILabel, TweenAlpha} text=\"" + copy + "\"", shows[1]);
        // the opponent's card: its name and rank; 100001 follows 白云羊 in the seed, so the button unfollows
        string card = shows[2];
        Assert.Matches("lbl_name \\{UILabel\\} text=\"白云羊\"\\s+lbl_level \\{UILabel\\} text=\"青铜1\"", card);
        Assert.Contains("取消关注", output.Substring(output.IndexOf("onClickOpp")));
        // After onClickfollow the follow is dropped, so the button reads 关注 again.
        Assert.Matches("follow_btn [^\\n]*\\s+Label \\{UILabel\\} text=\"关注\"", card);
    }

    /// <summary>
    /// This builds a pattern for the three shown cards in order, icon0, icon1 and icon2, whose
    /// lines end in left_team_a, _b and _c.
    /// </summary>
    static string Cards(int a, int b, int c) { return "icon0 [^\n]*left_team_" + a + "\n[\\s\\S]*icon1 [^\n]*left_team_" + b + "\n[\\s\\S]*icon2 [^\n]*left_team_" + c + "\n"; }

    [Fact]
    public void TheCarriedPropsTrapRedealSpeedBlowAndTheUfoTakesTheEnemysSheep()
    {
        using var server = Host.NewServer();
        // five props near my end (posX -1) of the five lanes, picked up in turn by my sheep; the opponent answers on lane 5
        server.Seed.Battle.groundProps = new List<GroundProp> { new GroundProp { objectId = 1, lineId = 4, posX = -1, propType = 2008 }, new GroundProp { objectId = 2, lineId = 1, posX = -1, propType = 2002 },
            new GroundProp { objectId = 3, lineId = 5, posX = -1, propType = 2005 }, new GroundProp { objectId = 4, lineId = 2, posX = -1, propType = 2003 }, new GroundProp { objectId = 5, lineId = 3, posX = -1, propType = 2004 } };
        server.Seed.Battle.opponentAnswerLines = new List<int> { 5 };
        const string Use = "call " + Panel + "/LevelUI/inGameProp propClick prop";
        string output = Battle(server, "click left_team/list4", "wait 6", "click left_team/list1", "wait 4", Use + "0", "wait 2", "click left_team/list5", "wait 4", "show left_team/cards", Use + "0", "wait 3",
            "show left_team/cards", "click left_team/list2", "wait 6", "click left_team/list3", "wait 4", Use + "1", "wait 2", "click left_team/list5", "wait 4", Use + "1", "wait 4", Use + "0", "wait 5",
            "show right_team", "show Prop", "show " + Panel + "/LevelUI/inGameProp").Replace("\r", "");
        string[] shows = output.Split("> show ").Skip(1).ToArray();
        // the trap (2008): a trap on each lane on the enemy's half; the opponent's answer on lane 5 (sheep 6) runs into its trap
        Assert.Contains("处理道具PROP_TRAP", output);
        // The SetDownPropBDC lines are counted only after the first 处理陷阱, so props set down before
        // the trap are left out.
        Assert.Equal(5, output.Substring(output.IndexOf("处理陷阱")).Split("SetDownPropBDC id =").Length - 1); // each made once
        Assert.Contains("消羊6", output);
        Assert.Contains("trap(Clone)", shows[3]);
        Assert.Equal(4, shows[3].Split("prop(Clone) {PropObject, BoxCollider2D}").Length - 1); // the traps left on lanes 1-4
        // refresh (2002): my cards (types 1, 4, 1 in front) dealt anew (1, 2, 3)
        Assert.Contains("处理道具REFESH_ENEMY_CARD", output);
        // shows[0] is taken before the refresh prop is used, and shows[1] after it.
        Assert.Matches(Cards(1, 4, 1), shows[0]);
        Assert.Matches(Cards(1, 2, 3), shows[1]);
        // speed (2003): my sheep on the field run twice as fast
        Assert.Matches("处理道具SPEED_DOUBLE\n(SPEED_DOUBLE sheepId = \\d+\n){4,}", output);
        // wind (2004): a buff on my newest sheep's lane
        Assert.Matches("处理道具ADD_WIND\nWarning: addBuff", output);
        // the UFO (2005): it flies to the opponent's sheep on the field, takes it and leaves; the game goes on
        Assert.Matches("处理ufo sheepid = \\d+\n[\\s\\S]*FLYTOSHEEP_Enter[\\s\\S]*SUCK_Enter[\\s\\S]*LEAVE_Finsh\nError: Pause_Exit", output);
        // shows[2] is the right_team listing: no enemy sheep is left on the field.
        Assert.DoesNotContain("[sheep]", shows[2]);
        // shows[4] is the bar at the end: all three slots show the empty icon once every carried
        // prop is used.
        Assert.Equal(3, shows[4].Split("sprite=equip_icon").Length - 1);
        Assert.DoesNotContain("Exception:", output);
    }

    [Fact]
    public void AFruitSetDownOnALaneIsEatenByASheepSentDownItAndItsTeamsSheepWeighMoreForItsTime()
    {
        using var server = Host.NewServer();
        // 24000 goes with the wait 24 below, so the fruit's effect is over by the last show.
        server.Seed.Battle.fruitEffectTime = 24000;
        // the classic room sets a fruit down 3 s in for each side (525): mine on lane 3, the enemy's on lane 4
        string output = Battle(server, "show BuffFruitMgr", "click left_team/list3", "wait 3", "show gameManager", "wait 24", "show gameManager").Replace("\r", "");
        Assert.Matches("myBuffFruit\\(Clone\\) \\{BuffFruit, TweenPosition, TweenScale, TweenAlpha\\}\\s+fruit \\{UISprite\\} sprite=fruit", output);
        Assert.Matches("enemyBuffFruit\\(Clone\\) \\{BuffFruit, TweenPosition, TweenScale, TweenAlpha\\}\\s+fruit \\{UISprite\\} sprite=fruit", output);
        // my type-1 sheep (10 kg) sent down lane 3 eats my fruit (526): my side's buff lights up
        string eaten = output.Substring(output.IndexOf("> click left_team/list3"));
        Assert.Contains("addBuff", eaten);
        // The light is looked for only before the last show, while the fruit's effect still runs.
        Assert.Contains("  leftLight {UIPlayTween}", eaten.Substring(0, eaten.LastIndexOf("> show gameManager")));
        // the apple's 20 kg: 30 kg against the 20 kg sheep the seed's opponent answers with (type 2), mine push it back; its time over, 10 against 20
        Assert.Contains("主碰撞羊 Id = 1\n从碰撞羊 Id = 6\nWarning: leftkg = 30\nWarning: rightkg = 20\nWarning: leftspeed = 60\nWarning: rightspeed = 50", eaten);
        string after = eaten.Substring(eaten.IndexOf("rightkg = 20"));
        Assert.Contains("Warning: leftkg = 10\nWarning: rightkg = 20", after);
        // In the last show the light is gone, because the buff's time is over.
        Assert.DoesNotContain("leftLight", output.Substring(output.LastIndexOf("> show gameManager")));
        Assert.DoesNotContain("Exception:", output);
    }
}
