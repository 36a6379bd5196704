/*
 * Runs the grass upgrade screen as a singleton between GrassUpManager's state, GrassUpView and the
 * network. ShowView only requests the current grass state, and the view is shown and refreshed
 * later when the Notifi_GrassViewRefresh notification arrives. The upgrade buttons send requests
 * whose responses update the manager's state.
 */
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UniEventDispatcher;
using UnityEngine;

namespace Sky.Privirex
{
    public class GrassUpCtrl : ICtrl
    {

        /// <summary>
        /// Created once when the class loads, so the private constructor registers the refresh
        /// listener only once.
        /// </summary>
        public static readonly GrassUpCtrl Instance = new GrassUpCtrl();

        private GrassUpCtrl()
        {
            NotificationCenter.GetInstance().AddEventListener("Notifi_GrassViewRefresh", NotifiGrassViewRefresh);
        }

        private GrassUpManager mgr { get { return GrassUpManager.Instance; } }

        private GrassUpView view { get { return GrassUpView.Instance; } }

        public void ShowView()
        {
            mgr.SendGetCurGrassStateReq();
        }

        public void OutView()
        {
            view.Out();
        }

        void NotifiGrassViewRefresh(object notification)
        {
            // The notification is ignored while the view's object is inactive, so it never reopens
            // a closed view.
            if(!view.gameObject.activeSelf)
            {
                return;
            }
            view.Show();
            view.Refresh();
        }

        public void GrassUpBtn()
        {
            NetWorkManager.GetInstance().SendMessage(new com.melretra.yangyang.protobuf.UpMyWareHouseLevelReq(), ReceiveUpMyWareHouseLevelResp,true);
        }

        public void GrassUpSpeed()
        {
            NetWorkManager.GetInstance().SendMessage(new com.melretra.yangyang.protobuf.QuickUpMyWareHouseLevelReq(), ReceiveQuickUpMyWareHouseLevelResp,true);
        }

        bool ReceiveUpMyWareHouseLevelResp(System.Object resp)
        {
            var data = resp as NotifyProtocol;
            // On result 200 the upgrade is marked as state 2 and the response's finish time is
            // stored. Other results leave the state unchanged.
            if (data.result == 200)
            {
                mgr.CurGrassState.curUpState = 2;
                mgr.CurGrassState.finishTime = data.upMyWareHouseLevelResp.finishTime;
            }
            return true;
        }

        bool ReceiveQuickUpMyWareHouseLevelResp(System.Object resp)
        {
            var data = resp as NotifyProtocol;
            if (data.result == 200)
            {
            }
            return true;
        }
    }
}
