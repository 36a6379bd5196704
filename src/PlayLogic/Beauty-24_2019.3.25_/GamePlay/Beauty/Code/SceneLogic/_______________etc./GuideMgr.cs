using System;
using Random = UnityEngine.Random;
using UnityEngine;
using yangyang;
using yangyang.Type;

namespace Sky.Privirex
{
	public enum Mission_tab_TYPE
	{
		MISSION_TAB_TYPE_EVERYDAY = 0,
		MISSION_TAB_TYPE_ACHIEVEMENT = 1,
		MISSION_TAB_TYPE_GOLD = 2,
		MISSION_TAB_TYPE_GLASS = 3,
		MISSION_TAB_TYPE_PROP = 4
	}
    public enum MissionState
    {
        GETAWARD,       //已领取
        UNFINISHED,     // 未完成
        FINISHED,
    }

    public enum MissionEvent
    {
        missonEvent_Refresh = 0,
        missonEvent_GetAwards = 1,
        missonEvent_RedPoint_Box = 2,
        missonEvent_RedPoint_FOREVER = 3,
        missonEvent_RedPoint_EVERYDAY = 4,
        missonEvent_RedPoint_Total = 5,
		missionEvent_ReGet = 6,//领取成就刷新
    }
}
