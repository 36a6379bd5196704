/*
 * Wraps the share-reward requests as a QSingleton. Info and take-reward requests report success
 * through the getShareInfo and takeShare callbacks, while a record request only checks its result.
 * The refresh push sets isRedPoint, saves it to PlayerPrefsManager under shareRedPoint and asks
 * for fresh info, so an open share view receives updated data through getShareInfo.
 */
using System;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using QFramework;

namespace Sky.Privirex
{
    /// <summary>
    /// 分享奖励消息: 分享信息、领取分享奖励、记录分享、分享奖励刷新推送(224)
    /// </summary>
    public class ShareMsg : QSingleton<ShareMsg>
    {
        //分享信息返回(分享界面打开时设置)
        public Action<GetShareRewardInfoResp> getShareInfo;
        //领取分享奖励返回
        public Action<TakeShareRewardResp> takeShare;
        //是否有可领取的分享奖励(标题栏侧边菜单红点)
        public bool isRedPoint;

        private ShareMsg()
        {
        }

        /// <summary>
        /// 请求分享奖励信息
        /// </summary>
        public void getShareRewardInfoReq()
        {
            GetShareRewardInfoReq req = new GetShareRewardInfoReq();
            NetWorkManager.GetInstance().SendMessage<GetShareRewardInfoReq>(req, ReceiveShareRewardInfoResp, true);
        }

        private bool ReceiveShareRewardInfoResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            // The handlers return true only on Errcode.RESPONSE_SUCCESS; on failure no callback is
            // invoked.
            if (notify.result == Errcode.RESPONSE_SUCCESS)
            {
                if (getShareInfo != null)
                {
                    getShareInfo(notify.getShareRewardInfoResp);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 领取分享奖励 takeDay: 1 昨日 2 今日 (TakeShareRewardReq 没有放它的字段)
        /// </summary>
        public void TakeShareRewardReq(int takeDay)
        {
            TakeShareRewardReq req = new TakeShareRewardReq();
            NetWorkManager.GetInstance().SendMessage<TakeShareRewardReq>(req, ReceiveTakeShareRewardResp, true);
        }

        private bool ReceiveTakeShareRewardResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == Errcode.RESPONSE_SUCCESS)
            {
                if (takeShare != null)
                {
                    takeShare(notify.takeShareRewardResp);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 记录一次分享
        /// </summary>
        public void sendRecordShareReq()
        {
            RecordShareReq req = new RecordShareReq();
            NetWorkManager.GetInstance().SendMessage<RecordShareReq>(req, ReceiveRecordShareResp, false);
        }

        /// <summary>
        /// Recording a share has no callback; the result only decides the returned bool.
        /// </summary>
        private bool ReceiveRecordShareResp(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            return notify.result == Errcode.RESPONSE_SUCCESS;
        }

        /// <summary>
        /// 分享奖励刷新推送(224): 有新的分享奖励可领, 亮红点并重新请求分享信息
        /// </summary>
        public bool ShareRewardInfoRefreshBDC(NotifyProtocol _msg)
        {
            if (_msg.result != Errcode.RESPONSE_SUCCESS)
            {
                return false;
            }
            // The red point and the stored 1 are set before the new info request, so the red point
            // stays on even if that request fails.
            isRedPoint = true;
            PlayerPrefsManager.setVal<int>("shareRedPoint", 1);
            getShareRewardInfoReq();
            return true;
        }
    }
}
