// The game server stand-in (a plain stand-in, not the real server): the requests of the tutorial, replays, reconnect and the missed pushes.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Guide(Session s, object payload, ref NotifyProtocol n)
        {
            return false;
        }
    }
}
