// The game server stand-in (a plain stand-in, not the real server): who follows whom, search, recommend and the friend rank lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        /// <summary>Per player, the players they follow (in follow order); a player's fans are those who follow them.</summary>
        private Dictionary<long, List<long>> follows = new Dictionary<long, List<long>>();
        /// <summary>Per player, the friend state the seed gives (FriendStateType: 0 offline, 1 free, 2 busy; 0 when not listed).</summary>
        private readonly Dictionary<long, int> friendStates = new Dictionary<long, int>();
        /// <summary>Per player, today's wins (the "today" friend rank list).</summary>
        private readonly Dictionary<long, int> todayWins = new Dictionary<long, int>();

        /// <summary>The seed's "friends" section: follows, state and todayWins, each by userId.</summary>
        private void LoadFriends(JsonElement friends)
        {
            if (friends.TryGetProperty("follows", out var f))
                foreach (var p in f.EnumerateObject()) follows[long.Parse(p.Name)] = p.Value.Deserialize<List<long>>(Json);
            if (friends.TryGetProperty("state", out var st))
                foreach (var p in st.EnumerateObject()) friendStates[long.Parse(p.Name)] = p.Value.GetInt32();
            if (friends.TryGetProperty("todayWins", out var tw))
                foreach (var p in tw.EnumerateObject()) todayWins[long.Parse(p.Name)] = p.Value.GetInt32();
        }

        /// <summary>The players this player follows.</summary>
        public List<long> Follows(long userId)
        {
            lock (gate) return follows.TryGetValue(userId, out var l) ? new List<long>(l) : new List<long>();
        }

        /// <summary>The players who follow this player (in player order).</summary>
        public List<long> Fans(long userId)
        {
            lock (gate) return players.Where(p => follows.TryGetValue(p.userId, out var l) && l.Contains(userId)).Select(p => p.userId).ToList();
        }

        /// <summary>A player as another (the viewer) sees him: relationship 1 the viewer follows him, 2 he follows the viewer
        /// (3 both), his state (from <paramref name="state"/>, else the seed's), and his public info with his follow and fan
        /// counts (no token, gold or diamonds). Null when there is no such player.</summary>
        public Friend FriendOf(long viewer, long userId, Func<long, int> state = null)
        {
            lock (gate)
            {
                var p = players.Find(q => q.userId == userId);
                if (p == null) return null;
                var mine = Follows(viewer);
                var his = Follows(userId);
                return new Friend
                {
                    userid = userId,
                    relationship = (mine.Contains(userId) ? 1 : 0) | (his.Contains(viewer) ? 2 : 0),
                    state = state != null ? state(userId) : friendStates.TryGetValue(userId, out var s) ? s : 0,
                    friend = new PlayerInfo
                    {
                        userId = p.userId, nickName = p.nickName, headId = p.headId, skinId = p.skinId, exp = p.exp,
                        fightCount = p.fightCount, winCount = p.winCount,
                        followNum = his.Count, fansNum = Fans(userId).Count,
                    },
                };
            }
        }

        /// <summary>The seed's state of a player (FriendStateType), for players with no session.</summary>
        public int FriendState(long userId)
        {
            lock (gate) return friendStates.TryGetValue(userId, out var s) ? s : 0;
        }

        /// <summary><paramref name="from"/> follows <paramref name="to"/>. The result code (200; USER_NOT_EXIST 10001 no such
        /// player; 500 himself or followed already) and the pushes it leads to, each with the player it goes to: FollowBDC (602)
        /// to the one followed, FriendInfoChangeBDC (610) with the new counts of both to the others who follow or are
        /// followed by either.</summary>
        public int Follow(long from, long to, List<(long to, NotifyProtocol push)> pushes, Func<long, int> state = null)
        {
            lock (gate)
            {
                if (!players.Exists(p => p.userId == to)) return ErrorCodes_Fields.USER_NOT_EXIST;
                if (from == to || Follows(from).Contains(to)) return ProtocolConsts_Fields.FAIL;
                if (!follows.TryGetValue(from, out var l)) follows[from] = l = new List<long>();
                l.Add(to);
                Save();
                pushes.Add((to, new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_FRIEND_FOLLOW_BDC, result = ProtocolConsts_Fields.SUCCESS, followBDC = new FollowBDC { followfriend = FriendOf(to, from, state) } }));
                InfoChanged(from, to, pushes, state);
                return ProtocolConsts_Fields.SUCCESS;
            }
        }

        /// <summary><paramref name="from"/> stops following <paramref name="to"/>: 200, or 500 when he did not follow him.
        /// Pushes CancelFollowBDC (604) to the one unfollowed and FriendInfoChangeBDC (610) as a follow does.</summary>
        public int CancelFollow(long from, long to, List<(long to, NotifyProtocol push)> pushes, Func<long, int> state = null)
        {
            lock (gate)
            {
                if (!follows.TryGetValue(from, out var l) || !l.Remove(to)) return ProtocolConsts_Fields.FAIL;
                Save();
                pushes.Add((to, new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_FRIEND_UNFOLLOW_BDC, result = ProtocolConsts_Fields.SUCCESS, cancelFollowBDC = new CancelFollowBDC { followUserid = from } }));
                InfoChanged(from, to, pushes, state);
                return ProtocolConsts_Fields.SUCCESS;
            }
        }

        // The counts of a and b changed: FriendInfoChangeBDC (610) to each other player related to either.
        void InfoChanged(long a, long b, List<(long to, NotifyProtocol push)> pushes, Func<long, int> state)
        {
            foreach (var changed in new[] { a, b })
                foreach (var viewer in Follows(changed).Union(Fans(changed)).Where(v => v != a && v != b))
                    pushes.Add((viewer, new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_FRIEND_CHANGE_INFO_BDC, result = ProtocolConsts_Fields.SUCCESS, friendInfoChangeBDC = new FriendInfoChangeBDC { friend = FriendOf(viewer, changed, state) } }));
        }

        /// <summary>The players a search finds: searchType 0 all players but the one searching, 1 those he follows, 2 his fans;
        /// a player is found by his whole id or by a part of his name.</summary>
        public List<Friend> Search(long viewer, string keyWord, int searchType, Func<long, int> state = null)
        {
            lock (gate)
            {
                IEnumerable<long> ids = searchType == 1 ? Follows(viewer) : searchType == 2 ? Fans(viewer) : players.Select(p => p.userId).Where(id => id != viewer);
                return ids.Select(id => players.Find(p => p.userId == id))
                    .Where(p => p != null && (p.userId.ToString() == keyWord || (!string.IsNullOrEmpty(p.nickName) && p.nickName.Contains(keyWord))))
                    .Select(p => FriendOf(viewer, p.userId, state)).ToList();
            }
        }

        /// <summary>The recommended players: the players the viewer does not follow yet (not himself), in player order.</summary>
        public List<long> Recommend(long viewer)
        {
            lock (gate)
            {
                var mine = Follows(viewer);
                return players.Select(p => p.userId).Where(id => id != viewer && !mine.Contains(id)).ToList();
            }
        }

        /// <summary>The friend rank list: the players the viewer follows (friendType 1) or his fans (2), and himself; rankType 1
        /// the season (by exp, the season score, then wins), 2 today (by today's wins). myRank is his place, winCount his wins today.</summary>
        public GetFriendRankListResp FriendRank(long viewer, int rankType, int friendType)
        {
            lock (gate)
            {
                var ids = (friendType == 2 ? Fans(viewer) : Follows(viewer));
                ids.Add(viewer);
                var ranked = ids.Select(id => players.Find(p => p.userId == id)).Where(p => p != null)
                    .Select(p => new PlayerRankInfo
                    {
                        playerId = p.userId,
                        fightScore = (int)p.exp,
                        winCount = rankType == 2 ? TodayWins(p.userId) : p.winCount,
                    })
                    .OrderByDescending(r => rankType == 2 ? r.winCount : r.fightScore).ThenByDescending(r => r.winCount).ToList();
                var resp = new GetFriendRankListResp { winCount = TodayWins(viewer) };
                for (int i = 0; i < ranked.Count; i++)
                {
                    ranked[i].rank = i + 1;
                    if (ranked[i].playerId == viewer) resp.myRank = i + 1;
                }
                resp.rankList.AddRange(ranked);
                return resp;
            }
        }

        int TodayWins(long userId) { return todayWins.TryGetValue(userId, out var w) ? w : 0; }
    }
}
