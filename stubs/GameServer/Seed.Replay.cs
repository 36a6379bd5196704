// The game server stand-in (a plain stand-in, not the real server): the recordings (videos) of played rounds, by room id.
using System.Collections.Generic;
using System.Text.Json;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        private readonly Dictionary<long, List<NotifyProtocol>> videos = new Dictionary<long, List<NotifyProtocol>>();

        /// <summary>The seed's "replay.videos": by room id, the frames (GameFrameBDC 500) recorded of that round.</summary>
        void LoadReplay(JsonElement replay)
        {
            if (replay.TryGetProperty("videos", out var list))
                foreach (var v in list.EnumerateObject())
                    videos[long.Parse(v.Name)] = v.Value.Deserialize<List<NotifyProtocol>>(Json);
        }

        /// <summary>Keeps a round played (newest first; one of the same room id, a table id used again after a restart,
        /// is replaced) and its frames as its recording (in the state file).</summary>
        public void KeepRound(GameRoundRecord round, List<NotifyProtocol> frames)
        {
            lock (gate)
            {
                videos[round.roomId] = frames;
                Change<GetGameRoundRecordListResp, bool>(m =>
                {
                    m.gameRoundRecord.RemoveAll(r => r.roomId == round.roomId);
                    m.gameRoundRecord.Insert(0, round);
                    return true;
                });
            }
        }

        /// <summary>The recording of a round whose video the player saved; null when there is none.</summary>
        public List<NotifyProtocol> Video(PlayerInfo player, long roomId)
        {
            if (!GameRounds(player, true).Exists(r => r.roomId == roomId)) return null;
            lock (gate) return videos.TryGetValue(roomId, out var frames) ? frames : null;
        }
    }
}
