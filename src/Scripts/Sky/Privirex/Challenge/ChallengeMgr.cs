/*
 * Loads the challenge's fixed settings (award tiers and rule texts) from SysConfigHelper once at
 * construction, then drives three request/response pairs through NetWorkManager: fetch personal
 * progress, sign up, and claim rewards. Successful sign-up and successful claim both end by
 * fetching personal progress again, so myinfo is rebuilt after each change and the Refresh event
 * follows. The progress handler picks award tiers by indexing info.awards with the win count, so
 * the award list must already be loaded. Each receive handler returns false on any result other
 * than 200.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using QFramework;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 无限沙场（报名、信息与奖励领取）
    /// </summary>
    /// <remarks>
    /// 三种数据:
    /// 静态数据
    /// 1. 规则 2.奖励的方式
    /// 动态数据:
    /// 1. 个人的相关信息： 是否今日已经报名无限沙场 连胜次数  
    /// 2. “奖励”
    /// </remarks>
    public class ChallengeMgr : QSingleton<ChallengeMgr>
    {
        /// <summary>
        /// 静态数据
        /// </summary>
        /// <remarks>
        /// 1. 规则、奖励
        /// </remarks>
        public ChallengeBasicInfo Info
        {
            get
            {
                return info;
            }
        }

        /// <summary>
        /// 动态数据
        /// </summary>
        /// <remarks>
        /// 1. 个人的相关信息： 是否今日已经报名无限沙场 连胜次数  
        /// </remarks>
        public ChallengeMyInfo Myinfo
        {
            get
            {
                return myinfo;
            }
        }

        /// <summary>
        /// Called with the sign-up response's result code and message before the result is checked,
        /// so listeners hear about failures too; null means nobody is listening.
        /// </summary>
        public Action<int, string> SignInChallengeCallBack;

        /// <summary>
        /// Filled only by the constructor; myinfo below is overwritten by the response handlers.
        /// </summary>
        ChallengeBasicInfo info = new ChallengeBasicInfo();

        ChallengeMyInfo myinfo = new ChallengeMyInfo();

        /// <summary>
        /// Suffixed with 0, 1, 2, ...; the position of each parsed tier in info.awards is the win
        /// count it belongs to.
        /// </summary>
        private static readonly string info_key = "challenge_rewards_win_counts_";
        /// <summary>
        /// Suffixed with 1, 2, 3, ..., unlike the award keys, which start at 0.
        /// </summary>
        private static readonly string rule_key = "ChallengeBasicInfo_rule";

        ChallengeMgr()
        {
            //配置的静态数据
            {
                {
                    // Scans consecutive keys until the first missing or empty value, so a gap ends
                    // the list. Example: keys ending _0 to _3 present gives 4 tiers, making win
                    // counts 0 to 3 valid.
                    int idx = 0;
                    while (true)
                    {
                        var jsonValue = SysConfigHelper.Instance.getValue(info_key + idx);
                        
                        if (!string.IsNullOrEmpty(jsonValue))
                        {                            
                            info.awards.Add(JsonUtility.FromJson<awards_Props>(SheepJsonDate.getJsonArray(jsonValue)));
                        }
                        else
                        {

                            break;
                        }

                        idx++;
                    }
                }
            }


            

            {
                // Same scan for rule lines, starting at 1; each value is kept as raw text.
                int idx = 1;
                while (true)
                {
                    var jsonValue = SysConfigHelper.Instance.getValue(rule_key + idx);
                    
                    if (!string.IsNullOrEmpty(jsonValue))
                    {
                        info.rule.Add(jsonValue);
                    }
                    else
                    {

                        break;
                    }

                    idx++;
                }
            }

           
           
        }

        /// <summary>
        /// 拉取无限沙场个人信息
        /// </summary>
        public  void sendMyChallengeInfoReq()
        {
            MyChallengeInfoReq req = new MyChallengeInfoReq();
            NetWorkManager.GetInstance().SendMessage(req, receiveMyChallengeInfoResp, true);
        }

        /// <summary>
        /// 接受拉取无限沙场个人信息
        /// </summary>
        public bool receiveMyChallengeInfoResp(System.Object resp)
        {
            NotifyProtocol np = resp as NotifyProtocol;

            // Only 200 counts as success; otherwise the handler logs, returns false and leaves
            // myinfo unchanged with no event.
            if (np.result == 200)
            {

                MyChallengeInfoResp _resp = np.myChallengeInfoResp;
                // When signed in, progress fields are copied and signFee keeps its old value; when
                // not, completed is reset and signFee rebuilt while win and fail counts keep their
                // previous values.
                myinfo.isSign = _resp.signIn;

                if (myinfo.isSign)
                {
                    myinfo.completed = _resp.userChallengeInfo.completed;
                    myinfo.winCount = _resp.userChallengeInfo.winCount;
                    myinfo.failCount = _resp.userChallengeInfo.failCount;

                    // winCount must index info.awards. If it is out of range, the handler returns
                    // false after the counts were already copied but before curAwards is set and
                    // before the Refresh event.
                    if (myinfo.winCount < 0 || myinfo.winCount >= info.awards.Count)
                    {
                        Debuger.LogError("胜场数异常");
                        return false;
                    }

                    myinfo.curAwards = info.awards[myinfo.winCount];
                    // The next tier, clamped to the last one. With 4 tiers, winCount 1 gives tier
                    // 2; winCount 3 gives min(4, 3) = 3, the same as curAwards.
                    myinfo.moreAwards = info.awards[Mathf.Min(myinfo.winCount + 1, info.awards.Count - 1)];
                }
                else
                {
                    myinfo.completed = false;
                    // No fee from the server leaves signFee null; otherwise id and num map to
                    // propId and count.
                    if (_resp.signFee == null)
                    {
                        myinfo.signFee = null;
                    }
                    else
                    {
                        myinfo.signFee = new awards_Prop();
                        myinfo.signFee.propId = _resp.signFee.id;
                        myinfo.signFee.count = _resp.signFee.num;
                    }
                }

                Debuger.LogError("DispatchEvent " + ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString());
                //事件
                NotificationCenter.GetInstance().DispatchEvent(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString(), null);
            }
            else
            {
                Debuger.LogError("receiveMyChallengeInfoResp result" + np.result);
                Debuger.LogError("receiveMyChallengeInfoResp msg" + np.msg);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// 请求报名
        /// </summary>
        public void sendSignInChallengeReq()
        {
            SignInChallengeReq req = new SignInChallengeReq();
            NetWorkManager.GetInstance().SendMessage(req, receiveSignInChallengeResp, true);
        }

        /// <summary>
        /// 报名反馈
        /// </summary>
        public bool receiveSignInChallengeResp(System.Object resp)
        {
            NotifyProtocol np = resp as NotifyProtocol;

            if (SignInChallengeCallBack != null)
                SignInChallengeCallBack(np.result, np.msg);

            if (np.result == 200)
            {
                // A second request rather than using this response, so isSign and the award tiers
                // come from the progress handler.
                sendMyChallengeInfoReq();
                
            }
            else
            {
                Debuger.LogError("receiveMyChallengeInfoResp result" + np.result);
                Debuger.LogError("receiveMyChallengeInfoResp msg" + np.msg);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 请求领取
        /// </summary>
        public void sendTakeChallengeRewardsReq()
        {
            TakeChallengeRewardsReq req = new TakeChallengeRewardsReq();
            NetWorkManager.GetInstance().SendMessage(req, receiveTakeChallengeRewardsResp, true);
        }

        /// <summary>
        /// 领取反馈
        /// </summary>
        public bool receiveTakeChallengeRewardsResp(System.Object resp)
        {
            
            NotifyProtocol np = resp as NotifyProtocol;

            if (np.result == 200)
            {
                // Builds the received item list and the original/final pairs, dispatches TakeProp
                // with those pairs, then fetches progress again so completion and counts reflect
                // the claim.
                TakeChallengeRewardsResp _resp = np.takeChallengeRewardsResp;

                //我领到了什么
                myinfo.awards = new awards_Props();
                // Taken from finalProps only, in server order.
                myinfo.awards.array = new System.Collections.Generic.List<awards_Prop>();
                for (int i = 0; i < _resp.rewards.finalProps.Count; i++)
                {
                    awards_Prop _awardProp = new awards_Prop();
                    _awardProp.count = _resp.rewards.finalProps[i].num;
                    _awardProp.propId = _resp.rewards.finalProps[i].id;
                    myinfo.awards.array.Add(_awardProp);
                }

                //领取完
                ExchangedProps exProp = new ExchangedProps();
                // Iterates over oriProps and reads finalProps at the same index, pairing the two
                // lists by position; finalProps must be at least as long as oriProps.
                for (int i = 0; i < _resp.rewards.oriProps.Count; i++)
                {
                    //原始
                    Prop ori = new Prop();
                    ori.num = _resp.rewards.oriProps[i].num;
                    ori.id = _resp.rewards.oriProps[i].id;
                    exProp.oriProps.Add(ori);

                    //最终
                    Prop fina = new Prop();
                    fina.num = _resp.rewards.finalProps[i].num;
                    fina.id = _resp.rewards.finalProps[i].id;
                    exProp.finalProps.Add(fina);
                }

                //事件
                NotificationCenter.GetInstance().DispatchEvent(ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_TakeProp.ToString(), exProp);

                //再拉一次
                sendMyChallengeInfoReq();
            }
            else
            {
                Debuger.LogError("receiveTakeChallengeRewardsResp result" + np.result);
                Debuger.LogError("receiveTakeChallengeRewardsResp msg" + np.msg);
                return false;
            }
            
            return true;
        }

       
    }

    /// <summary>
    /// Fixed challenge settings; both lists are created non-null in the constructor so the loading
    /// loops can add to them directly.
    /// </summary>
    [Serializable]
    public class ChallengeBasicInfo
    {
        public List<string> rule;
        public List<awards_Props> awards;

        public ChallengeBasicInfo()
        {
            rule = new List<string>();
            awards = new List<awards_Props>();
        }
    }

    /// <summary>
    /// Per-player state: curAwards and moreAwards are set only while signed in, signFee only while
    /// not signed in, and awards only after a successful claim.
    /// </summary>
    [Serializable]
    public class ChallengeMyInfo
    {
        public bool completed;
        public bool isSign;
        public int winCount;
        public int failCount;
       

        public awards_Props curAwards;

        public awards_Props moreAwards;

        public awards_Props awards;

        public awards_Prop signFee;
    }
}
