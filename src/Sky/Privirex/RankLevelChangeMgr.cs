/*
 * Receives rank score changes from two sources, command type 320 through MSG_CommndManager and the
 * RANKLEVEL_CHANGE refresh through BDCProccesser, and keeps the last and current fight scores.
 * Both paths end in AlarmRankChange, which schedules the level-change screen only when the two
 * scores differ.
 */
using UnityEngine;
using Sky.Privirex;

namespace Sky.Privirex
{
    public class RankLevelChangeMgr : IMgr
    {
        public static readonly RankLevelChangeMgr Instance = new RankLevelChangeMgr();

        private RankLevelChangeMgr()
        {
            // Registration happens once, since the constructor runs only for the static Instance.
            BDCProccesser.Instance.RegisterRefreshListener(BDCProccesser.RANKLEVEL_CHANGE, AlarmRankChange);
            Debug.Log("Register LevelChangeBDC");
            MSG_CommndManager.getInstance().RegisterCommndType(320,
                typeof(com.melretra.yangyang.protobuf.ChangePlayerMatchLevelBDC), RankChangeBDC);
        }

        public long lastScore { get; private set; }

        public long curScore { get; private set; }


        bool RankChangeBDC(com.melretra.yangyang.protobuf.NotifyProtocol notify)
        {
            Debug.Log("RankChangeBDC");
            if (notify.result == 200)
            {
                var data = notify.changePlayerMatchLevelBDC;
                lastScore = data.lastFightScore;
                curScore = data.nowFightScore;
                Debug.Log("RankChange " + lastScore + " " + curScore);
                // Scores are passed as boxed longs in an object array, matching the unboxing casts
                // in AlarmRankChange.
                AlarmRankChange(new UniEventDispatcher.Notification(new object[] {lastScore, curScore }));

                DispachNotify(MgrNotify.RankLevelChangeMgr_levelChange, new object[] { lastScore, curScore });
            }

            return true;
        }

        void AlarmRankChange(UniEventDispatcher.Notification notify)
        {
            var notifyData = notify.param as object[];
            lastScore = (long)notifyData[0];
            curScore = (long)notifyData[1];
            // Equal scores schedule nothing; otherwise the action enters LevelChangeHandler and
            // clears the stored message, paired with a condition that holds only while the user
            // status is free or settlement.
            if (lastScore != curScore)
            {
                Alarm.SetAlarmAction(
                    () =>
                    {
                        LevelChangeHandler.Instance.Enter();

                        BDCProccesser.Instance.ClearLevelChangeMsg();
                    }, () =>
                    {
                        var userState = NetworkGameData.userStatus;
                        return userState == UserStatus.free || userState == UserStatus.settlement;

                    });
            }
        }
    }
}
