// The game server stand-in (a plain stand-in, not the real server): the requests of season and rank, challenge and battle reports.
using com.melretra.server.yangyang.client;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Season(Session s, object payload, ref NotifyProtocol n)
        {
            // the pushes waiting for a player (a new season 319, a rank-level change 320) go out once he is back,
            // ahead of the reply to his first request after logging in
            if (s.Player != null)
                foreach (var push in seed.TakePushes(s.Player.userId)) s.Send(push);
            switch (payload)
            {
                case GetGameRoundRecordListReq _ when s.Player != null:
                    n.getGameRoundRecordListResp = new GetGameRoundRecordListResp();
                    n.getGameRoundRecordListResp.gameRoundRecord.AddRange(seed.GameRounds(s.Player, false));
                    return true;
                case GetGameRoundRecordVideoListReq _ when s.Player != null:
                    n.getGameRoundRecordVideoListResp = new GetGameRoundRecordVideoListResp();
                    n.getGameRoundRecordVideoListResp.gameRoundRecord.AddRange(seed.GameRounds(s.Player, true));
                    return true;
                case GetMyMatchSeasonInfoReq _ when s.Player != null:
                    // the player's own season: his fights, wins and score (exp) from his record
                    n.getMyMatchSeasonInfoResp = new GetMyMatchSeasonInfoResp { myMatchInfo = new PlayerMatchInfo
                        { playerId = s.Player.userId, matchFightCount = s.Player.fightCount, matchWinFightCount = s.Player.winCount, matchFightScoreCount = s.Player.exp } };
                    return true;
                case SetSaveGameRecordVideoReq v when s.Player != null:
                    if (!seed.SaveVideo(s.Player, v.roomId, v.saveRecordVideo))
                    {
                        n.result = ProtocolConsts_Fields.FAIL;
                        n.msg = "没有这场对局";
                        return true;
                    }
                    n.setSaveGameRecordVideoResp = new SetSaveGameRecordVideoResp();
                    return true;
            }
            return false;
        }
    }
}
