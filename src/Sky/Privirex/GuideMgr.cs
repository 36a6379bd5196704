/*
 * Defines enums for mission tabs, mission states and mission events, and a singleton that loads
 * finished tutorial names. Building the singleton subscribes logincall to both login success and
 * register success. logincall sends a GetFinishedFreshmanGuideReq and passes
 * GetFinishedFreshmanGuideResp as the reply handler. When the result is 200, the handler replaces
 * the shared NetworkGameData.FinishGuide list.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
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
        /// <summary>
        /// By position, GETAWARD is 0, UNFINISHED 1 and FINISHED 2.
        /// </summary>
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

    /// <summary>
    /// 新手引导: 登录后向服务器取已完成的新手引导, 存入 NetworkGameData.FinishGuide (主界面据此决定是否进入引导关)
    /// </summary>
    public class GuideMgr : IMgr
    {
        /// <summary>
        /// Static initialisation runs the private constructor once, no later than the first use of
        /// Instance; the login listeners exist only from then on, so Instance must be touched
        /// before login succeeds or no request is sent.
        /// </summary>
        public static readonly GuideMgr Instance = new GuideMgr();

        private GuideMgr()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.LoginSuccessEvent, logincall);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.RegisterSuccessEvent, logincall);
        }

        public void logincall(UniEventDispatcher.Notification obj)
        {
            // Each login or registration success sends a fresh request, so the list is fetched
            // again on every success.
            NetWorkManager.GetInstance().SendMessage<GetFinishedFreshmanGuideReq>(new GetFinishedFreshmanGuideReq(), GetFinishedFreshmanGuideResp);
        }

        bool GetFinishedFreshmanGuideResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            // Any result other than 200 leaves FinishGuide as it was; if resp is not a
            // NotifyProtocol, notify is null and this line throws.
            if (notify.result == 200)
            {
                // Copies the names into a new list that replaces any earlier one.
                NetworkGameData.FinishGuide = new List<string>(notify.getFinishedFreshmanGuideResp.guideNames);
            }
            // Returns true whatever the result code was.
            return true;
        }
    }
}
