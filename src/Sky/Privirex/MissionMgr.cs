/*
 * Loads the mission table once, when the singleton is first built, parses each record's award text
 * and scales some requirements, then keeps that table in step with the server. A claim goes out
 * through sendTakeMissionRewardsReq. A successful reply broadcasts the reward event and then calls
 * sendMyMissionStatusReq, whose reply rewrites each listed record's progress and state. That
 * status pass first clears RedPoint, then raises it again for each FINISHED record, firing the
 * per-category events that Mission_tab listens to, and ends with a refresh event. The records held
 * in missionList are the state shared with the UI.
 */
using QFramework;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;

namespace Sky.Privirex
{
    /// <summary>
    /// Reached through QSingleton&lt;MissionMgr&gt;.Instance; the constructor is private, so
    /// instances come only from there.
    /// </summary>
    public class MissionMgr : QSingleton<MissionMgr>
    {
        /// <summary>
        /// Aggregate red-point flag; Mission_tab reads it to decide whether to hide its marker, and
        /// every status response resets it first.
        /// </summary>
        private bool redPoint = false;
        //任务列表的所有信息
        private tbl_mission_info missionList = new tbl_mission_info();
        //用户生存分数 mission_type = 1
        private int user_alive_score = 0;
        /// <summary>
        /// The require values of every mission_type 1 record, kept in ascending order with
        /// duplicates; e.g. requires 30, 10, 20 end up as 10, 20, 30.
        /// </summary>
        public List<int> aliveMission_score = new List<int>();
        /// <summary>
        /// Largest require among mission_type 1 records; stays 0 if there are none.
        /// </summary>
        public int user_alive_score_Max = 0;

        private MissionMgr ()
        {
            Debuger.Log ("MissionMgr");
            string date = SheepJsonDate.getDate ("tbl_mission_info");
            // JsonUtility maps keys to fields by name, so the table's keys must match the field
            // names of tbl_mission_info_Item.
            missionList = JsonUtility.FromJson<tbl_mission_info> (date);
           
            //awards
            for (int i = 0; i < missionList.RECORDS.Count; i++) {
                // The record's awards text is passed through getJsonArray so JsonUtility can map
                // it onto awards_Props.array; the result is stored on the record, so the UI never
                // parses it.
                missionList.RECORDS [i].Propawards = JsonUtility.FromJson<awards_Props> (SheepJsonDate.getJsonArray (missionList.RECORDS [i].awards));
                // Types 3 and 6 have require cut down by integer division here, and
                // receiveMyMissionStatusResp divides server progress for the same types by the
                // same amount, so both compare in one unit; e.g. require 150 on type 3 becomes 2,
                // remainder dropped.
                if (missionList.RECORDS [i].mission_type == 3) {
                    missionList.RECORDS [i].require = missionList.RECORDS [i].require / (60);
                } else if (missionList.RECORDS [i].mission_type == 6) {
                    missionList.RECORDS [i].require = missionList.RECORDS [i].require / (100);
                }
            }
           

            for (int i = 0; i < missionList.RECORDS.Count; i++) {
                tbl_mission_info_Item tmpI = missionList.RECORDS [i];
                if (tmpI.mission_type == 1) {
                    // Before any status reply, myrequire is whatever the table carries; with
                    // several type 1 records, the last one read wins.
                    User_alive_score = tmpI.myrequire;
                    aliveMission_score.Add (tmpI.require);
                    // Sorting after each Add keeps the list ascending at every step.
                    aliveMission_score.Sort ((left, right) => {
                        int ls = left;
                        int rs = right;
                        if (ls < rs) {
                            return -1;
                        } else if (ls == rs) {
                            return 0;
                        }
                            return 1;
                    });

                    user_alive_score_Max = Math.Max (tmpI.require, user_alive_score_Max);
                }
            }
        }

        /// <summary>
        /// Every assignment, even of an unchanged value, broadcasts missonEvent_RedPoint_Total with
        /// no payload; Mission_tab hides its marker on that event only when the flag is now false.
        /// </summary>
        public bool RedPoint {
            get {
                return redPoint;
            }
            set {
                Debuger.Log ("MissionMgr RedPoint = " + value);
                redPoint = value;
                UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_RedPoint_Total.ToString (), null);
            }
        }

