// The game server stand-in (a plain stand-in, not the real server): its public API, its data and its state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    /// <summary>
    /// One process, two listeners on 127.0.0.1: HTTP (the client's http_proxy target: remote config,
    /// announcements, asset bundles) and TCP (the game protocol). Use <see cref="Start"/> in-process
    /// (tests) or run the console program.
    /// </summary>
    public sealed class GameServer : IDisposable
    {
        public int HttpPort { get; private set; }
        public int TcpPort { get; private set; }
        public string DataDir { get; private set; }
        public Seed Seed { get; private set; }

        private HttpFront http;
        private GameFront game;
        private Timer keepAlive;

        /// <summary>Starts both listeners. <paramref name="dataPath"/> is the data folder or its seed.json;
        /// a port of 0 picks a free one. keepAliveSeconds 0 sends no KeepAliveBDC pushes. <paramref name="statePath"/>, when
        /// given, is the file where the players and changed replies are kept across runs (as a server keeps its accounts).</summary>
        public static GameServer Start(string dataPath, int httpPort = 0, int tcpPort = 0, int keepAliveSeconds = 5, string statePath = null)
        {
            string dir = File.Exists(dataPath) ? Path.GetDirectoryName(Path.GetFullPath(dataPath)) : Path.GetFullPath(dataPath);
            string seedFile = File.Exists(dataPath) ? dataPath : Path.Combine(dir, "seed.json");
            var server = new GameServer { DataDir = dir, Seed = Seed.Load(seedFile, statePath) };
            server.game = new GameFront(server.Seed);
            server.TcpPort = server.game.Start(tcpPort);
            server.http = new HttpFront(dir, () => server.TcpPort);
            server.HttpPort = server.http.Start(httpPort);
            if (keepAliveSeconds > 0)
                server.keepAlive = new Timer(_ => server.PushKeepAlive(), null, keepAliveSeconds * 1000, keepAliveSeconds * 1000);
            return server;
        }

        /// <summary>Sends a push (a NotifyProtocol with a BDC id and messageId 0) to the sessions logged in
        /// as <paramref name="userId"/>, or to every logged-in session when it is 0.</summary>
        public void Push(NotifyProtocol push, long userId = 0) { game.Push(push, userId); }

        /// <summary>KeepAliveBDC (208) carrying the server time in milliseconds since the Unix epoch.</summary>
        public void PushKeepAlive()
        {
            Push(new NotifyProtocol
            {
                protocolId = com.melretra.server.yangyang.client.ProtocolConsts_Fields.PROTOCOL_PLAYER_KEEP_ALIVE_BDC,
                messageId = 0,
                result = com.melretra.server.yangyang.client.ProtocolConsts_Fields.SUCCESS,
                keepAliveBDC = new KeepAliveBDC { systemTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() },
            });
        }

        /// <summary>For tests: the player's connection drops as a network failure would, when the <paramref name="nth"/> next
        /// request of type <paramref name="onRequest"/> (e.g. "SetDownSheepReq") comes in (the server still takes it), or now
        /// when it is null. With keepTable false the player's table and match are gone too (a room that no longer exists).</summary>
        public void Drop(long userId, string onRequest = null, int nth = 1, bool keepTable = true) { game.Drop(userId, onRequest, nth, keepTable); }

        public void Stop()
        {
            keepAlive?.Dispose();
            keepAlive = null;
            http?.Stop();
            game?.Stop();
        }

        public void Dispose() { Stop(); }

        internal static void Log(string text) { Console.Error.WriteLine("[GameServer] " + text); }
    }

    /// <summary>The seed file: players (the template for new ones and those already there) and, by reply type
    /// name, the reply each request gets. Registered players and changes are kept here, in memory, and in the
    /// state file when there is one.</summary>
    public sealed partial class Seed
    {
        public static readonly JsonSerializerOptions Json = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate,
            ReadCommentHandling = JsonCommentHandling.Skip,
            AllowTrailingCommas = true,
            NumberHandling = JsonNumberHandling.AllowReadingFromString,
        };

        private readonly object gate = new object();
        private JsonElement playerTemplate;
        private readonly Dictionary<string, JsonElement> replies = new Dictionary<string, JsonElement>();
        private readonly Dictionary<string, object> changed = new Dictionary<string, object>();
        private readonly Dictionary<string, JsonElement> keptReplies = new Dictionary<string, JsonElement>();
        private readonly List<PlayerInfo> players = new List<PlayerInfo>();
        private readonly Dictionary<string, long> thirdIds = new Dictionary<string, long>();
        private readonly List<MallItem> mall = new List<MallItem>();
        private readonly List<Mission> missions = new List<Mission>();
        private readonly List<WareHouseLevel> wareHouseLevels = new List<WareHouseLevel>();
        private Dictionary<long, GetMyWareHouseInfoResp> wareHouses = new Dictionary<long, GetMyWareHouseInfoResp>();
        private Prop challengeFee;
        private readonly List<List<Prop>> challengeRewards = new List<List<Prop>>();
        private Dictionary<long, MyChallengeInfoResp> challenges = new Dictionary<long, MyChallengeInfoResp>();
        private string statePath;

        /// <summary>One mall item (the server's copy of tbl_prop_mall): what it gives and what it costs.
        /// price_type 1001 is gold, 1002 grass (the player's diamond).</summary>
        public sealed class MallItem
        {
            public int id { get; set; }
            public int prop_id { get; set; }
            public int count { get; set; }
            public int price_type { get; set; }
            public int price { get; set; }
            public string sky_pay_point { get; set; }
        }

        /// <summary>One mission (the server's copy of tbl_mission_info): the progress it requires and its rewards.</summary>
        public sealed class Mission
        {
            public int id { get; set; }
            public int require { get; set; }
            public List<Prop> awards { get; set; }
        }

        /// <summary>One warehouse level (the server's copy of tbl_res_warehouse_level_info): the gold (1001) it costs
        /// to go up to it and the seconds that takes.</summary>
        public sealed class WareHouseLevel
        {
            public int level { get; set; }
            public int gold { get; set; }
            public int seconds { get; set; }
        }

        /// <summary>What a run leaves for the next: the players (the seed's and the registered ones), the known
        /// third-party ids and the replies requests changed.</summary>
        private sealed class State
        {
            public List<PlayerInfo> players { get; set; }
            public Dictionary<string, long> thirdIds { get; set; }
            public Dictionary<string, JsonElement> replies { get; set; }
            public Dictionary<long, GetMyWareHouseInfoResp> wareHouses { get; set; }
            public Dictionary<long, MyChallengeInfoResp> challenges { get; set; }
            public List<int> pushesSent { get; set; }
            public Dictionary<long, List<long>> follows { get; set; }
            public Dictionary<long, List<string>> guides { get; set; }
            public Dictionary<long, List<NotifyProtocol>> videos { get; set; }
        }

        public static Seed Load(string path, string statePath = null)
        {
            var seed = new Seed { statePath = statePath };
            using (var doc = JsonDocument.Parse(File.ReadAllText(path), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }))
            {
                var root = doc.RootElement;
                seed.playerTemplate = root.GetProperty("playerTemplate").Clone();
                if (root.TryGetProperty("players", out var list))
                    foreach (var p in list.EnumerateArray())
                        seed.players.Add(p.Deserialize<PlayerInfo>(Json));
                if (root.TryGetProperty("mall", out var items))
                    foreach (var m in items.EnumerateArray())
                        seed.mall.Add(m.Deserialize<MallItem>(Json));
                if (root.TryGetProperty("missions", out var ms))
                    foreach (var m in ms.EnumerateArray())
                        seed.missions.Add(m.Deserialize<Mission>(Json));
                if (root.TryGetProperty("challenge", out var ch))
                {
                    seed.challengeFee = ch.GetProperty("signFee").Deserialize<Prop>(Json);
                    foreach (var r in ch.GetProperty("rewards").EnumerateArray())
                        seed.challengeRewards.Add(r.Deserialize<List<Prop>>(Json));
                    if (ch.TryGetProperty("runs", out var runs)) seed.LoadChallengeRuns(runs);
                }
                if (root.TryGetProperty("wareHouse", out var levels))
                    foreach (var l in levels.EnumerateArray())
                        seed.wareHouseLevels.Add(l.Deserialize<WareHouseLevel>(Json));
                seed.LoadShops(root);
                if (root.TryGetProperty("season", out var season)) seed.LoadSeason(season);
                if (root.TryGetProperty("friends", out var friends))
                    seed.LoadFriends(friends);
                if (root.TryGetProperty("finishedGuides", out var fg))
                    seed.guides = fg.Deserialize<Dictionary<long, List<string>>>(Json);
                if (root.TryGetProperty("battle", out var battle))
                    seed.battle = battle.Deserialize<BattleRules>(Json);
                if (root.TryGetProperty("match", out var match))
                    seed.match = match.Clone();
                if (root.TryGetProperty("replay", out var rp)) seed.LoadReplay(rp);
                if (root.TryGetProperty("replies", out var rs))
                    foreach (var r in rs.EnumerateObject())
                        seed.replies[r.Name] = r.Value.Clone();
            }
            if (statePath != null && File.Exists(statePath))
            {
                var state = JsonSerializer.Deserialize<State>(File.ReadAllText(statePath), Json);
                if (state.players != null) { seed.players.Clear(); seed.players.AddRange(state.players); }
                if (state.wareHouses != null) seed.wareHouses = state.wareHouses;
                if (state.challenges != null) seed.challenges = state.challenges;
                if (state.pushesSent != null) seed.pushesSent = state.pushesSent;
                if (state.follows != null) seed.follows = state.follows;
                if (state.guides != null) seed.guides = state.guides;
                if (state.videos != null) foreach (var kv in state.videos) seed.videos[kv.Key] = kv.Value;
                if (state.thirdIds != null) foreach (var kv in state.thirdIds) seed.thirdIds[kv.Key] = kv.Value;
                if (state.replies != null) foreach (var kv in state.replies) seed.replies[kv.Key] = seed.keptReplies[kv.Key] = kv.Value.Clone();
            }
            return seed;
        }

        // Writes the state file (under the lock).
        private void Save()
        {
            if (statePath == null) return;
            var state = new State { players = players, thirdIds = thirdIds, wareHouses = wareHouses, challenges = challenges, replies = new Dictionary<string, JsonElement>(keptReplies) };
            state.pushesSent = pushesSent;
            state.follows = follows;
            state.guides = guides;
            state.videos = videos;
            foreach (var kv in changed) state.replies[kv.Key] = JsonSerializer.SerializeToElement(kv.Value, kv.Value.GetType(), Json);
            File.WriteAllText(statePath, JsonSerializer.Serialize(state, Json));
        }

        public List<PlayerInfo> Players { get { lock (gate) return new List<PlayerInfo>(players); } }

        /// <summary>The replies each player keeps his own copy of (the bag, the prop slots, the mails, the rewards, the
        /// chat/invite settings): kept as "&lt;userId&gt;/&lt;type&gt;", from the seed's reply of that key or else its reply of the type.</summary>
        static readonly HashSet<string> PlayerReplies = new HashSet<string> { nameof(GetAllUserPropInfosResp), nameof(PropHoleResp),
            nameof(GetUserEmailResp), nameof(GetUserTreasureInfoResp), nameof(GetWeeklySignInfoResp), nameof(GetFreshManSignInfoResp),
            nameof(GetPlayerUntakeAdvertisementRewardCountResp), nameof(GetShareRewardInfoResp), nameof(GetMyGameSettingResp) };

        static string Key(Type type, long userId) { return userId != 0 && PlayerReplies.Contains(type.Name) ? userId + "/" + type.Name : type.Name; }

        /// <summary>The reply of this type (the player's own for a reply kept per player): the one a request left (if any),
        /// else a fresh copy from the seed, else an empty message.</summary>
        public object Reply(Type type, long userId = 0)
        {
            lock (gate)
            {
                string key = Key(type, userId);
                if (changed.TryGetValue(key, out var kept)) return kept;
                if (replies.TryGetValue(key, out var el) || replies.TryGetValue(type.Name, out el)) return el.Deserialize(type, Json);
                return Activator.CreateInstance(type);
            }
        }

        /// <summary>Changes the kept reply of type T (taken from the seed the first time; the player's own for a reply kept
        /// per player) so that the next request of its kind shows the change; returns what <paramref name="change"/> returns.</summary>
        public R Change<T, R>(Func<T, R> change, long userId = 0) where T : class
        {
            lock (gate)
            {
                var current = (T)Reply(typeof(T), userId);
                changed[Key(typeof(T), userId)] = current;
                var r = change(current);
                Save();
                return r;
            }
        }

        /// <summary>The head a player wears when none is put on (the template's).</summary>
        public int DefaultHeadId { get { return playerTemplate.GetProperty("headId").GetInt32(); } }

        /// <summary>The player's kept bag (GetAllUserPropInfosResp), to be changed (under the lock).</summary>
        GetAllUserPropInfosResp Bag(long userId)
        {
            var bag = (GetAllUserPropInfosResp)Reply(typeof(GetAllUserPropInfosResp), userId);
            changed[Key(typeof(GetAllUserPropInfosResp), userId)] = bag;
            return bag;
        }

        /// <summary>Buys mall items for a player: the prices are taken from the player's gold (1001) or
        /// diamond (1002), the props are added to the player's kept bag (GetAllUserPropInfosResp). Returns the result
        /// code (200, 11014 not enough gold, 11015 not enough grass, 500 no such item) and the props bought.</summary>
        public int Buy(PlayerInfo player, List<int> mallIds, List<Prop> bought)
        {
            lock (gate)
            {
                var items = new List<MallItem>();
                foreach (var id in mallIds)
                {
                    var item = mall.Find(m => m.id == id);
                    if (item == null) return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                    items.Add(item);
                }
                long gold = 0, grass = 0;
                foreach (var item in items)
                {
                    if (item.price_type == 1001) gold += item.price;
                    else if (item.price_type == 1002) grass += item.price;
                    else return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                }
                if (gold > player.gold) return 11014;
                if (grass > player.diamond) return 11015;
                player.gold -= gold;
                player.diamond -= grass;
                var bag = Bag(player.userId);
                foreach (var item in items)
                {
                    // gold (1001) and grass (1002) bought go to the player
                    if (item.prop_id == 1001) { player.gold += item.count; bought.Add(new Prop { id = 1001, num = item.count }); continue; }
                    if (item.prop_id == 1002) { player.diamond += item.count; bought.Add(new Prop { id = 1002, num = item.count }); continue; }
                    var prop = bag.userProps.Find(p => p.id == item.prop_id);
                    if (prop == null) bag.userProps.Add(prop = new Prop { id = item.prop_id });
                    prop.num += item.count;
                    bought.Add(new Prop { id = item.prop_id, num = prop.num, expireDate = prop.expireDate });
                }
                Save();
                return com.melretra.server.yangyang.client.ProtocolConsts_Fields.SUCCESS;
            }
        }

        /// <summary>Gives a player rewards: gold (1, 1001) and grass (2, 1002, the player's diamond) to the player,
        /// other props to the kept bag.</summary>
        public void Grant(PlayerInfo player, List<Prop> rewards)
        {
            lock (gate)
            {
                var bag = Bag(player.userId);
                foreach (var r in rewards)
                {
                    if (r.id == 1 || r.id == 1001) player.gold += r.num;
                    else if (r.id == 2 || r.id == 1002) player.diamond += r.num;
                    else
                    {
                        var prop = bag.userProps.Find(p => p.id == r.id);
                        if (prop == null) bag.userProps.Add(prop = new Prop { id = r.id });
                        prop.num += r.num;
                    }
                }
                Save();
            }
        }

        /// <summary>The mall id that sells one of this prop (0 when none does).</summary>
        public int MallIdOf(int propId)
        {
            lock (gate) return mall.Find(m => m.prop_id == propId && m.count == 1)?.id ?? 0;
        }

        /// <summary>Opens one chest of the kept bag: its count goes down, the seed's loot (OpenTreasureBoxResp) is
        /// granted and its exp added to the chest's kept info (GetUserTreasureInfoResp, a level up at nextLevelExp).
        /// Null when the bag holds none.</summary>
        public OpenTreasureBoxResp OpenChest(PlayerInfo player, int chestId)
        {
            lock (gate)
            {
                var chest = Bag(player.userId).userProps.Find(p => p.id == chestId && p.num > 0);
                if (chest == null) return null;
                chest.num--;
                var loot = (OpenTreasureBoxResp)Reply(typeof(OpenTreasureBoxResp));
                loot.treasureTypeId = chestId;
                Change<GetUserTreasureInfoResp, bool>(m =>
                {
                    var t = m.userTreasure.Find(u => u.treasureTypeId == chestId);
                    if (t == null) return false;
                    t.treasureExp += loot.addExp;
                    if (t.nextLevelExp > 0 && t.treasureExp >= t.nextLevelExp) { t.treasureExp -= t.nextLevelExp; t.treasureLevel++; }
                    return true;
                }, player.userId);
                Grant(player, loot.lootRewards.finalProps);
                return loot;
            }
        }

        /// <summary>Takes a finished mission's rewards (the kept MyMissionStatusResp: its progress reached the
        /// mission's require, not completed yet): marks it completed and grants them. Null when it is not finished
        /// or was taken.</summary>
        public List<Prop> TakeMission(PlayerInfo player, int missionId)
        {
            lock (gate)
            {
                var mission = missions.Find(m => m.id == missionId);
                if (mission == null) return null;
                bool taken = Change<MyMissionStatusResp, bool>(m =>
                {
                    var st = m.missionStatus.Find(x => x.missionId == missionId);
                    if (st == null || st.completed || st.myProgress < mission.require) return false;
                    st.completed = true;
                    return true;
                });
                if (!taken) return null;
                Grant(player, mission.awards);
                return mission.awards;
            }
        }

        /// <summary>A player's warehouse (the seed's GetMyWareHouseInfoResp the first time): state 1 free with the
        /// next level's cost, 2 upgrading until finishTime (ms), level 10 the last. An upgrade whose time has come is
        /// finished here, as the server's clock does.</summary>
        public GetMyWareHouseInfoResp WareHouse(PlayerInfo player)
        {
            lock (gate)
            {
                if (!wareHouses.TryGetValue(player.userId, out var w))
                    wareHouses[player.userId] = w = (GetMyWareHouseInfoResp)Reply(typeof(GetMyWareHouseInfoResp));
                if (w.wareHouseState == 2 && w.finishTime <= DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) FinishWareHouse(w);
                w.upLevelExpend.Clear();
                var next = wareHouseLevels.Find(l => l.level == w.wareHouseLevel + 1);
                if (next != null) w.upLevelExpend.Add(new Prop { id = 1001, num = next.gold });
                Save();
                return w;
            }
        }

        void FinishWareHouse(GetMyWareHouseInfoResp w) { w.wareHouseLevel++; w.wareHouseState = 1; w.finishTime = 0; }

        /// <summary>Starts the upgrade to the next level: its gold is taken, the warehouse is busy for the level's
        /// seconds. Returns 200, 11014 not enough gold, or 500 (busy or at the last level).</summary>
        public int UpWareHouse(PlayerInfo player)
        {
            lock (gate)
            {
                var w = WareHouse(player);
                var next = wareHouseLevels.Find(l => l.level == w.wareHouseLevel + 1);
                if (w.wareHouseState != 1 || next == null) return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                if (next.gold > player.gold) return 11014;
                player.gold -= next.gold;
                w.wareHouseState = 2;
                w.finishTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + next.seconds * 1000L;
                Save();
                return com.melretra.server.yangyang.client.ProtocolConsts_Fields.SUCCESS;
            }
        }

        /// <summary>Finishes the running upgrade now for diamonds: one for each started five minutes left (the
        /// client's rule, GrassUpView). Returns 200, 11015 not enough diamonds, or 500 (no upgrade running).</summary>
        public int QuickUpWareHouse(PlayerInfo player)
        {
            lock (gate)
            {
                var w = WareHouse(player);
                if (w.wareHouseState != 2) return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                long diamonds = (long)TimeSpan.FromMilliseconds(w.finishTime - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()).TotalMinutes / 5 + 1;
                if (diamonds > player.diamond) return 11015;
                player.diamond -= diamonds;
                FinishWareHouse(w);
                Save();
                return com.melretra.server.yangyang.client.ProtocolConsts_Fields.SUCCESS;
            }
        }

        /// <summary>A player's challenge (the seed's MyChallengeInfoResp the first time), with the sign-in fee
        /// while not signed in.</summary>
        public MyChallengeInfoResp Challenge(PlayerInfo player)
        {
            lock (gate)
            {
                if (!challenges.TryGetValue(player.userId, out var c))
                    challenges[player.userId] = c = (MyChallengeInfoResp)Reply(typeof(MyChallengeInfoResp));
                c.signFee = c.signIn ? null : challengeFee;
                return c;
            }
        }

        /// <summary>Signs the player in: the fee (1001 gold, 1002 diamond) is taken, the run starts at 0 wins 0 losses.
        /// Returns 200, 11014/11015 not enough gold/diamonds, or 500 (signed in already).</summary>
        public int SignInChallenge(PlayerInfo player)
        {
            lock (gate)
            {
                var c = Challenge(player);
                if (c.signIn) return com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                if (challengeFee.id == 1001 && challengeFee.num > player.gold) return 11014;
                if (challengeFee.id == 1002 && challengeFee.num > player.diamond) return 11015;
                if (challengeFee.id == 1001) player.gold -= challengeFee.num; else player.diamond -= challengeFee.num;
                c.signIn = true;
                c.userChallengeInfo = new UserChallengeInfo { playerId = player.userId };
                Save();
                return com.melretra.server.yangyang.client.ProtocolConsts_Fields.SUCCESS;
            }
        }

        /// <summary>Ends the player's run and gives the rewards of its win count (the seed's challenge rewards, the same
        /// as the client's challenge_rewards_win_counts_N): gold and diamonds to the player, other props to the kept
        /// bag; nothing is exchanged (finalProps = oriProps). Null when the player is not signed in.</summary>
        public ExchangedProps TakeChallengeRewards(PlayerInfo player)
        {
            lock (gate)
            {
                var c = Challenge(player);
                if (!c.signIn) return null;
                var ex = new ExchangedProps();
                foreach (var r in challengeRewards[Math.Min(c.userChallengeInfo.winCount, challengeRewards.Count - 1)])
                {
                    ex.oriProps.Add(new Prop { id = r.id, num = r.num });
                    ex.finalProps.Add(new Prop { id = r.id, num = r.num });
                    if (r.id == 1001) player.gold += r.num;
                    else if (r.id == 1002) player.diamond += r.num;
                    else
                    {
                        var bag = Bag(player.userId);
                        var prop = bag.userProps.Find(p => p.id == r.id);
                        if (prop == null) bag.userProps.Add(prop = new Prop { id = r.id });
                        prop.num += r.num;
                    }
                }
                c.signIn = false;
                c.userChallengeInfo = null;
                Save();
                return ex;
            }
        }

        /// <summary>Gives a player a mail's attachment: gold (1 or 1001) and grass (2 or 1002) go to the player, any
        /// other prop to the kept bag (GetAllUserPropInfosResp).</summary>
        public void Take(PlayerInfo player, List<Prop> props)
        {
            lock (gate)
            {
                var bag = Bag(player.userId);
                foreach (var p in props)
                {
                    if (p.id == 1 || p.id == 1001) { player.gold += p.num; continue; }
                    if (p.id == 2 || p.id == 1002) { player.diamond += p.num; continue; }
                    var kept = bag.userProps.Find(b => b.id == p.id);
                    if (kept == null) bag.userProps.Add(kept = new Prop { id = p.id, expireDate = p.expireDate });
                    kept.num += p.num;
                }
                Save();
            }
        }

        /// <summary>Whether the player's kept bag holds this prop.</summary>
        public bool Owns(long userId, int propId)
        {
            lock (gate) return ((GetAllUserPropInfosResp)Reply(typeof(GetAllUserPropInfosResp), userId)).userProps.Exists(p => p.id == propId && p.num > 0);
        }

        /// <summary>Changes a player under the seed's lock.</summary>
        public void Change(PlayerInfo player, Action<PlayerInfo> change) { lock (gate) { change(player); Save(); } }

        public PlayerInfo Find(long userId, string token)
        {
            lock (gate) return players.Find(p => p.userId == userId && p.token == token);
        }

        /// <summary>Whether a third-party id is bound to a player already.</summary>
        public bool IsBound(string thirdId)
        {
            lock (gate) return !string.IsNullOrEmpty(thirdId) && thirdIds.ContainsKey(thirdId);
        }

        /// <summary>Binds a third-party id to this player (who is then no guest: isBindThirdId 2); false when
        /// the id is empty or bound to another player.</summary>
        public bool Bind(PlayerInfo player, string thirdId)
        {
            lock (gate)
            {
                if (string.IsNullOrEmpty(thirdId) || (thirdIds.TryGetValue(thirdId, out var owner) && owner != player.userId)) return false;
                thirdIds[thirdId] = player.userId;
                player.isBindThirdId = 2;
                Save();
                return true;
            }
        }

        /// <summary>A new player from the template: a new userId and token; a third-party id already known
        /// gets its player back.</summary>
        public PlayerInfo Register(RegisterReq req)
        {
            lock (gate)
            {
                if (!string.IsNullOrEmpty(req.thirdID) && thirdIds.TryGetValue(req.thirdID, out var known))
                    return players.Find(p => p.userId == known);
                var p = playerTemplate.Deserialize<PlayerInfo>(Json);
                long max = p.userId;
                foreach (var q in players) max = Math.Max(max, q.userId);
                p.userId = max + 1;
                p.token = Guid.NewGuid().ToString("N");
                p.createTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                p.isBindThirdId = string.IsNullOrEmpty(req.thirdID) ? 1 : 2;
                p.nickName = string.IsNullOrEmpty(req.nickName) ? (p.nickName ?? "") + p.userId % 10000 : req.nickName;
                players.Add(p);
                if (!string.IsNullOrEmpty(req.thirdID)) thirdIds[req.thirdID] = p.userId;
                Save();
                return p;
            }
        }
    }
}
