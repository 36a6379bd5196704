using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using com.melretra.yangyang.protobuf;
using GameServerStandIn;
using Xunit;

// The social jobs (friends, find and recommend, the friend rank list), run as a player runs them: seeded player 100001
// logs in through the start command's host and types at the social and rank views. Follows change the server stand-in,
// so each test has its own. The seed: 100001 follows 100002; 100002 and 100003 (busy) follow 100001; 100004 follows nobody.
public class SocialTests
{
    /// <summary>
    /// Paths of the views as the host's show, call and type commands name them.
    /// </summary>
    const string Panel = "UI Root/Camera/Panel";
    const string Social = Panel + "/Social";
    const string Tabs = Social + "/content/tabs";
    const string Friends = Social + "/content/left/friends";
    const string Items = Friends + "/follows/grid";
    const string Find = Social + "/content/left/findFriend";
    const string Right = Social + "/content/right";
    const string Rank = Panel + "/RankList";
    const string RankItems = Rank + "/rankListScroll/rankListWrap";
    const string Detail = Panel + "/RankListDetail";

    /// <summary>
    /// Waits 8 for the start to reach the login screen, logs seeded player 100001 in, and waits 4
    /// before the test's own commands run.
    /// </summary>
    static string Run(GameServer server, params string[] commands)
    {
        string profile = Host.SeededProfile(100001);
        return Host.Run(server, profile, new[] { "wait 8", "call " + Panel + "/Login onClickLoginLocalBtn", "wait 4" }.Concat(commands).ToArray());
    }

    /// <summary>
    /// Without a data folder, this reads the data copied next to the tests; a changed copy is
    /// passed in when a test needs other players.
    /// </summary>
    static GameServer Server(string data = null) { return GameServer.Start(data ?? Path.Combine(AppContext.BaseDirectory, "data"), keepAliveSeconds: 0); }

    /// <summary>
    /// Returns everything the host printed after the first echo of that command, including the
    /// output of any later commands; it throws if the command was never echoed.
    /// </summary>
    static string After(string output, string command) { return output.Split("> " + command + "\n")[1]; }

    [Fact]
    public void TheSocialViewListsFollowsAndFansAndAPlayerIsFollowedAndUnfollowedFromHisInfo()
    {
        // Follows and unfollows change the server's seed, so a shared server would leak them into
        // other tests.
        using var server = Host.NewServer();
        string output = Run(server, "call " + Panel + "/MainMenu onClickSocial", "wait 2", "show " + Friends,
            "call " + Friends + " onClickBtn_fans", "wait 1", "show " + Items,
            "call " + Items + "/item1 onClickBtn", "wait 1", "show " + Right,
            "call " + Right + "/playerInfo onClickBtn_Follow", "wait 2", "show " + Right,
            "call " + Friends + " onClickBtn_follow", "wait 1", "show " + Items,
            "call " + Items + "/item1 onClickBtn", "wait 1", "call " + Right + "/playerInfo onClickBtn_Follow", "wait 2", "show " + Right);
        // Skip(1) drops the login output, so shows[i] is the output of the i-th show.
        var shows = output.Split("> show ").Skip(1).ToArray();
        // the follows: 白云羊 (both ways: the friends mark), one follow, two fans
        Assert.Matches("name \\{UILabel\\} text=\"白云羊\"", shows[0]);
        // The tween target line only appears on some buttons, so it is optional in the pattern.
        Assert.Matches("tab_follow \\{UIButton\\}\\s+(tweenTarget\\s+)?lbl_numtip \\{UILabel\\} text=\"1\"", shows[0]);
        Assert.Matches("tab_fans \\{UIButton\\}\\s+(tweenTarget\\s+)?lbl_numtip \\{UILabel\\} text=\"2\"", shows[0]);
        Assert.DoesNotContain("小黑羊", shows[0]);
        // the fans: 白云羊 and 小黑羊; 小黑羊's info, not followed yet
        Assert.Contains("text=\"小黑羊\"", shows[1]);
        Assert.Contains("lbl_name {UILabel} text=\"小黑羊\"", shows[2]);
        Assert.Matches("id\\s+lbl_val \\{UILabel\\} text=\"100003\"", shows[2]);
        Assert.Matches("lbl_fans\\s+lbl_val \\{UILabel\\} text=\"1\"", shows[2]);
        Assert.Contains("Label {UILabel} text=\"关注\"", shows[2]);
        // followed: his fans count and the button change, and he is in the follows
        Assert.Matches("lbl_fans\\s+lbl_val \\{UILabel\\} text=\"2\"", shows[3]);
        Assert.Contains("Label {UILabel} text=\"取消关注\"", shows[3]);
        Assert.Contains("text=\"小黑羊\"", shows[4]);
        // unfollowed again: the server stand-in keeps what the player did
        Assert.Contains("Label {UILabel} text=\"关注\"", shows[5]);
        // A follow and an unfollow of 100003 leave only the seeded follow of 100002.
        Assert.Equal(new long[] { 100002 }, server.Seed.Follows(100001));
    }

