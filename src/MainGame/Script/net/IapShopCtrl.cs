/*
 * Controls the in-app shop screen through one shared instance. ShowView subscribes to three
 * ShopMgr notifications, reads three integer rates from system config, clears the click and pay
 * flags, opens the grass tab and shows the view. OutView clears the tab and unsubscribes. Each tab
 * loads its item list from ShopMgr, and the view fills each row through setIapItemMsg. Clicking a
 * row calls BuyProduct, which sends a buy request; BuyProductResp then handles the server's answer
 * for that row.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    public class IapShopCtrl : ICtrl
    {
        public static readonly IapShopCtrl Instance = new IapShopCtrl();

        /// <summary>
        /// Row view and row index from the most recent BuyProduct call; BuyProductResp reads both,
        /// so a response is matched to the last clicked row.
        /// </summary>
        private IMsg curIap;
        private int curIndex;
        public List<object> IapList;
        /// <summary>
        /// Rates are parsed from system config in ShowView. ShowView also resets isClick and isPay;
        /// BuyProduct and a successful purchase response set them to true.
        /// </summary>
        public int unclickRate;
        public int clickRate;
        public int payRate;
        public bool isClick;
        public bool isPay;

        private IapShopCtrl()
        {
        }

        private ShopMgr mgr
        {
            get { return ShopMgr.Instance; }
        }

        private IapShopView view
        {
            get { return IapShopView.Instance; }
        }

        public ShopMgr.ProductEnum? curTab { get; private set; }

        public void ShowView()
        {
            RegisterNotify();
            // int.Parse throws FormatException on a non-integer config value, and then the view is
            // not shown.
            unclickRate = int.Parse(SysConfigHelper.Instance.getValue("key.ads.android.unclick"));
            clickRate = int.Parse(SysConfigHelper.Instance.getValue("key.ads.android.click"));
            payRate = int.Parse(SysConfigHelper.Instance.getValue("key.ads.android.pay"));
            Debug.LogError("rate => " + unclickRate + " / " + clickRate);
            CheckGrassTab();
            isClick = false;
            isPay = false;
            view.Show();
        }

        public void OutView()
        {
            curTab = null;
            RemoveNotify();
            view.Out();
        }

        private void RegisterNotify()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_purchaseFailed, PurchaseFailed);
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_purchaseSuccess, PurchaseSuccess);
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        private void RemoveNotify()
        {
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_purchaseFailed, PurchaseFailed);
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_purchaseSuccess, PurchaseSuccess);
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        public void CheckGrassTab()
        {
            curTab = ShopMgr.ProductEnum.grass;
            CheckIapList();
            view.SetWrapLimit(0, IapList.Count);
            view.ResetScrollView();
        }

        public void CheckGoldTab()
        {
            curTab = ShopMgr.ProductEnum.gold;
            CheckIapList();
            view.SetWrapLimit(0, IapList.Count);
            view.ResetScrollView();
        }

        /// <summary>
        /// Only called after CheckGrassTab or CheckGoldTab has set curTab, so .Value has a tab to
        /// read.
        /// </summary>
        private void CheckIapList()
        {
            IapList = mgr.GetShopContentWithTabId((int)curTab.Value);
        }

        public void BuyProduct(IMsg im)
        {
            isClick = true;
            curIap = im;
            curIndex = im.index;
            // Item fields are boxed long values. Unboxing must go to long first, because unboxing
            // straight to int throws InvalidCastException; the long is then narrowed to int.
            int productId = (int)(long)(IapList[curIndex] as Dictionary<string, object>)["id"];
            mgr.BuyProductReq(new int[] { productId });
        }

        private void PurchaseSuccess(object msg)
        {
            view.PopupTips(string.Empty, "支付成功 ", "确定", null, null, null);
        }

        private void PurchaseFailed(object msg)
        {
            view.PopupTips(string.Empty, "支付失败 ", "确定", null, null, null);
        }

        private void BuyProductResp(object notify)
        {
            NotifyProtocol protocol = notify as NotifyProtocol;
            // A result of 200 means the purchase went through: the pay flag is set and the clicked
            // row refreshes itself.
            if (protocol.result == 200)
            {
                isPay = true;
                view.PopupTips(string.Empty, "购买成功", "确定", null, null, null);
                curIap.Refresh();
            }
            else
            {
                // On failure, only items whose price_type is 1002 get the ad popup; other failures
                // show nothing here.
                int priceType = (int)(long)(IapList[curIndex] as Dictionary<string, object>)["price_type"];
                if (priceType == 1002)
                {
                    view.AdsPopupTips(1002);
                }
            }
        }

        public void setIapItemMsg(int index, IMsg im)
        {
            if (index < 0 || IapList == null || index >= IapList.Count)
            {
                return;
            }
            object item = IapList[index];
            PropInfo prop = PropHelper.Instance.GetProp((int)(long)(item as Dictionary<string, object>)["prop_id"]);
            PropInv propInv = new PropInv(prop, 0);
            // A handler already set on the row is kept; otherwise clicks on the row call
            // BuyProduct.
            if (im.Notify == null)
            {
                im.Notify = BuyProduct;
            }
            im.setMsgToView(index, new object[] { item, propInv });
        }
    }
}
