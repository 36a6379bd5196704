/*
 * Binds one day slot of the weekly sign-in panel from WeeklySignedManager state, and sends the
 * claim request when the slot is clicked. Slot index i is day i+1, and on Sundays the slot uses id
 * day+100 instead. The isGet marker and particleBox highlight show whether the slot is claimed,
 * claimable or neither. A reply with result 200 refreshes the manager and opens the awards tip.
 */
using System;
using System.Collections.Generic;

using QFramework;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class WeeklySignedItem: IMsg
    {
        public UILabel lbl_desc;
        public GameObject isGet;
        public GameObject particleBox;
        public UISprite icon;

        private RewardsInfo curReward;
        private int dayIndex;
        private int specialDayIndex;
        private bool isTodaySunday;

        public override void setMsgToView(int index,object body)
        {
            base.setMsgToView(index,body);

            dayIndex=index+1;
            specialDayIndex=dayIndex+100;
            
            isTodaySunday=WeeklySignedManager.Instance.isTodaySunday;
            
            if (isTodaySunday)
            {
                // On Sunday only the day+100 record matters: unclaimed slots highlight and claimed
                // slots show the marker.
                particleBox.SetActive(!WeeklySignedManager.Instance.HasTakeDays.Contains(specialDayIndex));
                isGet.SetActive(WeeklySignedManager.Instance.HasTakeDays.Contains(specialDayIndex));
            }
            else if(WeeklySignedManager.Instance.HasTakeDays.Contains(dayIndex))
            {
                isGet.SetActive(true);
                particleBox.SetActive(false);
            }else if(WeeklySignedManager.Instance.hasTodayGet)
            {
                // Today is already claimed: slots after maxHasGetDay stay blank, and the rest show
                // the marker, so no slot highlights.
                if (dayIndex>=WeeklySignedManager.Instance.maxHasGetDay+1)
                {
                    isGet.SetActive(false);
                    particleBox.SetActive(false);
                }
                else
                {
                    isGet.SetActive(true);
                    particleBox.SetActive(false);
                }
            }
            else
            {
                // Not claimed today. For example, with maxHasGetDay 2, day 3 highlights, days 1
                // and 2 show the marker, and later days stay blank.
                if (dayIndex>WeeklySignedManager.Instance.maxHasGetDay+1)
                {
                    isGet.SetActive(false);
                    particleBox.SetActive(false);
                }
                else if(dayIndex==WeeklySignedManager.Instance.maxHasGetDay+1)
                {
                    isGet.SetActive(false);
                    particleBox.SetActive(true);
                }
                else
                {
                    isGet.SetActive(true);
                    particleBox.SetActive(false);
                }
            }

            // ItemList is indexed by the zero-based slot index, not by dayIndex.
            curReward=WeeklySignedManager.Instance.ItemList[index];
            
            lbl_desc.text=curReward.showDes;
            icon.spriteName=curReward.iconid;
        }
        
        /// <summary>
        /// Sends day+100 on Sunday and the plain day otherwise, without first checking the slot's
        /// state.
        /// </summary>
        public void OnClickBtn()
        {
            onClickBtn();
            

            TakeWeeklySignRewardsReq takeWeeklySignRewardsReq=new TakeWeeklySignRewardsReq();
            if (isTodaySunday)
            {
                takeWeeklySignRewardsReq.takeDay=specialDayIndex;
            }
            else
            {
                takeWeeklySignRewardsReq.takeDay=dayIndex;
            }
            NetWorkManager.GetInstance().SendMessage(takeWeeklySignRewardsReq,ReceiveTakeWeeklySignRewardsResp);
        }
        
        /// <summary>
        /// Acts only when result is 200. It marks the slot claimed, requests fresh sign-in info,
        /// and opens the tip with the original props appended and the final props replacing
        /// RealProps. Any other result leaves the slot unchanged, and true is returned either way.
        /// </summary>
        private bool ReceiveTakeWeeklySignRewardsResp(object resp)
        {
            NotifyProtocol respbody = resp as NotifyProtocol;
            if (respbody.result == 200)
            {
                UmengHelper.TakeWeeklySign(dayIndex);
                
                isGet.SetActive(true);
                particleBox.SetActive(false);
                WeeklySignedManager.Instance.SendWeeklySignInfoReq();
                
                var getAwardsTipView = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);
                List<Prop> oriProps=respbody.takeWeeklySignRewardsResp.rewards.oriProps;
                List<Prop> finalProps=respbody.takeWeeklySignRewardsResp.rewards.finalProps;
                
                if (oriProps!=null)
                {
                    getAwardsTipView.Props.AddRange(oriProps.ConvertAll(temp=>
                        new awards_Prop(){ propId=temp.id,  count=temp.num}));
                }
                

                if (finalProps!=null)
                {
                    getAwardsTipView.RealProps.Clear();
                    getAwardsTipView.RealProps.AddRange(finalProps.ConvertAll(temp =>
                        new awards_Prop(){propId = temp.id, count = temp.num}));
                }
                
                getAwardsTipView.Enter();
            }

            return true;
        }
    }
}