    [Fact]
    public async Task FollowPushesLightTheRedPointAndUpdateTheFansAndTheFriendsInfo()
    {
        using var server = Host.NewServer();
        // With the waits counted in seconds, the first show comes after about 14 s (8 + 4 + 2), so
        // pushes sent at 20 s land in the "wait 12" and only the second show of the tabs sees
        // them.
        var push = Task.Run(async () =>
        {
            await Task.Delay(TimeSpan.FromSeconds(20));
            // 100004 follows 100001 (602) and 100002 (610 to 100001: 100002's fans); 100003 unfollows 100001 (604)
            var pushes = new List<(long to, NotifyProtocol push)>();
            // Each call answers 200 on success and adds the pushes it causes; they are sent only
            // after all three changes are made.
            Assert.Equal(200, server.Seed.Follow(100004, 100001, pushes));
            Assert.Equal(200, server.Seed.CancelFollow(100003, 100001, pushes));
            Assert.Equal(200, server.Seed.Follow(100004, 100002, pushes));
            foreach (var (to, p) in pushes) server.Push(p, to);
        });
        string output = Run(server, "call " + Panel + "/MainMenu onClickSocial", "wait 2", "show " + Tabs,
            "wait 12", "show " + Tabs, "show " + Friends + "/top",
            "call " + Friends + " onClickBtn_fans", "wait 1", "show " + Items, "show " + Tabs,
            "call " + Items + "/item0 onClickBtn", "wait 1", "show " + Right);
        // Awaiting the task makes a failed assertion inside it fail this test.
        await push;
        var shows = output.Split("> show ").Skip(1).ToArray();
        // Before the pushes arrive, no tab has a red point.
        Assert.DoesNotContain("readPoint", shows[0]);
        // a new fan: the red points on the friends tab and the fans tab, "2+1" fans
        Assert.Matches("tab_friends \\{UIButton\\}\\s+(tweenTarget\\s+)?(icon_select\\s+)?readPoint", shows[1]);
        Assert.Matches("tab_fans \\{UIButton\\}\\s+(tweenTarget\\s+)?lbl_numtip \\{UILabel\\} text=\"2\\+1\"\\s+readPoint", shows[2]);
        // the fans: 白云羊 and the new 山羊, not 小黑羊 who left; seen, the red point goes
        Assert.Contains("text=\"山羊\"", shows[3]);
        Assert.Contains("text=\"白云羊\"", shows[3]);
        Assert.DoesNotContain("小黑羊", shows[3]);
        // After the fans list is seen, the red point on the tabs is gone.
        Assert.DoesNotContain("readPoint", shows[4]);
        // 白云羊's fans count as the 610 push gave it
        Assert.Contains("lbl_name {UILabel} text=\"白云羊\"", shows[5]);
        // 白云羊 had one fan from the seed (100001); 100004's follow makes 2.
        Assert.Matches("lbl_fans\\s+lbl_val \\{UILabel\\} text=\"2\"", shows[5]);
    }

