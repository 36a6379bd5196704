/*
 * Holds one day's sign-in reward, set once by the constructor: day, awards, icon sprite name and
 * description text. WeeklySignedItem reads iconid and showDes from it.
 */
using System;
using System.Collections.Generic;

using QFramework;
using UnityEngine;
using  com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    [Serializable]
    public class RewardsInfo
    {
        public int day;
        public List<Prop> awards;
        public string iconid;
        public string showDes;
        

        public RewardsInfo(int _day,List<Prop> _awards,string _iconid,string _showDes)
        {
            day=_day;
            awards=_awards;
            iconid = _iconid;
            showDes = _showDes;
        }
    }
}
