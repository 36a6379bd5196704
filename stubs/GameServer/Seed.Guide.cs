// The game server stand-in (a plain stand-in, not the real server): each player's finished tutorials and the pushes a player missed while offline.
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        private Dictionary<long, List<string>> guides = new Dictionary<long, List<string>>();
        private readonly Dictionary<long, List<NotifyProtocol>> missed = new Dictionary<long, List<NotifyProtocol>>();

        /// <summary>The tutorials (guide names, e.g. "FirstGuide0") the player has finished.</summary>
        public List<string> FinishedGuides(PlayerInfo player)
        {
            lock (gate) return guides.TryGetValue(player.userId, out var names) ? new List<string>(names) : new List<string>();
        }

        /// <summary>Marks tutorials finished for the player (each name once).</summary>
        public void MarkGuides(PlayerInfo player, IEnumerable<string> names)
        {
            lock (gate)
            {
                if (!guides.TryGetValue(player.userId, out var list)) guides[player.userId] = list = new List<string>();
                foreach (var name in names)
                    if (!list.Contains(name)) list.Add(name);
                Save();
            }
        }

        /// <summary>Keeps a push for a player who is not connected, until the player asks for it (MsgReGetCommndReq).</summary>
        public void KeepMissed(long userId, NotifyProtocol push)
        {
            lock (gate)
            {
                if (!missed.TryGetValue(userId, out var list)) missed[userId] = list = new List<NotifyProtocol>();
                list.Add(push);
            }
        }

        /// <summary>The pushes the player missed, in the order they were sent; they are handed out once.</summary>
        public List<NotifyProtocol> TakeMissed(long userId)
        {
            lock (gate)
            {
                if (!missed.TryGetValue(userId, out var list)) return new List<NotifyProtocol>();
                missed.Remove(userId);
                return list;
            }
        }
    }
}
