// The game server stand-in (a plain stand-in, not the real server): the requests of private and world chat and invites to fight.
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Chat(Session s, object payload, ref NotifyProtocol n)
        {
            return false;
        }
    }
}
