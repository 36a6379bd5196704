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

        /// <summary>A match of the challenge room (5) settled: its win or loss counts in the player's run while he is signed in;
        /// the run is completed at 3 losses or at the most wins the rewards go to (12), its rewards then to be taken.</summary>
        public void CountChallenge(PlayerInfo player, bool won)
        {
            lock (gate)
            {
                var c = Challenge(player);
                if (!c.signIn || c.userChallengeInfo.completed) return;
                if (won) c.userChallengeInfo.winCount++; else c.userChallengeInfo.failCount++;
                c.userChallengeInfo.completed = c.userChallengeInfo.failCount >= 3 || c.userChallengeInfo.winCount >= challengeRewards.Count - 1;
                Save();
            }
        }

        /// <summary>The pushes waiting for this player, each handed out once (kept in the state file); a prop that ran
        /// out (414) leaves his bag as its push goes.</summary>
        public List<NotifyProtocol> TakePushes(long userId)
        {
            lock (gate)
            {
                var list = new List<NotifyProtocol>();
                for (int i = 0; i < waitingPushes.Count; i++)
                    if (waitingPushes[i].userId == userId && !pushesSent.Contains(i))
                    {
                        var push = waitingPushes[i].push;
                        list.Add(push);
                        pushesSent.Add(i);
                        if (push.propExpiredBDC != null) Bag(userId).userProps.RemoveAll(p => p.id == push.propExpiredBDC.propId);
                    }
                if (list.Count > 0) Save();
                return list;
            }
        }

        /// <summary>The rounds a player played (the kept GetGameRoundRecordListResp, one list for all players: those whose
        /// team1 or team2 holds him); with <paramref name="videos"/>, only those whose video he saved.</summary>
        public List<GameRoundRecord> GameRounds(PlayerInfo player, bool videos)
        {
            return Change<GetGameRoundRecordListResp, List<GameRoundRecord>>(m => m.gameRoundRecord.FindAll(r =>
                (r.team1.Contains(player.userId) || r.team2.Contains(player.userId))
                && (!videos || r.settleDetail.Exists(d => d.userId == player.userId && d.saveVideo))));
        }

        /// <summary>Saves (or drops) the player's video of a round he played; false when there is no such round.</summary>
        public bool SaveVideo(PlayerInfo player, long roomId, bool save)
        {
            return Change<GetGameRoundRecordListResp, bool>(m =>
            {
                var mine = m.gameRoundRecord.Find(r => r.roomId == roomId)?.settleDetail.Find(d => d.userId == player.userId);
                if (mine == null) return false;
                mine.saveVideo = save;
                return true;
            });
        }
    }
}
