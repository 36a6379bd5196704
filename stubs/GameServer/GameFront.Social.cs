// The game server stand-in (a plain stand-in, not the real server): the requests of friends, follows, search and the friend rank list.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Social(Session s, object payload, ref NotifyProtocol n)
        {
            return false;
        }
    }
}