        public void sendTakeMissionRewardsReq (int finshMissionId)
        {
            TakeMissionRewardsReq req = new TakeMissionRewardsReq () {
                missionId = finshMissionId, //要领取的任务ID
            };
            // The reply is handled by receiveTakeMissionRewardsResp, passed here as the callback.
            NetWorkManager.GetInstance ().SendMessage<TakeMissionRewardsReq> (req, receiveTakeMissionRewardsResp, true);
        }
        public bool receiveTakeMissionRewardsResp (object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            // Success is a result of 200; anything else is logged with the server message and
            // returns false without touching the table.
            if (notify.result == 200) {
                //成功   更新Bolck 对应数据 
                var result = notify.takeMissionRewardsResp;

                //被领取的对应的id
                tbl_mission_info_Item itemFinsed = QSingleton<MissionMgr>.Instance.MissionList.RECORDS.Find ((c) => {
                    return c.id == result.missionId;  
                });
                // A mission_type 1 claim, or one whose id is not in the table, sends the rewards
                // payload with missonEvent_GetAwards; other missions send only the id, so
                // listeners get either payload type.
                if (itemFinsed != null) {
                    if (itemFinsed.mission_type == 1) {           
                        UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_GetAwards.ToString (), result.rewards);        
                    } else {
                        UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_GetAwards.ToString (), result.missionId);
                    }
                } else {
                    //找不到
                    UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_GetAwards.ToString (), result.rewards);        
                }
                
                //领取过了 需要更新红点
                //更新服务器返回的数据
                sendMyMissionStatusReq ();
            } else {
                Debuger.LogError ("receiveTakeMissionRewardsResp result" + notify.result);
                Debuger.LogError ("receiveTakeMissionRewardsResp msg" + notify.msg);
                return false;
            }
            return true;
        }


        public void sendMyMissionStatusReq ()
        {
            MyMissionStatusReq mynissionReq = new MyMissionStatusReq ();
            // Sends an empty status request; the reply is applied to the loaded table by
            // receiveMyMissionStatusResp.
            NetWorkManager.GetInstance ().SendMessage<MyMissionStatusReq> (mynissionReq, receiveMyMissionStatusResp, true);

        }

        public bool receiveMyMissionStatusResp (object resp)
        {  
            //清楚红点
            RedPoint = false;
            // RedPoint was cleared above before the result is checked, so even a failed reply
            // leaves every tab marker hidden.
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200) {
                var result = notify.myMissionStatusResp;
               
                // Only missions listed in the reply are updated; records the server omits keep
                // their previous progress and state.
                for (int i = 0; i < result.missionStatus.Count; i++) {
                    tbl_mission_info_Item item = MissionList.RECORDS.Find ((c) => {
                        return c.id == result.missionStatus [i].missionId;  
                    });
                   
                    if (item == null) {
                        Debuger.LogError ("mission id not found " + result.missionStatus [i].missionId);
                    } else {
                        // Progress is scaled like require was at load; e.g. type 6 with progress
                        // 250 and stored require 3 gives 2, so the state becomes UNFINISHED.
                        item.myrequire = result.missionStatus [i].myProgress;
                        if (item.mission_type == 3) {
                            item.myrequire = item.myrequire / (60);
                        } else if (item.mission_type == 6) {
                            item.myrequire = item.myrequire / (100);
                        }
                        // completed outranks progress; e.g. 5 of 5 with completed true is
                        // GETAWARD, not FINISHED.
                        if (result.missionStatus [i].completed) { 
                            item.state = (int)MissionState.GETAWARD;
                        } else if (item.myrequire >= item.require) {
                            item.state = (int)MissionState.FINISHED;   
                        } else {  
                            item.state = (int)MissionState.UNFINISHED;   
                        }
                        if (item.mission_type == 1) {
                            User_alive_score = item.myrequire;
                            //只有生存分数达标，且没领过才发送红点
                            if (item.state == (int)MissionState.FINISHED) {
                                RedPoint = true;
                                UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_RedPoint_Box.ToString (), null);
                            }
                        }

                        //effec_type 2 是终生成就, 1 是每日任务
                        if (item.effec_type == 2 && item.state == (int)MissionState.FINISHED) {
                            // Each FINISHED record sets RedPoint again, and each set re-sends the
                            // total event; a type 1 record can also fire both the box event and a
                            // category event.
                            RedPoint = true;
                            UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_RedPoint_FOREVER.ToString (), null);
                        } else if (item.effec_type == 1 && item.state == (int)MissionState.FINISHED) {
                            RedPoint = true;
                            UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_RedPoint_EVERYDAY.ToString (), null);
                        }

                    }

                }
                // Raised once, after every listed record has been updated.
                UniEventDispatcher.NotificationCenter.GetInstance ().DispatchEvent (MissionEvent.missonEvent_Refresh.ToString (), null);
            } else {
                Debuger.LogError ("receiveMyMissionStatusResp result" + notify.result);
                Debuger.LogError ("receiveMyMissionStatusResp msg" + notify.msg);
                return false;
            }
            return true;
        }

        public int User_alive_score {
            get {
                return user_alive_score;
            }

            set {
                user_alive_score = value;
            }
        }

        /// <summary>
        /// A table assigned here skips the award parsing and scaling the constructor applies.
        /// </summary>
        public tbl_mission_info MissionList {
            get { return missionList; }
            set { missionList = value; }
        }
    }

    [Serializable]
    //json wrapper
    public class tbl_mission_info
    {
        /// <summary>
        /// One entry per mission row.
        /// </summary>
        public List<tbl_mission_info_Item> RECORDS;
    }

    //道具类
    [Serializable]
    public class awards_Props
    {
        /// <summary>
        /// Award entries for one mission; Mission_Item shows entry n in award slot n+1.
        /// </summary>
        public List<awards_Prop> array;
    }
    //任务
    [Serializable]
    public class tbl_mission_info_Item
    {
        public int id;
        public int effec_type;
        public int mission_type;
        public string title;
        public string desc;
        /// <summary>
        /// Already divided for mission_types 3 and 6 once loaded.
        /// </summary>
        public int require;
        public int alive_score;
        public string awards;
        /// <summary>
        /// Filled by the MissionMgr constructor from awards.
        /// </summary>
        public awards_Props Propawards;
        /// <summary>
        /// Holds a MissionState cast to int; Mission_Item uses it to index a three-entry text
        /// array.
        /// </summary>
        public int state;//任务状态
        /// <summary>
        /// Player progress taken from the server, scaled like require.
        /// </summary>
        public int myrequire;
    }

    //道具
    [Serializable]
    public class awards_Prop
    {
        public int propId;
        public int count;
    }


}
