// The game server stand-in (a plain stand-in, not the real server): the requests of modes, rooms, the prop loadout and the table up to the resource-load push.
using System;
using System.Collections.Generic;
using System.Threading;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        /// <summary>A table a session sits at: its room (the room type of EnterTableReq), the two teams (the player in
        /// team 1, the seated opponent in team 2), whether both got ready and the room's settings.</summary>
        internal sealed class Table
        {
            public long Id;
            public int RoomType;
            public Seed.RoomSettings Settings;
            public PlayerInGame Me, Opponent;
            public bool Ready;
            public Timer Seat;
        }

        private readonly Dictionary<Session, Table> tables = new Dictionary<Session, Table>();
        private long lastTableId;

        /// <summary>The table the session sits at (null when none); the match itself goes on from here.</summary>
        internal Table TableOf(Session s) { lock (tables) return tables.TryGetValue(s, out var t) ? t : null; }

        bool Match(Session s, object payload, ref NotifyProtocol n)
        {
            switch (payload)
            {
                case RoomReq r:
                    // the rooms of the chosen mode
                    n.roomResp = seed.RoomsOf(r.modeId);
                    return true;
                case PropBagReq _ when s.Player != null:
                    // the battle props of the kept bag, the unlocked ones (skillid) from the seed
                    n.propBagResp = seed.PropBag(s.Player.userId);
                    return true;
                case SavePropHoleReq sh when s.Player != null:
                    // the loadout: only open holes, no more of a prop than the bag holds
                    if (!seed.SaveHoles(s.Player.userId, sh))
                    {
                        n.result = ErrorCodes_Fields.FAIL_PROP_COUNT_NOT_ENOUGH;
                        n.msg = "道具数量不足或战斗栏未开启";
                        return true;
                    }
                    n.savePropHoleResp = new SavePropHoleResp();
                    return true;
                case EnterTableReq e when s.Player != null:
                    return EnterTable(s, e, ref n);
                case ExitTableReq _ when s.Player != null:
                    Table left;
                    lock (tables) { if (tables.TryGetValue(s, out left) && !left.Ready) tables.Remove(s); }
                    if (left == null || left.Ready)
                    {
                        n.result = left == null ? ErrorCodes_Fields.FAIL_NOT_IN_ROOM : ErrorCodes_Fields.FAIL_ROOM_GAMING_CANNOT_EXIT;
                        n.msg = left == null ? "不在房间中" : "已在游戏中，不能退出房间";
                        return true;
                    }
                    left.Seat?.Dispose();
                    n.exitTableResp = new ExitTableResp();
                    return true;
                case GamePrepareReq _ when s.Player != null:
                    return Prepare(s, ref n);
            }
            return false;
        }

        /// <summary>Seats the player in team 1 of a new table of the room; the opponent joins team 2 after the seed's
        /// seat time (EnterTableBDC 304), or at once in the reply when the room's seatSeconds is 0.</summary>
        bool EnterTable(Session s, EnterTableReq e, ref NotifyProtocol n)
        {
            var settings = seed.Room(e.roomType);
            if (settings == null)
            {
                n.result = ErrorCodes_Fields.FAIL_ROOM_TYPE_NOT_EXIST;
                n.msg = "没有该类型的房间";
                return true;
            }
            var table = new Table
            {
                Id = Interlocked.Increment(ref lastTableId),
                RoomType = e.roomType,
                Settings = settings,
                Me = InGame(s.Player, seed.Loadout(s.Player.userId)),
                // a room whose opponent sits down with the player (the guided levels') seats him at once
                Opponent = settings.seatSeconds == 0 ? InGame(seed.Opponent, new List<Prop>()) : null,
            };
            lock (tables)
            {
                if (tables.ContainsKey(s))
                {
                    n.result = ErrorCodes_Fields.FAIL_ROOM_USER_ALREADY_IN_ROOM;
                    n.msg = "玩家已经在房间里面";
                    return true;
                }
                tables[s] = table;
            }
            n.enterTableResp = new EnterTableResp { roomType = e.roomType, roomId = table.Id };
            n.enterTableResp.team1.Add(table.Me);
            if (table.Opponent != null) { n.enterTableResp.team2.Add(table.Opponent); return true; }
            s.Send(n);
            n = null;
            table.Seat = new Timer(_ =>
            {
                lock (tables) { if (TableOf(s) != table || table.Opponent != null) return; table.Opponent = InGame(seed.Opponent, new List<Prop>()); }
                s.Send(new NotifyProtocol
                {
                    protocolId = ProtocolConsts_Fields.PROTOCOL_ROOM_ENTER_ROOM_BDC,
                    result = ProtocolConsts_Fields.SUCCESS,
                    enterTableBDC = new EnterTableBDC { newPlayer = table.Opponent, teamId = 2 },
                });
            }, null, (int)((settings.seatSeconds ?? seed.SeatSeconds) * 1000), Timeout.Infinite);
            return true;
        }

        /// <summary>Ready: both players get ready (GamePrepareBDC 501, the opponent ready at once) and the match's
        /// resources load (ResourceLoadBDC 503: the room's frame rate, rocks, fruit times and grass scores, both players
        /// with their props).</summary>
        bool Prepare(Session s, ref NotifyProtocol n)
        {
            var table = TableOf(s);
            if (table == null || table.Opponent == null)
            {
                n.result = table == null ? ErrorCodes_Fields.FAIL_NOT_IN_ROOM : ErrorCodes_Fields.FAIL_PLAYER_NOT_PREPARED;
                n.msg = table == null ? "不在房间中" : "对手还没有进入房间";
                return true;
            }
            table.Ready = true;
            n.gamePrepareResp = new GamePrepareResp();
            s.Send(n);
            n = null;
            foreach (var p in new[] { table.Me, table.Opponent })
            {
                p.gameStatus = Consts_Fields.GAME_STATUS_READY;
                s.Send(new NotifyProtocol
                {
                    protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_PREPARE_BDC,
                    result = ProtocolConsts_Fields.SUCCESS,
                    gamePrepareBDC = new GamePrepareBDC { userId = p.playerInfo.userId },
                });
            }
            var load = new ResourceLoadBDC
            {
                frameRate = table.Settings.frameRate,
                team1Score = table.Settings.team1Score,
                team2Score = table.Settings.team2Score,
            };
            load.groundRock.AddRange(table.Settings.groundRock);
            load.refreshFruitTime.AddRange(table.Settings.refreshFruitTime);
            load.playerInGame.Add(table.Me);
            load.playerInGame.Add(table.Opponent);
            s.Send(new NotifyProtocol
            {
                protocolId = ProtocolConsts_Fields.PROTOCOL_GAME_RESOURCSE_LOAD_BDC,
                result = ProtocolConsts_Fields.SUCCESS,
                resourceLoadBDC = load,
            });
            return true;
        }

        /// <summary>A player at a table: its head, the skin on each of the five sheep (the player's skin) and its props.</summary>
        static PlayerInGame InGame(PlayerInfo player, List<Prop> props)
        {
            var p = new PlayerInGame { playerInfo = player, headId = player.headId, gameStatus = Consts_Fields.GAME_STATUS_INIT, sheepEquipment = new SheepEquipment() };
            p.sheepEquipment.sheepEquipment1.Add(player.skinId);
            p.sheepEquipment.sheepEquipment2.Add(player.skinId);
            p.sheepEquipment.sheepEquipment3.Add(player.skinId);
            p.sheepEquipment.sheepEquipment4.Add(player.skinId);
            p.sheepEquipment.sheepEquipment5.Add(player.skinId);
            p.props.AddRange(props);
            return p;
        }
    }
}
