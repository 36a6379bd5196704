// The game server stand-in (a plain stand-in, not the real server): the requests of the tutorial, replays, reconnect and the missed pushes.
using System.Collections.Generic;
using System.Linq;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Guide(Session s, object payload, ref NotifyProtocol n)
        {
            switch (payload)
            {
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

        /// <summary>A match relayed to its end: its round goes into the battle reports (GetGameRoundRecordListResp: the
        /// table's id and room type, the player in team1, the opponent in team2, the settle's scores and winner) and its
        /// frames are kept as the round's recording, ahead of them the resource load (503) the table began with.</summary>
        internal void Recorded(Session s, List<GameFrameBDC> frames)
        {
            var table = TableOf(s);
            var settle = frames.Count > 0 ? frames[frames.Count - 1].notifyProtocol.Find(p => p.protocolId == 517)?.settleRepotBDC : null;
            if (table == null || table.Opponent == null || settle == null) return;
            var load = new ResourceLoadBDC { frameRate = table.Settings.frameRate, team1Score = table.Settings.team1Score, team2Score = table.Settings.team2Score };
            load.groundRock.AddRange(table.Settings.groundRock);
            load.refreshFruitTime.AddRange(table.Settings.refreshFruitTime);
            load.playerInGame.Add(table.Me);
            load.playerInGame.Add(table.Opponent);
            var first = new GameFrameBDC { frameId = 1, validFrameId = 1, sysTime = frames.Count > 0 ? frames[0].sysTime - table.Settings.frameRate : 0 };
            first.notifyProtocol.Add(new NotifyProtocol { protocolId = 503, result = 200, resourceLoadBDC = load });
            var video = new List<NotifyProtocol> { new NotifyProtocol { protocolId = 500, result = 200, gameFrameBDC = first } };
            video.AddRange(frames.Select(f => new NotifyProtocol { protocolId = 500, result = 200, gameFrameBDC = f }));

            var round = new GameRoundRecord { roomId = table.Id, roomTypeId = table.RoomType, winTeam = settle.winTeam };
            round.team1.Add(table.Me.playerInfo.userId);
            round.team2.Add(table.Opponent.playerInfo.userId);
            round.team1Score = settle.playerSettleInfo.Find(p => p.playerId == table.Me.playerInfo.userId)?.fightScore ?? 0;
            round.team2Score = settle.playerSettleInfo.Find(p => p.playerId == table.Opponent.playerInfo.userId)?.fightScore ?? 0;
            // the one who gave up (520) escaped
            long gaveUp = frames.SelectMany(f => f.notifyProtocol).FirstOrDefault(p => p.protocolId == 520)?.playerGiveUpBDC?.userId ?? 0;
            round.settleDetail.Add(new SettleDetail { userId = table.Me.playerInfo.userId, escape = gaveUp == table.Me.playerInfo.userId });
            round.settleDetail.Add(new SettleDetail { userId = table.Opponent.playerInfo.userId, escape = gaveUp == table.Opponent.playerInfo.userId });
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
    }
}
