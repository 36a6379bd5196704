// The game server stand-in (a plain stand-in, not the real server): the state of season and rank, and battle reports.
using System.Collections.Generic;
using System.Text.Json;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    public sealed partial class Seed
    {
        /// <summary>A push waiting for a player (the seed's "season.pushes"): e.g. the new season (319) or a rank-level
        /// change (320) that came while the player was away.</summary>
        public sealed class WaitingPush
        {
            public long userId { get; set; }
            public NotifyProtocol push { get; set; }
        }

        private readonly List<WaitingPush> waitingPushes = new List<WaitingPush>();
        private List<int> pushesSent = new List<int>();

        void LoadSeason(JsonElement season)
        {
            if (season.TryGetProperty("pushes", out var pushes))
                foreach (var p in pushes.EnumerateArray())
                    waitingPushes.Add(p.Deserialize<WaitingPush>(Json));
        }

        /// <summary>Challenge runs the seed starts some players in (the seed's "challenge.runs": a MyChallengeInfoResp and its userId).</summary>
        void LoadChallengeRuns(JsonElement runs)
        {
            foreach (var r in runs.EnumerateArray())
                challenges[r.GetProperty("userId").GetInt64()] = r.Deserialize<MyChallengeInfoResp>(Json);
        }

        /// <summary>The pushes waiting for this player, each handed out once (kept in the state file).</summary>
        public List<NotifyProtocol> TakePushes(long userId)
        {
            lock (gate)
            {
                var list = new List<NotifyProtocol>();
                for (int i = 0; i < waitingPushes.Count; i++)
                    if (waitingPushes[i].userId == userId && !pushesSent.Contains(i)) { list.Add(waitingPushes[i].push); pushesSent.Add(i); }
                if (list.Count > 0) Save();
                return list;
            }
        }
    }
}
