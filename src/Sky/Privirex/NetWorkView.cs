/*
 * On Start it attaches three handlers to NetWorkManager's events: show the loading indicator, hide
 * it, and on a connection failure hide it and open a return/reconnect popup. Each popup button
 * calls the action supplied with the event, and the popup's panel depth is set to 101. The logged
 * invocation-list lengths show how many handlers each event has.
 */
using System;
using UnityEngine;

namespace Sky.Privirex
{
    public class NetWorkView :MonoBehaviour
    {
        void Start()
        {
            NetWorkManager.GetInstance().ShowNetLoading += delegate {
                NetLoadingHandler.Show();
            };
            NetWorkManager.GetInstance().CanConnect += delegate(Action temp, Action retryCallBack) {
                NetLoadingHandler.Out();
                PopupTip.Show(IView.Root, null, localization.getValue(26), "返回", "重连", temp, retryCallBack, false, null).GetComponent<UIPanel>().depth = 101;
            };
            NetWorkManager.GetInstance().UnShowNetLoading += delegate {
                NetLoadingHandler.Out();
            };
            Debuger.Log("NetWorkManager.GetInstance().UnShowNetLoading lenth = " + NetWorkManager.GetInstance().UnShowNetLoading.GetInvocationList().Length);
            Debuger.Log("NetWorkManager.GetInstance().ShowNetLoading lenth = " + NetWorkManager.GetInstance().ShowNetLoading.GetInvocationList().Length);
            Debuger.Log("NetWorkManager.GetInstance().CanConnect lenth = " + NetWorkManager.GetInstance().CanConnect.GetInvocationList().Length);
        }

        void Update()
        {

        }
    }

}
