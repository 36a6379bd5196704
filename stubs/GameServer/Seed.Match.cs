// The game server stand-in (a plain stand-in, not the real server): the seed's match data (rooms by mode, each room's settings, the opponent) and the kept prop loadout.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        private JsonElement match;

        /// <summary>The settings a room's match is played with (what the resource-load push carries).</summary>
        public sealed class RoomSettings
        {
            public int frameRate { get; set; }
            public List<GroundRock> groundRock { get; set; } = new List<GroundRock>();
            public List<int> refreshFruitTime { get; set; } = new List<int>();
            public int team1Score { get; set; }
            public int team2Score { get; set; }
            /// <summary>Seconds from sitting down to the opponent joining (null: match.seatSeconds; 0: he sits down with the player).</summary>
            public double? seatSeconds { get; set; }
        }

        /// <summary>The rooms of a mode: the RoomResp reply's rooms whose ids the seed's match.modeRooms lists for it.</summary>
        public RoomResp RoomsOf(int modeId)
        {
            var all = (RoomResp)Reply(typeof(RoomResp));
            var resp = new RoomResp();
            if (match.ValueKind == JsonValueKind.Object && match.GetProperty("modeRooms").TryGetProperty(modeId.ToString(), out var ids))
            {
                var wanted = ids.Deserialize<List<int>>(Json);
                resp.roomInfo.AddRange(all.roomInfo.Where(r => wanted.Contains(r.id)));
            }
            return resp;
        }

        /// <summary>The settings of a room (its id is the room type of EnterTableReq); null when the seed has none.</summary>
        public RoomSettings Room(int roomType)
        {
            if (match.ValueKind != JsonValueKind.Object || !match.GetProperty("rooms").TryGetProperty(roomType.ToString(), out var room)) return null;
            return room.Deserialize<RoomSettings>(Json);
        }

        /// <summary>The player the stand-in seats at a table as the opponent (match.opponentId, one of the seed's players).</summary>
        public PlayerInfo Opponent
        {
            get
            {
                long id = match.GetProperty("opponentId").GetInt64();
                lock (gate) return players.Find(p => p.userId == id);
            }
        }

        /// <summary>Seconds from sitting down to the opponent joining the table (match.seatSeconds).</summary>
        public double SeatSeconds { get { return match.GetProperty("seatSeconds").GetDouble(); } }

        /// <summary>The props of the player's kept bag that go into the prop loadout (the battle props, match.battleProps),
        /// with the unlocked skills of the PropBagResp reply.</summary>
        public PropBagResp PropBag(long userId)
        {
            lock (gate)
            {
                var ids = match.GetProperty("battleProps").Deserialize<List<int>>(Json);
                var bag = (GetAllUserPropInfosResp)Reply(typeof(GetAllUserPropInfosResp), userId);
                var resp = (PropBagResp)Reply(typeof(PropBagResp));
                var answer = new PropBagResp();
                answer.skillid.AddRange(resp.skillid);
                answer.prop.AddRange(bag.userProps.Where(p => ids.Contains(p.id)).Select(p => new Prop { id = p.id, num = p.num }));
                return answer;
            }
        }

        /// <summary>Saves the loadout (SavePropHoleReq): the open holes' props, each no more than the bag holds
        /// (the player's kept PropHoleResp); false when a hole is not open or a prop is not in the bag.</summary>
        public bool SaveHoles(long userId, SavePropHoleReq req)
        {
            lock (gate)
            {
                var bag = (GetAllUserPropInfosResp)Reply(typeof(GetAllUserPropInfosResp), userId);
                var holes = (PropHoleResp)Reply(typeof(PropHoleResp), userId);
                if (req.prop.Count > holes.num) return false;
                foreach (var p in req.prop)
                    if (p.num > 0 && (bag.userProps.Find(b => b.id == p.id)?.num ?? 0) < p.num) return false;
                return Change<PropHoleResp, bool>(h =>
                {
                    h.prop.Clear();
                    h.prop.AddRange(req.prop.Select(p => new Prop { id = p.num > 0 ? p.id : -1, num = p.num > 0 ? p.num : 0 }));
                    return true;
                }, userId);
            }
        }

        /// <summary>The props a player carries into a match: the saved loadout's filled holes.</summary>
        public List<Prop> Loadout(long userId)
        {
            var holes = (PropHoleResp)Reply(typeof(PropHoleResp), userId);
            return holes.prop.Where(p => p.num > 0).Select(p => new Prop { id = p.id, num = p.num }).ToList();
        }
    }
}
