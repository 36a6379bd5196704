// The game server stand-in (a plain stand-in, not the real server): the TCP game protocol.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;
using ProtoBuf;

namespace GameServerStandIn
{
    /// <summary>
    /// Framing on both ends: protobuf-net SerializeWithLengthPrefix / DeserializeWithLengthPrefix, Base128.
    /// Each ReqProtocol gets a NotifyProtocol: protocolId 900000 + request id, the same messageId, result 200,
    /// and the reply message in the NotifyProtocol property of the reply type, taken from the seed.
    /// </summary>
    internal sealed partial class GameFront
    {
        /// <summary>The ReqProtocol payload properties and, for each, the NotifyProtocol property answering it
        /// (type FooReq is answered by FooResp, or FooResq as InvitemessageResq; null when none, e.g. KeepAliveReq).</summary>
        internal static readonly List<(PropertyInfo req, PropertyInfo reply)> Payloads = MapPayloads();

        private readonly Seed seed;
        private TcpListener listener;
        private readonly List<Session> sessions = new List<Session>();
        private volatile bool stopping;

        private readonly Part[] parts;

        /// <summary>A part of the game whose requests are answered in a file of its own (GameFront.&lt;Part&gt;.cs):
        /// true when the payload is that part's, with the reply in n (n set to null when it was sent already).</summary>
        delegate bool Part(Session s, object payload, ref NotifyProtocol n);

        public GameFront(Seed seed)
        {
            this.seed = seed;
            parts = new Part[] { Shops, Social, Chat, Season, Guide, Match, Battle };
        }

        static List<(PropertyInfo, PropertyInfo)> MapPayloads()
        {
            var notify = typeof(NotifyProtocol).GetProperties();
            var list = new List<(PropertyInfo, PropertyInfo)>();
            foreach (var p in typeof(ReqProtocol).GetProperties())
            {
                var t = p.PropertyType;
                if (!t.IsClass || t == typeof(string) || !t.Name.EndsWith("Req")) continue;
                string stem = t.Name.Substring(0, t.Name.Length - 3);
                var reply = notify.FirstOrDefault(n => n.PropertyType.Name == stem + "Resp")
                    ?? notify.FirstOrDefault(n => n.PropertyType.Name == stem + "Resq")
                    ?? notify.FirstOrDefault(n => string.Equals(n.Name, p.Name.Substring(0, p.Name.Length - 3) + "Resp", StringComparison.OrdinalIgnoreCase));
                list.Add((p, reply));
            }
            return list;
        }

        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer tcp" }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            stopping = true;
            try { listener?.Stop(); } catch (Exception) { }
            lock (sessions) { foreach (var s in sessions) s.Close(); sessions.Clear(); }
        }

