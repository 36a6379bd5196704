/*
 * Holds the numeric attributes parsed from a prop's prop_attr JSON. The constructor sets every
 * field to -1, and PropHelper.GetPropAttr returns such an instance when a prop has no parsable
 * attributes.
 */
using System;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    [Serializable]
    public class PropAttr
    {
        public const int defaultVaule = -1;
        
        public PropAttr()
        {
            useTimes = defaultVaule;
            sheepType = defaultVaule;
            expireSec = defaultVaule;
            upgrade_to = defaultVaule;
            addWeight = defaultVaule;
            addSpeed = defaultVaule;
            addScoreMin = defaultVaule;
        }

        public int useTimes;
        public int sheepType;
        public int expireSec;
        public int upgrade_to;
        public int addWeight;
        public int addSpeed;
        public int addScoreMin;
    }
}
