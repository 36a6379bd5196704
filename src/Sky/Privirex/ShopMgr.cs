/*
 * Shop item limit kinds: a game-count limit (0) or none (1).
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using yangyang;
using yangyang.Type;

namespace Sky.Privirex
{
    public enum LimitShopItem
    {
        Limit_GameNums,//限制次数
        Limit_Null,
    }

}
