// The game server stand-in (a plain stand-in, not the real server): the requests of season and rank, challenge and battle reports.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Season(Session s, object payload, ref NotifyProtocol n)
        {
            // the pushes waiting for a player (a new season 319, a rank-level change 320) go out once he is back,
            // ahead of the reply to his first request after logging in
            if (s.Player != null)
                foreach (var push in seed.TakePushes(s.Player.userId)) s.Send(push);
            return false;
        }
    }
}
