using System;
using Random = UnityEngine.Random;
using UnityEngine;
using DG.Tweening;
using yangyang;
using yangyang.Type;
using common.com.melretra.yangyang.json;

namespace Sky.Privirex
{
    public enum LimitShopItem
    {
        Limit_GameNums,//限制次数
        Limit_Null,
    }

}
