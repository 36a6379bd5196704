/*
 * Runs the in-app purchase shop screen. It is a singleton NGUI view that hands entering, leaving
 * and item data to IapShopCtrl. Awake caches the tab transforms and the scroll view parts, and
 * hooks the wrap content's item callback. That callback attaches a message component to each
 * recycled row and has the controller fill it by real index. Leaving the shop may open a video ad,
 * with a chance that depends on whether the player clicked or paid.
 */
using System;
using UnityEngine;

namespace Sky.Privirex
{
    public class IapShopView : IView
    {

        private static IapShopView instance;
        public static readonly string PrefabName = "Iap";

        private UIScrollView sv;
        private UIWrapContent wrap;
        private UIPanel panel;

        private Transform DiamondTab;
        private Transform GoldTab;

        private IapShopView()
        {
        }

        /// <summary>
        /// 界面单例(外部只可读，内部可修改)
        /// </summary>
        public static IapShopView Instance
        {
            get
            {
                if (instance == null)
                {
                    // Built from the "Iap" prefab on first access; the private constructor leaves
                    // this getter as the only way to reach the view.
                    instance = InitInstance<IapShopView>(PrefabName);
                }
                return instance;
            }
        }

        private IapShopCtrl ctrl { get { return IapShopCtrl.Instance; } }

        protected override void Awake()
        {
            base.Awake();
            DiamondTab = transform.Find("content/Tabs/tab_Diamond");
            GoldTab = transform.Find("content/Tabs/tab_Gold");
            sv = transform.Find("content/Container/buyIap/ScrollView").GetComponent<UIScrollView>();
            wrap = sv.transform.GetComponentInChildren<UIWrapContent>();
            panel = sv.GetComponent<UIPanel>();
            // Each time the wrap content places a row, onInitIapItemFunc fills it with data.
            wrap.onInitializeItem = onInitIapItemFunc;
        }

        public override void Enter()
        {
            // Enter and Exit hand control to the controller only and do not call the base methods.
            ctrl.ShowView();
            UmengHelper.CurrencyShopEnter();
        }

        public override void Exit()
        {
            ctrl.OutView();
        }

        public override void Show()
        {
            base.Show();
            // Each time the shop is shown, the list is scrolled back to its start.
            ResetScrollView();
        }
        public override void Out()
        {
            base.Out();
        }
        public void onClickTab_Diamond()
        {
            // Each tab holds a _Check and a _Checked child; exactly one of them is active per tab
            // to mark the selected tab.
            DiamondTab.Find("_Check").gameObject.SetActive(false);
            DiamondTab.Find("_Checked").gameObject.SetActive(true);
            GoldTab.Find("_Check").gameObject.SetActive(true);
            GoldTab.Find("_Checked").gameObject.SetActive(false);
            
            ctrl.CheckGrassTab();
        }
        public void onClickTab_Gold()
        {
            DiamondTab.Find("_Check").gameObject.SetActive(true);
            DiamondTab.Find("_Checked").gameObject.SetActive(false);
            GoldTab.Find("_Check").gameObject.SetActive(false);
            GoldTab.Find("_Checked").gameObject.SetActive(true);
            ctrl.CheckGoldTab();
        }

        public void onClickExit()
        {
            Debug.Log("BackView");
            // The ad chance starts at payRate. It becomes unclickRate if nothing was clicked, and
            // clickRate if something was clicked but not paid.
            int adsRate = ctrl.payRate;
            if (!ctrl.isClick)
                adsRate = ctrl.unclickRate;
            else
            {
                if (!ctrl.isPay)
                    adsRate = ctrl.clickRate;
            }

            System.Random ran = new System.Random();
            // Next(1, 101) yields 1 to 100, so a rate of 30 shows the ad in about 30% of exits
            // when one is ready.
            int randomNum = ran.Next(1, 101);
            // The shop is closed before the ad view is jumped to, so the ad does not open over the
            // shop.
            BackView();
            Debug.LogError("Iap ads rate => " + adsRate + " / " + randomNum);
            Debug.LogError("isClick => " + ctrl.isClick + " isPay " + ctrl.isPay);
            if (AdsViewCtrl.Instance.IsAdsReady("standVideo", true) && randomNum <= adsRate)
            {
                
                AdsView.Instance.enterName = "AdsIapExit";
                ViewManager.JumpTo(AdsView.PrefabName, ViewType.levitate);
            }

        }

        public void SetWrapLimit(int min, int max)
        {
            wrap.minIndex = min;
            wrap.maxIndex = max;
        }
        public void ResetScrollView()
        {
            // Position and clipOffset are zeroed together so the panel's clipping window and the
            // content stay aligned; the children are then laid out again from the start.
            sv.transform.localPosition = Vector3.zero;
            panel.clipOffset = Vector3.zero;
            wrap.ResetChildPositions();
        }
        public void RefreshWrapChildData()
        {
            wrap.RefreshChildData();
        }
        private void onInitIapItemFunc(GameObject obj, int index, int realIndex)
        {
            var msg = obj.GetComponent<IMsg>();
            // Rows are recycled, so the component is added only the first time a row is used;
            // realIndex, not the recycled slot index, selects the data.
            if (msg == null)
            {
                msg = obj.AddComponent<Shop_IapItemMsg>();
            }
            ctrl.setIapItemMsg(realIndex, msg);
        }


    }
}
