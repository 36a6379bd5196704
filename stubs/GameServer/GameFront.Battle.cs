// The game server stand-in (a plain stand-in, not the real server): the requests of the match itself: frames, the in-game requests' echoes and the settle.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Battle(Session s, object payload, ref NotifyProtocol n)
        {
            return false;
        }
    }
}
