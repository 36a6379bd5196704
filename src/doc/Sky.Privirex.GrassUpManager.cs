/*
 * Loads the warehouse level table from JSON into a dictionary keyed by level, keeps the upgrade
 * state received from the server, and decides whether the next upgrade can be afforded. The
 * constructor builds the table and registers GrassUpFinishBDC for command type 243; when that
 * broadcast arrives with result 200, it asks the server for the state again.
 * ReceiveCurGrassStateResp writes the reply into the shared CurGrassState, maps the server state
 * onto StateType, and dispatches the red-point and view-refresh notifications. CheckIsMoneyEnough
 * compares the stored cost with the player's gold and diamonds and may lower the state back to
 * Free.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QFramework;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class GrassUpManager : QSingleton<GrassUpManager>
    {
        private string grassJson;
        public const string KEY_GRASS_RECORDS = "RECORDS";
        public const string KEY_GRASS_LEVEL = "level";
        public const string KEY_GRASS_WEIGHT = "grass_weight";
        public const string KEY_GRASS_TIME_COST = "time_cost";
        public const string KEY_GRASS_PRE_SEC = "diamond_reduce_time";

        public const string Notifi_GrassViewRefresh = "Notifi_GrassViewRefresh";
        public const string Notifi_GrassUpRedPoint = "Notifi_GrassUpRedPoint";

        public enum StateType
        {
            StateType_Start = 0,
            Free,       //空闲
            Busy,       //忙碌
            CanUpgrade, //可升级
            LevelMax    //等级最大
        }

        private GrassState curGrassState;
        public GrassState CurGrassState { get { return curGrassState; } set { curGrassState = value; } }

        public List<object> GrassLevelInfoList;
        public Dictionary<int, GrassLevelInfo> GrassLevelInfoDic;

        /// <summary>
        /// The dictionary must exist before InitData runs, because InitData clears it and then
        /// fills it.
        /// </summary>
        private GrassUpManager()
        {
            grassJson = "tbl_res_warehouse_level_info.Json";
            curGrassState = new GrassState();

            GrassLevelInfoDic = new Dictionary<int, GrassLevelInfo>();
            InitData();

            MSG_CommndManager.getInstance().RegisterCommndType(243, typeof(UpMyWareHouseLevelBDC), GrassUpFinishBDC);
        }

        private void InitData()
        {
            GrassLevelInfoList = GameUtil.getJson(grassJson)[KEY_GRASS_RECORDS] as List<object>;
            GrassLevelInfoDic.Clear();
            for (int i = 0, li = GrassLevelInfoList.Count; i < li; i++)
            {
                // The (int)(long) cast unboxes a long, so each numeric field in a record must be
                // stored as a long. The level becomes the key, and a repeated level makes Add
                // throw.
                var id = (int)(long)(GrassLevelInfoList[i] as Dictionary<string, object>)[KEY_GRASS_LEVEL];

                var li_i = new GrassLevelInfo();
                li_i.weight = (int)(long)(GrassLevelInfoList[i] as Dictionary<string, object>)[KEY_GRASS_WEIGHT];
                li_i.timeCost = (int)(long)(GrassLevelInfoList[i] as Dictionary<string, object>)[KEY_GRASS_TIME_COST];
                li_i.perGrassSec = (int)(long)(GrassLevelInfoList[i] as Dictionary<string, object>)[KEY_GRASS_PRE_SEC];
                GrassLevelInfoDic.Add(id, li_i);
            }
        }

        #region NetCode
        public void SendGetCurGrassStateReq()
        {
            NetWorkManager.GetInstance().SendMessage<GetMyWareHouseInfoReq>(new GetMyWareHouseInfoReq(), ReceiveCurGrassStateResp, true);
        }

        /// <summary>
        /// Only result 200 updates the state. Any other result leaves CurGrassState unchanged, but
        /// the method still returns true.
        /// </summary>
        bool ReceiveCurGrassStateResp(object resp)
        {
            var _resp = resp as NotifyProtocol;
            if (_resp.result == 200)
            {
                CurGrassState.curLevel = _resp.getMyWareHouseInfoResp.wareHouseLevel;
                CurGrassState.curUpState = _resp.getMyWareHouseInfoResp.wareHouseState;
                // The cost is cleared first, so a Busy or LevelMax state never keeps the cost from
                // an earlier reply.
                CurGrassState.nextLevelCost.Clear();
                // Level 10 forces LevelMax, whatever state the server sent.
                if (CurGrassState.curLevel == 10) CurGrassState.curUpState = (int)StateType.LevelMax;
                // A Free state from the server becomes CanUpgrade with the new cost. The money
                // check can then set it back to Free, for example when the cost needs 500 gold and
                // the player has 300.
                if (CurGrassState.curUpState == (int)StateType.Free)
                {
                    CurGrassState.nextLevelCost = _resp.getMyWareHouseInfoResp.upLevelExpend;
                    CurGrassState.finishTime = 0;
                    CurGrassState.curUpState = (int)StateType.CanUpgrade;                    
                    CheckIsMoneyEnough();
                }
                else if (CurGrassState.curUpState == (int)StateType.Busy)
                {
                    CurGrassState.finishTime = _resp.getMyWareHouseInfoResp.finishTime;
                }
                // The red point receives the final state as an int, after the money check has run.
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(Notifi_GrassUpRedPoint, CurGrassState.curUpState);
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(Notifi_GrassViewRefresh, null);
            }

            return true;
        }

        /// <summary>
        /// Returns true only when the command type is registered and the result is 200. The refresh
        /// arrives later through ReceiveCurGrassStateResp.
        /// </summary>
        bool GrassUpFinishBDC(NotifyProtocol _msg)
        {
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId))
            {
                if (_msg.result == 200)
                {
                    SendGetCurGrassStateReq();
                    return true;
                }
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Stops at the first cost that cannot be paid, checking id 1001 against gold and id 1002
        /// against diamonds, and ignores any other id. An empty cost list returns true and leaves
        /// the state unchanged.
        /// </summary>
        public bool CheckIsMoneyEnough()
        {
            bool result = true;
            for (int i = 0, li = CurGrassState.nextLevelCost.Count; i < li; i++)
            {
                if (CurGrassState.nextLevelCost[i].id == 1001 && CurGrassState.nextLevelCost[i].num > NetworkGameData.Users.gold)
                {
                    CurGrassState.curUpState = (int)StateType.Free;
                    result = false;
                    break;
                }
                if (CurGrassState.nextLevelCost[i].id == 1002 && CurGrassState.nextLevelCost[i].num > NetworkGameData.Users.diamond)
                {
                    CurGrassState.curUpState = (int)StateType.Free;
                    result = false;
                    break;
                }
            }
            return result;
        }
    }

    [Serializable]
    public class GrassState
    {
        public int curLevel;
        public int curUpState;
        public List<Prop> nextLevelCost;
        public long finishTime;

        public GrassState()
        {
            nextLevelCost = new List<Prop>();
        }
    }
    /// <summary>
    /// Holds one table row's values for a single level, indexed by level in GrassLevelInfoDic.
    /// </summary>
    public class GrassLevelInfo
    {
        public int weight;
        public int timeCost;
        public int perGrassSec;
    }
}
