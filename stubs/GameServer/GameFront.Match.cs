// The game server stand-in (a plain stand-in, not the real server): the requests of modes, rooms, the prop loadout and the table up to the resource-load push.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Match(Session s, object payload, ref NotifyProtocol n)
        {
            return false;
        }
    }
}