    [Fact]
    public void FindShowsRecommendedPlayersASearchByNameOrIdListsMatchesAndAnEmptySearchShowsTheHint()
    {
        using var server = Host.NewServer();
        string output = Run(server, "call " + Panel + "/MainMenu onClickSocial", "wait 2", "call " + Social + " onClickBtn_FindFriend", "wait 2",
            "show " + Find,
            "type " + Find + "/seach_/input 山", "call " + Find + " onClickBtn_seach", "wait 1", "show " + Find,
            "type " + Find + "/seach_/input 100003", "call " + Find + " onClickBtn_seach", "wait 1", "show " + Find, "show " + Right,
            "type " + Find + "/seach_/input 鸭子", "call " + Find + " onClickBtn_seach", "wait 0.5", "show");
        // The last command is a bare "show", so splitting on "> show " with a space would miss it.
        var shows = output.Split("> show").Skip(1).ToArray();
        // my id, and three recommended players the player does not follow yet
        Assert.Contains("lbl_id {UILabel} text=\"100001\"", shows[0]);
        Assert.Matches("friend0 \\{FriendItemMsg\\}[\\s\\S]*name \\{UILabel\\} text=\"换头羊\"[\\s\\S]*friend1[\\s\\S]*text=\"设置羊\"[\\s\\S]*friend2[\\s\\S]*text=\"草场羊\"", shows[0]);
        Assert.DoesNotContain("白云羊", shows[0]);
        // by a part of the name: 山羊 alone
        Assert.Contains("name {UILabel} text=\"山羊\"", shows[1]);
        // No second item means the part of the name matched a single player.
        Assert.DoesNotContain("friend1", shows[1]);
        // by id: 小黑羊, shown on the right
        Assert.Contains("name {UILabel} text=\"小黑羊\"", shows[2]);
        Assert.Contains("lbl_name {UILabel} text=\"小黑羊\"", shows[3]);
        // nothing found: no player listed, the follow tip and the server's text as a fly label
        string find = shows[4].Substring(shows[4].IndexOf("findFriend {Social_FindFriendView}"));
        // Only the left list, before the right panel, must hold no player items.
        Assert.DoesNotContain("FriendItemMsg", find.Substring(0, find.IndexOf("right")));
        Assert.Contains("lbl_tip_follow", find);
        // The fly label sits outside the find view, so the whole panel output is searched.
        Assert.Contains("text=\"玩家不存在\"", shows[4]);
    }

