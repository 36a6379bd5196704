/*
 * Holds weekly sign-in state for the UI: the reward list, the day ids already taken, whether
 * today's reward is taken and a red-point flag. SendWeeklySignInfoReq must be called first; it
 * sets the Sunday flag from server time and sends the request. The response handler rebuilds the
 * state from the reply and then broadcasts a refresh event. The red point follows different rules
 * on Sunday than on other days.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using QFramework;

namespace Sky.Privirex {

    public class WeeklySignedManager : QSingleton<WeeklySignedManager>
    {
        List<RewardsInfo> itemList = new List<RewardsInfo>();

        /// <summary>
        /// Private constructor leaves creation to the QSingleton base.
        /// </summary>
        private WeeklySignedManager()
        {
        }

        public List<RewardsInfo> ItemList
        {
            get { return itemList; }
            set { itemList = value; }
        }
        List<int> hasTakeDays = new List<int>();

        public List<int> HasTakeDays
        {
            get { return hasTakeDays; }
            set { hasTakeDays = value; }
        }

        /// <summary>
        /// Set only by non-Sunday responses; on Sunday it stays at the 0 written when the request
        /// is sent.
        /// </summary>
        public int  maxHasGetDay ;   //最大已经领取的天数

        public bool isTodaySunday;
        public bool hasTodayGet;  //是否已领取过今日奖励

        ////////////////////////////////////

        private bool redPoint;
        public bool RedPoint
        {
            get
            {
                return redPoint;
            }
            // Every assignment, even of an unchanged value, broadcasts WEEKLY_SIGNED_RED so
            // listeners can reread the flag.
            set
            {
                redPoint = value;
                NotificationCenter.GetInstance().DispatchEvent("WEEKLY_SIGNED_RED", null); //广播消息
            }
        }

        /// <summary>
        /// 请求服务器
        /// </summary>
        public void SendWeeklySignInfoReq()
        {
    
    
            DateTime time = GameUtil.GetNowDateTime();               //得到当前服务器的时间
            string weekDay = time.DayOfWeek.ToString();

            // The day is compared by its English enum name; the response handler reads the flag
            // set here, so the request must come first.
            if (weekDay == "Sunday")
            {
                isTodaySunday = true;
            }
            else
            {
                isTodaySunday = false;
            }
            
            GetWeeklySignInfoReq sendData = new GetWeeklySignInfoReq();   //Proto类赋值
            maxHasGetDay = 0;
            NetWorkManager.GetInstance().SendMessage<com.melretra.yangyang.protobuf.GetWeeklySignInfoReq>(sendData, ReceiveGetFreshManSignInfoResp, true);
        }
        /// <summary>
        /// 收到消息
        /// </summary>
        /// <param name="resp"></param>
        /// <returns></returns>
        private bool ReceiveGetFreshManSignInfoResp(object resp)
        {
            NotifyProtocol tempData = resp as NotifyProtocol;
            // Only result 200 updates state; on any other result the old lists and flags remain,
            // yet the refresh event is still sent and true returned.
            if (tempData.result == 200)
            {
                // Cleared rather than replaced, so anyone holding ItemList sees the new entries.
                ItemList.Clear();
                for (int i = 0; i < tempData.getWeeklySignInfoResp.weeklySignInfos.Count; i++)
                {
                    FreshManSignInfo freshManSignInfo = tempData.getWeeklySignInfoResp.weeklySignInfos[i];
                    RewardsInfo freshManSignData = new RewardsInfo(freshManSignInfo.day, freshManSignInfo.rewards, freshManSignInfo.imgId, freshManSignInfo.showDes);
                    ItemList.Add(freshManSignData);

                }
                var countNum = tempData.getWeeklySignInfoResp.tookDays.Count;//已经签到天数
                hasTodayGet = tempData.getWeeklySignInfoResp.isTook;
                // hasTakeDays now refers to the response's own list object.
                hasTakeDays = tempData.getWeeklySignInfoResp.tookDays;

                if(!isTodaySunday)
                {
                    // Count is never negative, so both branches store the number of taken days,
                    // e.g. three taken days give 3.
                    if(countNum>0)
                    {
                        maxHasGetDay  = countNum;
                    }
                    else
                    {
                        maxHasGetDay = 0 ;
                    }

                    // On weekdays the red point simply shows that today's reward is still open.
                    if(!hasTodayGet)
                    {
                        RedPoint = true;
                    }
                    else
                    {
                        RedPoint = false;
                    }

                }
                else
                {
                    
                    // On Sunday the red point clears only when all six ids 101 to 106 are in the
                    // taken list; missing any one keeps it on.
                    if(hasTakeDays.Contains(101)&&hasTakeDays.Contains(102)&&hasTakeDays.Contains(103)&&hasTakeDays.Contains(104)&&hasTakeDays.Contains(105)&&hasTakeDays.Contains(106))
                    {
                        RedPoint = false;
                    }
                    else
                    {
                        RedPoint = true;
                    }
                }
            }
            NotificationCenter.GetInstance().DispatchEvent(WeeklySignedViewEvent.Refresh.ToString(), null); //广播消息
            return true;
        }
    }
}
