/*
 * Singleton that sends a head-icon change request to the server. It passes the response to
 * whatever callback is registered in Notify under ChangeHeadMgr_ChangeHead.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;

namespace Sky.Privirex {
    public class ChangeHeadMgr : IMgr { 
        public static readonly ChangeHeadMgr Instance = new ChangeHeadMgr();
        private int propType = 6;
        private ChangeHeadMgr() { 
            Notify = new Dictionary<IMgr.MgrNotify, Action<object>>();
        }

        //换头像
        public void ChangeHeadReq(int headId) {
            // Re-sending the current head sends state 2; any other id sends 1. For example,
            // current 12 with request 12 gives 2.
            int type = NetworkGameData.Users.headId == headId ? 2 : 1;//1替换上  2脱下

            ChangeHeadReq req = new ChangeHeadReq();
            req.headId = headId;
            req.headState = type;
            NetWorkManager.GetInstance().SendMessage<ChangeHeadReq>(req, ChangeHeadResp,true);
        }

        private bool ChangeHeadResp(object notifyPro) {
            NotifyProtocol notify = notifyPro as NotifyProtocol;

            if (notify.result == 200) {
            }

            // The callback runs whatever the result code is, and receives the raw notification.
            if (Notify.ContainsKey(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead) && Notify[IMgr.MgrNotify.ChangeHeadMgr_ChangeHead] != null) {
                Notify[IMgr.MgrNotify.ChangeHeadMgr_ChangeHead](notifyPro);
            }
            return true;
        }
    } 
}
