/*
 * Tracks whether a new season has started and schedules the season-change sequence. The
 * constructor subscribes SeasonChangeAlarm to the "SEASON_CHANGE" refresh event and registers
 * NewSeasonBDC for command type 319 carrying a NewPlayerMatchSeasonBonusBDC. Both routes end in
 * SeasonChangeAlarm, which expects an object array of {isNew, season info}. When the flag is true,
 * it registers an Alarm action guarded by a condition.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;
using System.Diagnostics;

namespace Sky.Privirex
{
    public class SeasonMgr : IMgr
    {
        /// <summary>
        /// 是否是新赛季
        /// </summary>
        public bool isNew;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private NewPlayerMatchSeasonBonusBDC seasonInfo;
        public NewPlayerMatchSeasonBonusBDC SeasonInfo
        {
            get { return seasonInfo; }
            private set { seasonInfo = value; }
        }

        /// <summary>
        /// 获取赛季名
        /// </summary>
        public string SeasonName
        {
            get
            {
                // Uses only the month number of the current date, so month 3 gives "3赛季".
                return (GameUtil.GetNowDateTime()).Month + "赛季";
            }
        }

        public static readonly SeasonMgr Instance = new SeasonMgr();

        private SeasonMgr()
        {
            BDCProccesser.Instance.RegisterRefreshListener("SEASON_CHANGE", SeasonChangeAlarm);

            MSG_CommndManager.getInstance().RegisterCommndType(319, typeof(NewPlayerMatchSeasonBonusBDC), NewSeasonBDC);
        }

        //赛季开启BDC
        private bool NewSeasonBDC(NotifyProtocol notify)
        {
            if (notify.result == 200)
            {
                NewPlayerMatchSeasonBonusBDC res = notify.newPlayerMatchSeasonBonusBDC;
                isNew = true;
                SeasonInfo = res;
                // Packs the payload into the same object-array shape the refresh event uses, so
                // both paths share one handler. The seasonChange notification then receives the
                // raw payload.
                SeasonChangeAlarm(new UniEventDispatcher.Notification(new object[] { isNew, SeasonInfo }));
                DispachNotify(MgrNotify.SeasonMgr_seasonChange, res);
            }

            return true;
        }

        //赛季动画播放
        private void SeasonChangeAlarm(UniEventDispatcher.Notification notify)
        {
            // The param must be an object array with a bool at index 0; otherwise the cast below
            // throws.
            object[] info = notify.param as object[];
            isNew = (bool)info[0];
            SeasonInfo = info[1] as NewPlayerMatchSeasonBonusBDC;

            if (isNew)
            {
                // The first delegate enters SeasonChangeHandler and expires the pending season
                // change in BDCProccesser. The second is the condition passed to Alarm, which is
                // true only when userStatus is 0, the current view's scene is "start", and the
                // PlayerPrefs key "FirstGuide1" equals 1 (read as 0 when absent).
                Alarm.SetAlarmAction(() =>
                {
                    SeasonChangeHandler.Instance.Enter();
                    BDCProccesser.Instance.ExpireSeasonChange();
                }, () => {
                    return (NetworkGameData.userStatus != 0 || !(ViewManager.GetCurView().scene == "start")) ? false : (PlayerPrefsManager.getVal<int>("FirstGuide1", 0) == 1);
                });
            }
        }
    }
}
