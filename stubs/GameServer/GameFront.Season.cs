// The game server stand-in (a plain stand-in, not the real server): the requests of season and rank, challenge and battle reports.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Season(Session s, object payload, ref NotifyProtocol n)
        {
            return false;
        }
    }
}
