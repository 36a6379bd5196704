/*
 * Enums for challenge and battle-report screens: user status, challenge progress, manager event
 * codes, a battle-report refresh code and share-icon indices.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using yangyang;
using yangyang.Type;

namespace Sky.Privirex
{
    public enum UserStatus
    {
        /// <summary>
        /// Ordered 0 to 3: free, matching, fighting, settlement.
        /// </summary>
        free = 0x00,
        matching = 0x01,
        fighting = 0x02,
        settlement = 0x03,
    }
    public enum ChallengeStates
    {
        ChallengeStatesFree = 0,          //无
        ChallengeStatesJoin = 1,          //进入
        ChallengeStatesTake = 2,          //领取积分
        ChallengeStatesNULL = 3
    }
    public enum ChallengeMgr_EVENT_Type
    {
        ChallengeMgr_EVENT_Type_Refresh = 0,    //刷新
        ChallengeMgr_EVENT_Type_TakeProp = 1,   //领取道具
    }


    public enum RefreshBattleReport_TYPE
    {
        BattleReport_Refresh = 1,   //刷新
    }
    public enum BattleReport_share_Icon
    {
        /// <summary>
        /// With implicit numbering, Bg is 0, Tip is 1 and Bg1 is 2.
        /// </summary>
        BattleReport_share_Bg = 0,
        BattleReport_share_Tip,
        BattleReport_share_Bg1,
    }
}
