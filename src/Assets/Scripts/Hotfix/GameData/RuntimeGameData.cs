/*
 * Holds the state of the current match in static fields that every caller shares: the
 * entered-table response, the two team lists derived from it, ground rocks, the settle report, the
 * retry room, mode and table ids, and the network frame interval. MainTeam and ViceTeam are
 * computed lazily from Room and the logged-in user in NetworkGameData, and assigning Room clears
 * both cached lists so they are rebuilt. ClearRunTimeData resets everything to its defaults, and
 * CreatLocalRunTimeData clears first and then builds a two-player Room locally.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    public class RuntimeGameData
    {
        private static List<int> buffFruitRefresh = new List<int>();
        public static List<int> BuffFruitRefresh { get { return buffFruitRefresh; } }

        /// <summary>最后一盘游戏的房间状态</summary>
        private static RoomInfo mRetryRoom;

        public static RoomInfo RetryRoom
        {
            get { return mRetryRoom; }
            set { mRetryRoom = value; }
        }

        /// <summary>游戏模式id</summary>
        private static int mModeId;

        public static int ModeId
        {
            get { return mModeId; }
            set { mModeId = value; }
        }

        /// <summary>桌子id</summary>
        private static long mTableId;

        public static long TableId { get { return mTableId; } set { mTableId = value; } }

        /// <summary>
        /// Scans MainTeam for a matching userId, so MainTeam must resolve to a list, which needs
        /// NetworkGameData.Users and Room to be set.
        /// </summary>
        public static bool IsInMainTeam(long userid)
        {
            for (int i = 0; i < MainTeam.Count; i++)
            {
                if (MainTeam[i].playerInfo.userId == userid)
                {
                    return true;
                }
            }
            return false;
        }

        private static EnterTableResp room;

        public static EnterTableResp Room { get { return room; }
            set
            {
                // Dropping the cached teams makes the next MainTeam or ViceTeam read recompute
                // them from the new room; otherwise lists from the previous room would be
                // returned.
                mainTeam = null;
                viceTeam = null;
                room = value;
            }
        }

        private static List<GroundRock> gameGroundRock = null;
        public static List<GroundRock> GameGroundRock { get { return gameGroundRock; }
            set
            {

                // The setter copies the caller's elements into a list held here instead of keeping
                // the caller's list. A null or empty value leaves an empty list, so the getter
                // returns null only before the first assignment.
                if (gameGroundRock == null)
                {
                    gameGroundRock = new List<GroundRock>();
                }
                else
                {
                    gameGroundRock.Clear();

                }
                if (value != null &&value.Count > 0)
                {
                    gameGroundRock.AddRange(value);
                }

            }
        }

        private static SettleRepotBDC settleRepot;
        public static SettleRepotBDC SettleRepot { get { return settleRepot; } set { settleRepot = value; } }

        private static int netFrameRate = 30;

        public static int NetFrameRate { get { return netFrameRate; }

            set {
                netFrameRate = value;
                // The value is milliseconds per network frame, and Unity's fixed step is set to
                // match it in seconds, e.g. 30 gives 0.03.
                Time.fixedDeltaTime = (float)netFrameRate / 1000;

            } }

        private static List<PlayerInGame> mainTeam;
        public static List<PlayerInGame> MainTeam
        {
            get
            {
                // The result is cached until Room is reassigned; while Users or Room is null it
                // stays null and is retried on every read.
                if (mainTeam == null)
                {
                    if (NetworkGameData.Users == null)
                    {
                        mainTeam = null;
                    }
                    else if(Room==null)
                    {
                        mainTeam = null;

                    }
                    else
                    {
                        // The user is in team1 means team1 is the main team; in every other case
                        // team2 is used, even when the user appears in neither list.
                        mainTeam = Room.team1.Find((c) => c.playerInfo.userId == NetworkGameData.Users.userId) != null ? Room.team1 : Room.team2;
                    }
                }
                return mainTeam;
            }
        }

        private static List<PlayerInGame> viceTeam;
        public static List<PlayerInGame> ViceTeam
        {

            get
            {
                if (viceTeam == null)
                {
                    if (NetworkGameData.Users == null)
                    {
                        viceTeam = null;
                    }
                    else if(Room==null)
                    {
                        viceTeam = null;
                    }
                    else
                    {
                        // Mirrors MainTeam: whichever list MainTeam does not pick.
                        viceTeam = Room.team1.Find((c) => c.playerInfo.userId == NetworkGameData.Users.userId) != null ? Room.team2 : Room.team1;
                    }
                }
                return viceTeam;
            }
        }

        /// <summary>清除游戏运行时的数据</summary>
        public static void ClearRunTimeData()
        {
            // Going through the properties matters: Room clears the cached teams, GameGroundRock
            // leaves an empty list, and NetFrameRate also puts Time.fixedDeltaTime back to 0.03.
            Room = null;
            settleRepot = null;
            mRetryRoom = null;
            mModeId = 0;
            mTableId = 0;
            GameGroundRock = null;
            NetFrameRate = 30;
            BuffFruitRefresh.Clear();
        }

        /// <summary>
        /// 创建本地运行时的单机数据
        /// </summary>
        /// <param name="team1">1队玩家userId</param>
        /// <param name="enemy">玩家信息</param>
        public static void CreatLocalRunTimeData(long team1, PlayerInfo enemy)
        {
            ClearRunTimeData();
            Room = new EnterTableResp();
            // NetworkGameData.Users must be set. The id passed as team1 decides the side: if it is
            // the user's id, the user goes to team1 and the enemy to team2; otherwise the sides
            // swap. Both players start with GAME_LOADING status.
            if (team1 == NetworkGameData.Users.userId)
            {
                Room.team1.Add(new PlayerInGame() { playerInfo = NetworkGameData.Users, gameStatus = (int)PlayerGame_Status_Code.GAME_LOADING });
                Room.team2.Add(new PlayerInGame() { playerInfo = enemy, gameStatus = (int)PlayerGame_Status_Code.GAME_LOADING });
            }
            else
            {
                Room.team2.Add(new PlayerInGame() { playerInfo = NetworkGameData.Users, gameStatus = (int)PlayerGame_Status_Code.GAME_LOADING });
                Room.team1.Add(new PlayerInGame() { playerInfo = enemy, gameStatus = (int)PlayerGame_Status_Code.GAME_LOADING });
            }
        }

    }

}
