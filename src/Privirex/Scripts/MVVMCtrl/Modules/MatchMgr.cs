/*
 * Singleton that tracks the local player's table: it sends enter, re-enter, exit and ready
 * requests. It handles their direct replies as well as server broadcasts, which the constructor
 * registers with MSG_CommndManager. When result is 200, each handler updates
 * RuntimeGameData.Room's team1/team2 lists, NetworkGameData.userStatus or the gameManager scores.
 * It then passes the protocol to the listener stored in Notify under the matching IMgr.MgrNotify
 * key, if one exists. Most broadcast handlers read Room's team lists, so they rely on a successful
 * enter reply having set Room first.
 */
using System.Collections.Generic;

using com.melretra.yangyang.protobuf;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class MatchMgr : IMgr
    {
        public readonly static MatchMgr Instance = new MatchMgr();

        /// <summary>
        /// Because registration happens in the private constructor, the four broadcast handlers are
        /// hooked once, when Instance is created. Each command id is paired with a message type and
        /// a handler in this class.
        /// </summary>
        private MatchMgr()
        {
            MSG_CommndManager.getInstance().RegisterCommndType(304, typeof(EnterTableBDC),EnterTableBDC);
            MSG_CommndManager.getInstance().RegisterCommndType(503, typeof(ResourceLoadBDC), ResourceLoadBDC);
            MSG_CommndManager.getInstance().RegisterCommndType(501, typeof(GamePrepareBDC), PlayerGetReadyBDC);
            MSG_CommndManager.getInstance().RegisterCommndType(306, typeof(ExitTableBDC), ExitTableBDC);
        }

        bool EnterTableResponse(object notifyPro)
        {
            NotifyProtocol notifyRes = notifyPro as NotifyProtocol;
            // Failure returns the status to free, undoing the matching status set by
            // EnterTableReq(int, long).
            if (notifyRes.result == 200)
            {
                RuntimeGameData.Room = notifyRes.enterTableResp;
            }
            else
            {
                NetworkGameData.userStatus = UserStatus.free;
            }

            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_EnterTableNotify))
            {
                Notify[IMgr.MgrNotify.MatChMgr_EnterTableNotify](notifyPro);
            }
            return true;
        }

        bool ExitTableBDC(NotifyProtocol notifyPro)
        {
            // When the exiting player is the local user, the whole room is cleared; when it is
            // someone else, only that player is removed.
            if (notifyPro.exitTableBDC.playerId == NetworkGameData.Users.userId)
            {
                if (notifyPro.result == 200)
                {
                    RuntimeGameData.Room = null;
                }
            }
            else
            {
                if (notifyPro.result == 200)
                {
                    List<PlayerInGame> team2 = RuntimeGameData.Room.team2;

                    // Removal is tried on both teams. Find returns null for the team the player is
                    // not in, and List.Remove(null) just returns false, so a team1 player leaves
                    // team1 and team2 stays as it is.
                    RuntimeGameData.Room.team2.Remove(team2.Find(c => c.playerInfo.userId == notifyPro.exitTableBDC.playerId));
                    List<PlayerInGame> team1 = RuntimeGameData.Room.team1;
                    RuntimeGameData.Room.team1.Remove(team1.Find(c => c.playerInfo.userId == notifyPro.exitTableBDC.playerId));
                }
            }

            // ExitTableResponse notifies the same key, so listeners receive both the direct reply
            // and this broadcast.
            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_ExitTableNotify))
            {
                Notify[IMgr.MgrNotify.MatChMgr_ExitTableNotify](notifyPro);
            }
            return true;
        }

        bool ExitTableResponse(object notifyPro)
        {
            NotifyProtocol notifyRes = notifyPro as NotifyProtocol;
            if (notifyRes.result == 200)
            {
                RuntimeGameData.Room =null;
            }
            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_ExitTableNotify))
            {
                Notify[IMgr.MgrNotify.MatChMgr_ExitTableNotify](notifyPro);
            }
            return true;
        }

        bool EnterTableBDC(NotifyProtocol notifyPro)
        {

            NotifyProtocol notifyRes = notifyPro;
            if (notifyRes.result == 200)
            {
                EnterTableBDC res = notifyRes.enterTableBDC;
                PlayerInGame newPlayer = res.newPlayer;

                // A teamId other than 1 or 2 adds nobody. The Find check keeps a repeated
                // broadcast for the same userId from adding a duplicate.
                if (res.teamId == 1)
                {
                    List<PlayerInGame> team1 = RuntimeGameData.Room.team1;
                    if (team1.Find(c=>c.playerInfo.userId == newPlayer.playerInfo.userId)==null)
                    {
                        RuntimeGameData.Room.team1.Add(newPlayer);
                    }
                }
                else if (res.teamId == 2)
                {
                    List<PlayerInGame> team2 = RuntimeGameData.Room.team2;
                    if (team2.Find(c => c.playerInfo.userId == newPlayer.playerInfo.userId) == null)
                    {
                        RuntimeGameData.Room.team2.Add(newPlayer);
                    }
                }
            }

            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_EnterTableBDC))
            {
                Notify[IMgr.MgrNotify.MatChMgr_EnterTableBDC](notifyPro);
            }
            return true;
        }

        /// <summary>
        /// Forwards the direct ready reply without touching state; the player's status changes only
        /// in PlayerGetReadyBDC.
        /// </summary>
        bool PlayerGetReadyResponse(object notifyPro)
        {
            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_PlayerGetReadyNotify))
            {
                Notify[IMgr.MgrNotify.MatChMgr_PlayerGetReadyNotify](notifyPro);
            }
            return true;
        }

        bool PlayerGetReadyBDC(NotifyProtocol notifyPro)
        {
            NotifyProtocol notifyRes = notifyPro;
            if (notifyRes.result == 200)
            {
                if (RuntimeGameData.Room != null)
                {
                    long userId = notifyPro.gamePrepareBDC.userId;
                    List<PlayerInGame> team1 = RuntimeGameData.Room.team1;
                    List<PlayerInGame> team2 = RuntimeGameData.Room.team2;
                    // Searches team1 first, and team2 only when the user is not found there.
                    PlayerInGame player = team1.Find(c => c.playerInfo.userId == userId);

                    if (player != null)
                    {
                        player.gameStatus = (int)PlayerInGaming.PlayerInGamingType.ready;
                    }
                    else
                    {
                        player = team2.Find(c => c.playerInfo.userId == userId);
                        player.gameStatus = (int)PlayerInGaming.PlayerInGamingType.ready;
                    }
                }
            }
            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_PlayerGetReadyBDC))
            {
                Notify[IMgr.MgrNotify.MatChMgr_PlayerGetReadyBDC](notifyPro);
            }
            return true;
        }

        bool ResourceLoadBDC(NotifyProtocol notifyPro)
        {
            if (notifyPro.result == 200)
            {
                NetworkGameData.userStatus = UserStatus.fighting;
            }
            // Listeners run before the scores below are assigned, so they still see the previous
            // myMaxScore and enemyMaxScore.
            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC))
            {
                Notify[IMgr.MgrNotify.MatChMgr_ResourceLoadBDC](notifyPro);
            }

            // Finds the local side by looking up MainTeam[0]'s userId in team1. If userId 42 is in
            // team1, team1Score becomes myMaxScore; otherwise the two scores swap. This runs
            // whatever the result code.
            bool myideneify = RuntimeGameData.Room.team1.Find(c => c.playerInfo.userId == RuntimeGameData.MainTeam[0].playerInfo.userId) != null;

            if (myideneify)
            {
                gameManager.myMaxScore = notifyPro.resourceLoadBDC.team1Score;
                gameManager.enemyMaxScore = notifyPro.resourceLoadBDC.team2Score;
            }
            else
            {
                gameManager.myMaxScore = notifyPro.resourceLoadBDC.team2Score;
                gameManager.enemyMaxScore = notifyPro.resourceLoadBDC.team1Score;
            }
            return true;
        }

        /// <summary>
        /// Only forwards to the PropPrepareBDC listener and changes no state.
        /// </summary>
        bool PropPrepareBDC(NotifyProtocol notifyPro)
        {

            if (Notify.ContainsKey(IMgr.MgrNotify.MatChMgr_PropPrepareBDC))
            {
                Notify[IMgr.MgrNotify.MatChMgr_PropPrepareBDC](notifyPro);
            }
            return true;
        }

        /// <summary>
        /// Sends the enter request with no reply callback and without setting userStatus to
        /// matching.
        /// </summary>
        public void ReEnterTableReq(int roomId, long tableId)
        {
            Debuger.Log("EnterTable " + roomId);
            EnterTableReq req = new EnterTableReq
            {
                roomType = roomId,
                tableId = tableId
            };
            NetWorkManager.GetInstance().SendMessage<EnterTableReq>(req, null, true);
        }

        public void EnterTableReq(int roomId, long tableId)
        {
            Debuger.Log("EnterTable " + roomId);
            EnterTableReq req = new EnterTableReq
            {
                roomType = roomId,
                tableId = tableId
            };
            NetworkGameData.userStatus = UserStatus.matching;
            NetWorkManager.GetInstance().SendMessage<EnterTableReq>(req, EnterTableResponse, true);
        }
        /// <summary>
        /// Defaults to room 1 with no tableId and, unlike the two-argument overload, leaves
        /// userStatus unchanged.
        /// </summary>
        public void EnterTableReq(int roomId = 1 )
        {
            Debuger.Log("EnterTable " + roomId);
            EnterTableReq req = new EnterTableReq
            {
                roomType = roomId,
            };
            NetWorkManager.GetInstance().SendMessage<EnterTableReq>(req, EnterTableResponse, true);
        }

        public void ExitTableReq()
        {
            // The exit request carries no body; ExitTableResponse clears Room on 200.
            NetWorkManager.GetInstance().SendMessage<ExitTableReq>(null, ExitTableResponse, true);
        }

        public void PlayerGetReadyReq()
        {
            GamePrepareReq req = new GamePrepareReq();
            NetWorkManager.GetInstance().SendMessage<GamePrepareReq>(req, PlayerGetReadyResponse, true);
        }

    }
}
