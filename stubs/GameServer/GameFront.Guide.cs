// The game server stand-in (a plain stand-in, not the real server): the requests of the tutorial, replays, reconnect and the missed pushes.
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
