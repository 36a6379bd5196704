// The game server stand-in (a plain stand-in, not the real server): the requests of the tutorial, replays, reconnect and the missed pushes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Guide(Session s, object payload, ref NotifyProtocol n)
        {
            if (s.Player != null) DropOn(s, payload);
            switch (payload)
            {
                case GameReGetCommndReq _ when s.Player == null:
                    // a new connection (after a drop) that has not logged in again: the client logs in on 10005
                    n.result = ErrorCodes_Fields.FAIL_USER_NOT_LOGIN;
                    n.msg = "玩家未登录";
                    return true;
                case EnterTableReq e when s.Player != null && e.tableId != 0 && e.tableId <= Interlocked.Read(ref lastTableId):
                    return ReEnterTable(s, e, ref n);
                case GetFinishedFreshmanGuideReq _ when s.Player != null:
                    n.getFinishedFreshmanGuideResp = new GetFinishedFreshmanGuideResp();
                    n.getFinishedFreshmanGuideResp.guideNames.AddRange(seed.FinishedGuides(s.Player));
                    return true;
                case MarkFinishedFreshmanGuideReq m when s.Player != null:
                    seed.MarkGuides(s.Player, m.guideNames);
                    n.markFinishedFreshmanGuideResp = new MarkFinishedFreshmanGuideResp();
                    return true;
                case GetGameRecordVideoReq v when s.Player != null:
                    // a saved round's recording: its frames (GameFrameBDC 500), the first one the resource load (503)
                    var video = seed.Video(s.Player, v.roomId);
                    if (video == null)
                    {
                        n.result = com.melretra.server.yangyang.client.ProtocolConsts_Fields.FAIL;
                        n.msg = "录像不存在";
                        return true;
                    }
                    n.getGameRecordVideoResp = new GetGameRecordVideoResp { roomId = v.roomId };
                    n.getGameRecordVideoResp.notifyProtocol.AddRange(video);
                    return true;
                case MsgReGetCommndReq _ when s.Player != null:
                    // the pushes sent to the player while no session of it was logged in
                    n.msgReGetCommndResp = new MsgReGetCommndResp();
                    n.msgReGetCommndResp.notifyProtocol.AddRange(seed.TakeMissed(s.Player.userId));
                    return true;
            }
            return false;
        }

        /// <summary>A match relayed to its end: its round (made by the settle) goes into the battle reports
        /// (GetGameRoundRecordListResp) and its frames are kept as the round's recording, ahead of them the resource load
        /// (503) the table began with.</summary>
        internal void Recorded(Session s, List<GameFrameBDC> frames, GameRoundRecord round)
        {
            var table = TableOf(s);
            var settle = frames.Count > 0 ? frames[frames.Count - 1].notifyProtocol.Find(p => p.protocolId == ProtocolConsts_Fields.PROTOCOL_GAME_SETTLET_REPORT_BDC)?.settleRepotBDC : null;
            if (table == null || table.Opponent == null || settle == null) return;
            var load = new ResourceLoadBDC { frameRate = table.Settings.frameRate, team1Score = table.Settings.team1Score, team2Score = table.Settings.team2Score };
            load.groundRock.AddRange(table.Settings.groundRock);
            load.refreshFruitTime.AddRange(table.Settings.refreshFruitTime);
            load.playerInGame.Add(table.Me);
            load.playerInGame.Add(table.Opponent);
            var first = new GameFrameBDC { frameId = 1, validFrameId = 1, sysTime = frames.Count > 0 ? frames[0].sysTime - table.Settings.frameRate : 0 };
            first.notifyProtocol.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_RESOURCSE_LOAD_BDC, result = ProtocolConsts_Fields.SUCCESS, resourceLoadBDC = load });
            var video = new List<NotifyProtocol> { new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_FRAME_BDC, result = ProtocolConsts_Fields.SUCCESS, gameFrameBDC = first } };
            video.AddRange(frames.Select(f => new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_FRAME_BDC, result = ProtocolConsts_Fields.SUCCESS, gameFrameBDC = f }));

            seed.KeepRound(round, video);
        }

        /// <summary>A push to one player none of whose sessions is logged in is kept for the player's catch-up
        /// (MsgReGetCommndReq); true when it was kept.</summary>
        bool Missed(NotifyProtocol push, long userId, Session[] all)
        {
            if (userId == 0 || all.Any(s => s.Player != null && s.Player.userId == userId)) return false;
            seed.KeepMissed(userId, push);
            return true;
        }

        /// <summary>Drops asked for by tests (GameServer.Drop): by player, the request type name, how many more of it come
        /// in before the drop, whether the table stays.</summary>
        private readonly Dictionary<long, (string request, int left, bool keepTable)> drops = new Dictionary<long, (string, int, bool)>();

        internal void Drop(long userId, string onRequest, int nth, bool keepTable)
        {
            if (onRequest == null) { DropNow(userId, keepTable); return; }
            lock (drops) drops[userId] = (onRequest, nth, keepTable);
        }

        /// <summary>A request of the player a drop waits for: the connection drops as it comes in (the request is still taken).</summary>
        void DropOn(Session s, object payload)
        {
            bool keepTable;
            lock (drops)
            {
                if (!drops.TryGetValue(s.Player.userId, out var d) || d.request != payload.GetType().Name) return;
                if (--d.left > 0) { drops[s.Player.userId] = d; return; }
                drops.Remove(s.Player.userId);
                keepTable = d.keepTable;
            }
            DropNow(s.Player.userId, keepTable);
        }

        /// <summary>Closes the player's connections; without keepTable its table and match go too.</summary>
        void DropNow(long userId, bool keepTable)
        {
            Session[] mine;
            lock (sessions) mine = sessions.Where(x => x.Player != null && x.Player.userId == userId).ToArray();
            foreach (var s in mine)
            {
                if (!keepTable)
                {
                    Fight f;
                    lock (tables) tables.Remove(s);
                    lock (fights) { fights.TryGetValue(s, out f); fights.Remove(s); }
                    f?.End();
                }
                s.Close();
            }
        }

        /// <summary>A player who logs in while its match goes on (its connection had dropped) is told its room and table
        /// (LoginResp.roomInfo, tableId) to enter again.</summary>
        void ReturnToTable(PlayerInfo player, LoginResp login)
        {
            Table table = null;
            lock (tables)
                lock (fights)
                    foreach (var kv in tables)
                        if (kv.Value.Me.playerInfo.userId == player.userId && fights.TryGetValue(kv.Key, out var f) && !f.Over) table = kv.Value;
            if (table == null) return;
            login.roomInfo = ((RoomResp)seed.Reply(typeof(RoomResp))).roomInfo.Find(r => r.id == table.RoomType) ?? new RoomInfo { id = table.RoomType };
            login.tableId = table.Id;
        }

        /// <summary>EnterTableReq with the id of a table this server made: the player sits down again at its table (from the
        /// new connection the match's frames now go to); a table that is gone is 12006.</summary>
        bool ReEnterTable(Session s, EnterTableReq e, ref NotifyProtocol n)
        {
            Session at = null;
            Table table = null;
            lock (tables)
            {
                foreach (var kv in tables)
                    if (kv.Value.Id == e.tableId && kv.Value.Me.playerInfo.userId == s.Player.userId) { at = kv.Key; table = kv.Value; }
                if (table != null && at != s) { tables.Remove(at); tables[s] = table; }
            }
            if (table == null)
            {
                n.result = ErrorCodes_Fields.FAIL_ROOM_NOT_EXIST;
                n.msg = "房间不存在";
                return true;
            }
            if (at != s)
            {
                Fight f;
                lock (fights) { if (fights.TryGetValue(at, out f)) { fights.Remove(at); fights[s] = f; } }
                f?.Rejoin(s);
            }
            n.enterTableResp = new EnterTableResp { roomType = table.RoomType, roomId = table.Id };
            n.enterTableResp.team1.Add(table.Me);
            if (table.Opponent != null) n.enterTableResp.team2.Add(table.Opponent);
            return true;
        }

        internal sealed partial class Fight
        {
            /// <summary>How long a match waits for a player whose connection dropped before its table is gone.</summary>
            const int AwaySeconds = 30;
            DateTime awaySince;

            /// <summary>The player's connection is gone: the next frame says so (PlayerAFKBDC 204) and the match goes on, its
            /// frames kept, while the player may come back; past AwaySeconds the table is gone (true: no more frames).</summary>
            bool Gone()
            {
                if (s.Stream.CanWrite) return false;
                if (awaySince == default)
                {
                    awaySince = DateTime.UtcNow;
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_PLAYER_AFK_BDC, result = ProtocolConsts_Fields.SUCCESS, playerAFKBDC = new PlayerAFKBDC { playerId = Me } });
                }
                if (DateTime.UtcNow - awaySince < TimeSpan.FromSeconds(AwaySeconds)) return false;
                lock (front.tables) if (front.tables.TryGetValue(s, out var t) && t.Me.playerInfo.userId == Me) front.tables.Remove(s);
                return true;
            }

            /// <summary>The player sat down again from a new connection: the frames go there, the next one says so
            /// (PlayerResumeGameBDC 206).</summary>
            public void Rejoin(Session to)
            {
                lock (gate)
                {
                    s = to;
                    awaySince = default;
                    pending.Add(new NotifyProtocol { protocolId = ProtocolConsts_Fields.PROTOCOL_PLAYER_RESUME_GAME_BDC, result = ProtocolConsts_Fields.SUCCESS, playerResumeGameBDC = new PlayerResumeGameBDC { playerId = Me } });
                }
            }

            /// <summary>The table is gone: no more frames.</summary>
            public void End() { lock (gate) Stop(); }
        }
    }
}
