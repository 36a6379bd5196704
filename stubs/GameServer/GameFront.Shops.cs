// The game server stand-in (a plain stand-in, not the real server): the requests of the shops, the bag and the clothes.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Shops(Session s, object payload, ref NotifyProtocol n)
        {
            return false;
        }
    }
}