    [Fact]
    public void AUserIdAbove2Pow31IsKeptWholeWhenFoundShownAndFollowed()
    {
        // a copy of the data with a player whose id does not fit an int
        string data = Directory.CreateTempSubdirectory("sheep-data").FullName;
        foreach (var f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data"), "*", SearchOption.AllDirectories))
        {
            // The relative path keeps subfolders in the same place in the copy.
            string to = Path.Combine(data, Path.GetRelativePath(Path.Combine(AppContext.BaseDirectory, "data"), f));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(f, to);
        }
        var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "seed.json")));
        // 3000000001 is above 2147483647, the largest int, so an id squeezed through an int would
        // come out wrong.
        seed["players"].AsArray().Add(JsonNode.Parse("{\"userId\":3000000001,\"nickName\":\"长角羊\",\"headId\":6902,\"exp\":50,\"token\":\"t\",\"fightCount\":4,\"winCount\":1}"));
        File.WriteAllText(Path.Combine(data, "seed.json"), seed.ToJsonString());
        // This server is started on the copy, so it sees the added player.
        using var server = Server(data);
        string output = Run(server, "call " + Panel + "/MainMenu onClickSocial", "wait 2", "call " + Social + " onClickBtn_FindFriend", "wait 2",
            "type " + Find + "/seach_/input 3000000001", "call " + Find + " onClickBtn_seach", "wait 1",
            "call " + Right + "/playerInfo onClickBtn_Follow", "wait 2", "show " + Right);
        string right = After(output, "show " + Right);
        Assert.Contains("lbl_name {UILabel} text=\"长角羊\"", right);
        Assert.Matches("id\\s+lbl_val \\{UILabel\\} text=\"3000000001\"", right);
        Assert.Contains("Label {UILabel} text=\"取消关注\"", right);
        // The long literal matches the type of the stored follows.
        Assert.Contains(3000000001L, server.Seed.Follows(100001));
    }

    [Fact]
    public void TheRankListShowsSeasonAndTodayRanksOfFollowsAndFansAndAPlayerIsFollowedFromHisDetail()
    {
        using var server = Host.NewServer();
        string output = Run(server, "call " + Panel + "/MainMenu onClickRank", "wait 2", "show " + Rank,
            "call " + Rank + " OnClickBtnToday", "wait 1", "show " + RankItems,
            "call " + Rank + " OnClickSwitch 0,0,0 1,0,0 0,0,0", "wait 1", "show " + RankItems,
            "call " + Rank + " OnClickBtnSeason", "wait 1", "show " + RankItems,
            "call " + RankItems + "/item0 OnClickBtn", "wait 1", "show " + Detail,
            "call " + Detail + " OnClickFollow", "wait 2", "show " + Detail, "show " + RankItems + "/item0");
        var shows = output.Split("> show ").Skip(1).ToArray();
        // season, follows: 咩咩 (320) first, then 白云羊 (150, followed: invite, no follow button); my rank 1
        Assert.Matches("item0 \\{RankListItem\\}[\\s\\S]*lbl_name \\{UILabel\\} text=\"咩咩\"[\\s\\S]*lbl_score \\{UILabel\\} text=\"320/500\"[\\s\\S]*item1 \\{RankListItem\\}[\\s\\S]*lbl_name \\{UILabel\\} text=\"白云羊\"[\\s\\S]*btnInvite\\s+lbl_state \\{UILabel\\} text=\"在线\"[\\s\\S]*item2", shows[0]);
        Assert.Contains("lbl_rank {UILabel} text=\"1\"", shows[0]);
        // today, follows: by today's wins, 白云羊 3 before 咩咩 2
        Assert.Matches("item0 \\{RankListItem\\}[\\s\\S]*text=\"白云羊\"[\\s\\S]*lbl_win \\{UILabel\\} text=\"3\"[\\s\\S]*item1 \\{RankListItem\\}[\\s\\S]*text=\"咩咩\"[\\s\\S]*lbl_win \\{UILabel\\} text=\"2\"", shows[1]);
        // today, fans: 白云羊 3, 咩咩 2, 小黑羊 1
        Assert.Matches("item0 \\{RankListItem\\}[\\s\\S]*text=\"白云羊\"[\\s\\S]*item1 \\{RankListItem\\}[\\s\\S]*text=\"咩咩\"[\\s\\S]*item2 \\{RankListItem\\}[\\s\\S]*text=\"小黑羊\"[\\s\\S]*lbl_win \\{UILabel\\} text=\"1\"", shows[2]);
        // season, fans: 小黑羊 (600, busy, not followed) first
        Assert.Matches("item0 \\{RankListItem\\}[\\s\\S]*lbl_name \\{UILabel\\} text=\"小黑羊\"[\\s\\S]*btnFollow\\s+lbl_state \\{UILabel\\} text=\"战斗中\"", shows[3]);
        // his detail page, followed from it
        Assert.Contains("name {UILabel} text=\"小黑羊\"", shows[4]);
        Assert.Contains("lbl_wintime {UILabel} text=\"12\"", shows[4]);
        Assert.Matches("btnFollow\\s+Label \\{UILabel\\} text=\"关注\"", shows[4]);
        Assert.Matches("btnFollow\\s+Label \\{UILabel\\} text=\"取消关注\"", shows[5]);
        // Once he is followed, his row shows the invite button instead of the follow button.
        Assert.Matches("btnInvite\\s+lbl_state", shows[6]);
        // The follow made from the detail page reaches the server's seed.
        Assert.Contains(100003L, server.Seed.Follows(100001));
    }
}
