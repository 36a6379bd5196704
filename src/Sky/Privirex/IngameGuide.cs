/*
 * Declares the serializable data shapes for in-game guide steps and level setups. A root holds
 * three guide step lists and the level entries. Each level lists the card types and placed sheep
 * for both sides, plus a preparation action.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    [Serializable] // Unity可以处理的格式，反映进入Inspector
    public class IngameGuideInfoRoot
    {
        /// <summary>
        /// Unity serialization matches data by field name, so renaming any field here stops stored
        /// values from loading into it.
        /// </summary>
        public List<IngameGuideInfo> ingameGuideInfo1;
        public List<IngameGuideInfo> ingameGuideInfo2;
        public List<IngameGuideInfo> ingameGuideInfo3;
        public List<gameLvInfo> gameLv;
    }

    [Serializable] // Unity可以处理的格式，反映进入Inspector
    public class IngameGuideInfo
    {
        public string words;
        public float startTime;
        public float intervalTime;
        public int bPause;
        public int bFinsh;

        public int id;
        public string showCommond;
        public GuideActionInfo action;
    }

    [Serializable] // Unity可以处理的格式，反映进入Inspector
    public class gameLvInfo
    {
        public string gameGuide;
        public List<int> MySheepCardType;
        public List<int> EmenySheepCardType;
        public List<sheepInMap> MySheep;
        public List<sheepInMap> EmenySheep;
        public GuideActionInfo prepareAction;
    }

    [Serializable] // Unity可以处理的格式，反映进入Inspector
    public class sheepInMap
    {
        public int sheepType;
        public float sheepPosX;
        public int sheepListId;
    }

    [Serializable] // Unity可以处理的格式，反映进入Inspector
    public class GuideActionInfo
    {
        public string type;
        /// <summary>
        /// A GuideActionInfo carries a type string with a list of integer parameters.
        /// </summary>
        public List<int> parame;
    }
}