        void AcceptLoop()
        {
            while (!stopping)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                var s = new Session(client);
                lock (sessions) sessions.Add(s);
                new Thread(() => Serve(s)) { IsBackground = true, Name = "GameServer session" }.Start();
            }
        }

        void Serve(Session s)
        {
            try
            {
                while (!stopping)
                {
                    var req = Serializer.DeserializeWithLengthPrefix<ReqProtocol>(s.Stream, PrefixStyle.Base128);
                    if (req == null) break;
                    var reply = Answer(s, req);
                    if (reply != null) s.Send(reply);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is ProtoException || e is InvalidOperationException)
            {
                if (!stopping) GameServer.Log("session closed: " + e.Message);
            }
            finally
            {
                s.Close();
                lock (sessions) sessions.Remove(s);
            }
        }

        /// <summary>The reply to one request (null when it was sent already, ahead of the pushes it leads to).
        /// Each player has his own mails (taking an attachment adds its props to the player, refused when taken
        /// already or expired); a changed name goes to the player and a PlayerInfoChangeBDC, a refused one
        /// gets its error code only; a bound third-party id is kept on the player (a third-party register finds it).</summary>
        internal NotifyProtocol Answer(Session s, ReqProtocol req)
        {
            var n = new NotifyProtocol
            {
                protocolId = ProtocolConsts_Fields.RESP_PROTOCOL_DT + req.protocolId,
                messageId = req.messageId,
                result = ProtocolConsts_Fields.SUCCESS,
            };
            var (reqProp, replyProp) = Payloads.FirstOrDefault(p => p.req.GetValue(req) != null);
            if (reqProp == null)
            {
                n.result = ProtocolConsts_Fields.FAIL;
                n.msg = "请求没有内容 (the request carries no payload)";
                return n;
            }
            object payload = reqProp.GetValue(req);
            GameServer.Log("user " + (s.Player?.userId ?? 0) + " " + req.protocolId + " " + reqProp.PropertyType.Name + " #" + req.messageId);
            foreach (var part in parts)
                if (part(s, payload, ref n)) return n;
            switch (payload)
            {
                case RegisterReq r:
                    var created = seed.Register(r);
                    s.Player = created;
                    var reg = (RegisterResp)seed.Reply(typeof(RegisterResp));
                    reg.player = created;
                    n.registerResp = reg;
                    return n;
                case LoginReq l:
                    var found = seed.Find(l.userID, l.token);
                    if (found == null)
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "登录失败：账号或令牌不对 (no player with this userID and token)";
                        return n;
                    }
                    s.Player = found;
                    var login = (LoginResp)seed.Reply(typeof(LoginResp));
                    login.player = found;
                    ReturnToTable(found, login);
                    n.loginResp = login;
                    return n;
                case ChangeNameReq c when s.Player != null:
                    n.result = ChangeNameRefusal(c.changeName, s.Player);
                    if (n.result != ProtocolConsts_Fields.SUCCESS) return n;
                    seed.Change(s.Player, p => { p.nickName = c.changeName; if (p.changeNameCard > 0) p.changeNameCard--; });
                    replyProp.SetValue(n, seed.Reply(replyProp.PropertyType));
                    s.Send(n);
                    Push(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_PLAYER_CHANGED_BDC, result = ProtocolConsts_Fields.SUCCESS, playerInfoChangeBDC = new PlayerInfoChangeBDC { player = s.Player } }, s.Player.userId);
                    return null;
                case BuyMallPropReq b when s.Player != null:
                    var bought = new List<Prop>();
                    n.result = seed.Buy(s.Player, b.mallId, bought);
                    if (n.result != ProtocolConsts_Fields.SUCCESS)
                    {
                        n.msg = n.result == 11014 ? "金币不足" : n.result == 11015 ? "嫩草不足" : "没有这个商品";
                        return n;
                    }
                    PushPlayer(s.Player);
                    PushBag(s.Player);
                    n.buyMallPropResp = new BuyMallPropResp();
                    n.buyMallPropResp.props.AddRange(bought);
                    return n;
                case ChangeHeadReq h when s.Player != null:
                    // 1 puts the head on (it must be in the bag), 2 takes it off (back to the default head)
                    if (h.headState == 1 && h.headId != seed.DefaultHeadId && !seed.Owns(s.Player.userId, h.headId))
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "没有这个头像";
                        return n;
                    }
                    seed.Change(s.Player, p => p.headId = h.headState == 2 ? seed.DefaultHeadId : h.headId);
                    PushPlayer(s.Player);
                    n.changeHeadResp = new ChangeHeadResp { headState = h.headState };
                    return n;
                case ChangeMyGameSettingReq c when s.Player != null:
                    seed.Change<GetMyGameSettingResp, bool>(m => { if (c.chatSet != 0) m.chatSet = c.chatSet; if (c.inviteSet != 0) m.inviteSet = c.inviteSet; return true; }, s.Player.userId);
                    break;
                case CheckBindPlayerReq cb:
                    n.checkBindPlayerResp = new CheckBindPlayerResp { binded = seed.IsBound(cb.thirdId) };
                    return n;
                case BindThirdIdReq b when s.Player != null:
                    if (!seed.Bind(s.Player, b.thirdId))
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "绑定失败：该账号已绑定其他玩家 (the third id is empty or bound to another player)";
                        return n;
                    }
                    n.bindThirdIdResp = new BindThirdIdResp();
                    return n;
                case ReadEmailReq r when s.Player != null:
                    // auto-delete removes a read mail only when it holds no attachment left to take
                    seed.Change<GetUserEmailResp, bool>(m => Mail(m, r.emailId, r.isDelete && m.email.Exists(e => e.id == r.emailId && (e.prop.Count == 0 || e.isReceive)), e => e.isRead = true), s.Player.userId);
                    break;
                case TakeEmailAttachmentReq t when s.Player != null:
                    var taken = seed.Change<GetUserEmailResp, Email>(m => m.email.Find(e => e.id == t.emailId), s.Player.userId);
                    if (taken == null || taken.isReceive || taken.expireDate < DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = taken == null ? "没有这封邮件" : taken.isReceive ? "附件已领取" : "邮件已过期";
                        return n;
                    }
                    seed.Change<GetUserEmailResp, bool>(m => Mail(m, t.emailId, t.isDelete, e => { e.isRead = true; e.isReceive = true; }), s.Player.userId);
                    seed.Take(s.Player, taken.prop);
                    PushPlayer(s.Player);
                    n.takeEmailAttachmentResp = new TakeEmailAttachmentResp { rewards = new ExchangedProps() };
                    n.takeEmailAttachmentResp.rewards.oriProps.AddRange(taken.prop);
                    n.takeEmailAttachmentResp.rewards.finalProps.AddRange(taken.prop);
                    return n;
                case RemoveEmailReq d when s.Player != null:
                    seed.Change<GetUserEmailResp, bool>(m => Mail(m, d.emailId, true, e => { }), s.Player.userId);
                    break;
                case OpenTreasureBoxReq o when s.Player != null:
                    var loot = seed.OpenChest(s.Player, o.treasureTypeId);
                    if (loot == null)
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "没有可开启的宝箱";
                        return n;
                    }
                    PushPlayer(s.Player);
                    n.openTreasureBoxResp = loot;
                    return n;
                case BuyPropReq bp when s.Player != null:
                    // a prop is sold by the mall item that sells one of it
                    var ids = new List<int>();
                    foreach (var p in bp.prop) for (int i = 0; i < Math.Max(1, p.num); i++) ids.Add(seed.MallIdOf(p.id));
                    var got = new List<Prop>();
                    n.result = seed.Buy(s.Player, ids, got);
                    if (n.result != ProtocolConsts_Fields.SUCCESS)
                    {
                        n.msg = n.result == 11014 ? "金币不足" : n.result == 11015 ? "嫩草不足" : "没有这个商品";
                        return n;
                    }
                    PushPlayer(s.Player);
                    PushBag(s.Player);
                    n.buyPropResp = new BuyPropResp();
                    n.buyPropResp.prop.AddRange(got);
                    return n;
                case TakeFreshManSignRewardsReq _ when s.Player != null:
                    // the five days after registering: today's day (1..5) is taken once
                    int freshDay = (DateTime.Now.Date - DateTimeOffset.FromUnixTimeMilliseconds(s.Player.createTime).LocalDateTime.Date).Days + 1;
                    var fresh = seed.Change<GetFreshManSignInfoResp, FreshManSignInfo>(m =>
                    {
                        var info = m.freshManSignInfos.Find(i => i.day == freshDay);
                        if (info == null || m.tookDays.Contains(freshDay)) return null;
                        m.tookDays.Add(freshDay);
                        return info;
                    }, s.Player.userId);
                    if (fresh == null)
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "今日奖励已领取或活动已结束";
                        return n;
                    }
                    seed.Grant(s.Player, fresh.rewards);
                    PushPlayer(s.Player);
                    n.takeFreshManSignRewardsResp = new TakeFreshManSignRewardsResp { rewards = new ExchangedProps() };
                    n.takeFreshManSignRewardsResp.rewards.oriProps.AddRange(fresh.rewards);
                    n.takeFreshManSignRewardsResp.rewards.finalProps.AddRange(fresh.rewards);
                    return n;
                case TakeMissionRewardsReq tm when s.Player != null:
                    var awards = seed.TakeMission(s.Player, tm.missionId);
                    if (awards == null)
                    {
                        n.result = ErrorCodes_Fields.FAIL_MISSION_REQUIRED_UNREACH;
                        n.msg = "任务未完成或奖励已领取";
                        return n;
                    }
                    PushPlayer(s.Player);
                    n.takeMissionRewardsResp = new TakeMissionRewardsResp { missionId = tm.missionId, rewards = new ExchangedProps() };
                    n.takeMissionRewardsResp.rewards.oriProps.AddRange(awards);
                    n.takeMissionRewardsResp.rewards.finalProps.AddRange(awards);
                    return n;
                case AskAdvertisementCodeReq _ when s.Player != null:
                    // a code for one rewarded ad while rewards are left (22002 when none is)
                    if (((GetPlayerUntakeAdvertisementRewardCountResp)seed.Reply(typeof(GetPlayerUntakeAdvertisementRewardCountResp), s.Player.userId)).advertisementCount <= 0)
                    {
                        n.result = 22002;
                        n.msg = "今日观看次数已用完";
                        return n;
                    }
                    s.AdCode = Guid.NewGuid().ToString("N");
                    n.askAdvertisementCodeResp = new AskAdvertisementCodeResp { advertisementCode = s.AdCode };
                    return n;
                case CheckAdvertisementCodeReq ck when s.Player != null:
                    // the code asked for: the seed's rewards of the type asked (1001 gold, 1002 grass), one reward fewer left; any other code gets nothing
                    if (string.IsNullOrEmpty(ck.advertisementCode) || ck.advertisementCode != s.AdCode)
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "广告码无效";
                        return n;
                    }
                    s.AdCode = null;
                    seed.Change<GetPlayerUntakeAdvertisementRewardCountResp, bool>(m => { m.advertisementCount--; return true; }, s.Player.userId);
                    var adRewards = new CheckAdvertisementCodeResp();
                    adRewards.rewards.AddRange(((CheckAdvertisementCodeResp)seed.Reply(typeof(CheckAdvertisementCodeResp))).rewards.FindAll(p => p.id == ck.advertisementType));
                    seed.Grant(s.Player, adRewards.rewards);
                    PushPlayer(s.Player);
                    n.checkAdvertisementCodeResp = adRewards;
                    return n;
                case RecordShareReq _ when s.Player != null:
                    // a share today: one more share reward to take
                    seed.Change<GetShareRewardInfoResp, bool>(m => { m.todayTotal++; m.todayRemain++; return true; }, s.Player.userId);
                    break;
                case TakeShareRewardReq _ when s.Player != null:
                    // yesterday's rewards left first, else today's: one grass a share
                    int shareTaken = seed.Change<GetShareRewardInfoResp, int>(m =>
                    {
                        int take;
                        if (m.yesterdayRemain != 0) { take = m.yesterdayRemain; m.yesterdayRemain = 0; }
                        else { take = m.todayRemain; m.todayRemain = 0; }
                        m.totalTaken += take;
                        return take;
                    }, s.Player.userId);
                    if (shareTaken == 0)
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "没有可领取的分享奖励";
                        return n;
                    }
                    seed.Grant(s.Player, new List<Prop> { new Prop { id = 1002, num = shareTaken } });
                    PushPlayer(s.Player);
                    n.takeShareRewardResp = new TakeShareRewardResp { takeCount = shareTaken };
                    return n;
                case TakeWeeklySignRewardsReq w when s.Player != null:
                    // a day of the week (1..7, or 101.. on Sunday) is taken once; one weekday a day, only today's: the week's
                    // next day (the days taken + 1, as the client opens it), on Sunday any day again (101..)
                    bool sunday = DateTime.Now.DayOfWeek == DayOfWeek.Sunday;
                    var weekly = seed.Change<GetWeeklySignInfoResp, FreshManSignInfo>(m =>
                    {
                        var info = m.weeklySignInfos.Find(i => i.day == w.takeDay % 100);
                        if (info == null || m.tookDays.Contains(w.takeDay) || (w.takeDay < 100 && m.isTook)) return null;
                        if (sunday ? w.takeDay < 100 : w.takeDay != m.tookDays.Count + 1) return null;
                        m.tookDays.Add(w.takeDay);
                        if (w.takeDay < 100) m.isTook = true;
                        return info;
                    }, s.Player.userId);
                    if (weekly == null)
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "今日奖励已领取";
                        return n;
                    }
                    seed.Grant(s.Player, weekly.rewards);
                    PushPlayer(s.Player);
                    n.takeWeeklySignRewardsResp = new TakeWeeklySignRewardsResp { rewards = new ExchangedProps() };
                    n.takeWeeklySignRewardsResp.rewards.oriProps.AddRange(weekly.rewards);
                    n.takeWeeklySignRewardsResp.rewards.finalProps.AddRange(weekly.rewards);
                    return n;
                case GetMyWareHouseInfoReq _ when s.Player != null:
                    n.getMyWareHouseInfoResp = seed.WareHouse(s.Player);
                    return n;
                case UpMyWareHouseLevelReq _ when s.Player != null:
                    n.result = seed.UpWareHouse(s.Player);
                    if (n.result != ProtocolConsts_Fields.SUCCESS) { n.msg = n.result == 11014 ? "金币不足" : "草场不能升级"; return n; }
                    PushPlayer(s.Player);
                    n.upMyWareHouseLevelResp = new UpMyWareHouseLevelResp { finishTime = seed.WareHouse(s.Player).finishTime };
                    return n;
                case QuickUpMyWareHouseLevelReq _ when s.Player != null:
                    n.result = seed.QuickUpWareHouse(s.Player);
                    if (n.result != ProtocolConsts_Fields.SUCCESS) { n.msg = n.result == 11015 ? "嫩草不足" : "草场没有在升级"; return n; }
                    PushPlayer(s.Player);
                    n.quickUpMyWareHouseLevelResp = new QuickUpMyWareHouseLevelResp();
                    s.Send(n);
                    // the upgrade is done: UpMyWareHouseLevelBDC (243)
                    Push(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_UP_MY_WAREHOUSE_LEVEL_BDC, result = ProtocolConsts_Fields.SUCCESS, upMyWareHouseLevelBDC = new UpMyWareHouseLevelBDC() }, s.Player.userId);
                    return null;
                case MyChallengeInfoReq _ when s.Player != null:
                    n.myChallengeInfoResp = seed.Challenge(s.Player);
                    return n;
                case SignInChallengeReq _ when s.Player != null:
                    n.result = seed.SignInChallenge(s.Player);
                    if (n.result != ProtocolConsts_Fields.SUCCESS) { n.msg = n.result == 11014 ? "金币不足" : n.result == 11015 ? "嫩草不足" : "已经报名"; return n; }
                    PushPlayer(s.Player);
                    break;
                case TakeChallengeRewardsReq _ when s.Player != null:
                    var rewards = seed.TakeChallengeRewards(s.Player);
                    if (rewards == null) { n.result = ProtocolConsts_Fields.FAIL; n.msg = "没有报名"; return n; }
                    PushPlayer(s.Player);
                    n.takeChallengeRewardsResp = new TakeChallengeRewardsResp { rewards = rewards };
                    return n;
                case GetUserUnreadEmailCountReq _ when s.Player != null:
                    n.getUserUnreadEmailCountResp = new GetUserUnreadEmailCountResp
                    {
                        emailCount = seed.Change<GetUserEmailResp, int>(m => m.email.Count(e => !e.isRead), s.Player.userId),
                    };
                    return n;
            }
            // a connection that has not logged in (a new one after a drop) gets only the version and the keep-alive: the client logs in again on 10005
            if (s.Player == null && !(payload is VersionReq || payload is KeepAliveReq))
            {
                n.result = ErrorCodes_Fields.FAIL_USER_NOT_LOGIN;
                n.msg = "玩家未登录";
                return n;
            }
            if (replyProp != null)
                replyProp.SetValue(n, seed.Reply(replyProp.PropertyType, s.Player?.userId ?? 0));
            return n;
        }

        /// <summary>PlayerInfoChangeBDC (210) with the player as the server now has it, to the player's sessions
        /// (sent ahead of the reply to the request that changed it).</summary>
        void PushPlayer(PlayerInfo player)
        {
            Push(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_PLAYER_CHANGED_BDC, result = ProtocolConsts_Fields.SUCCESS, playerInfoChangeBDC = new PlayerInfoChangeBDC { player = player } }, player.userId);
        }

        /// <summary>Why a new name is refused (SUCCESS when it is not): an empty name or one holding anything but letters
        /// and digits breaks the name rule (NAME_NOT_CORRECT_RULE 10006), a name another player has is taken (NAME_REPEAT 10017).</summary>
        int ChangeNameRefusal(string name, PlayerInfo player)
        {
            if (string.IsNullOrEmpty(name) || !name.All(char.IsLetterOrDigit)) return ErrorCodes_Fields.NAME_NOT_CORRECT_RULE;
            if (seed.Players.Any(p => p != player && p.nickName == name)) return ErrorCodes_Fields.NAME_REPEAT;
            return ProtocolConsts_Fields.SUCCESS;
        }

        /// <summary>Marks (or removes) one mail of the kept mail list.</summary>
        static bool Mail(GetUserEmailResp mails, long id, bool remove, Action<Email> mark)
        {
            var e = mails.email.Find(m => m.id == id);
            if (e == null) return false;
            mark(e);
            if (remove) mails.email.Remove(e);
            return true;
        }

        public void Push(NotifyProtocol push, long userId)
        {
            Session[] all;
            lock (sessions) all = sessions.ToArray();
            if (Missed(push, userId, all)) return;
            foreach (var s in all)
                if (s.Player != null && (userId == 0 || s.Player.userId == userId))
                    s.Send(push);
        }

        internal sealed class Session
        {
            private readonly TcpClient client;
            public readonly NetworkStream Stream;
            public PlayerInfo Player;
            public string AdCode;

            public Session(TcpClient client) { this.client = client; Stream = client.GetStream(); }

            public void Send(NotifyProtocol n)
            {
                try
                {
                    var buffer = new MemoryStream();
                    Serializer.SerializeWithLengthPrefix(buffer, n, PrefixStyle.Base128);
                    lock (this) Stream.Write(buffer.GetBuffer(), 0, (int)buffer.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException) { Close(); }
            }

            public void Close() { try { client.Close(); } catch (Exception) { } }
        }
    }
}
