/*
 * Drives the prop pack screen: the prop list, selection of one prop, the purchase count and price
 * display, and buy or unlock requests sent through PropPackMgr. The singleton registers for the
 * manager's init, buy and unlock notifications once, when it is created. ShowView only resets
 * state and asks the manager for data; the view is built and shown when InitDataNotify arrives,
 * even on a failed result. Selection lives in curProp, the selected cell, and curPIndex, its index
 * into m_PropList, which setBuyNum, setPrice, BuyPropItem and UnLockProp all read.
 */
using System;
using yangyang.Type;
using com.melretra.yangyang.protobuf;
using QFramework;
using UnityEngine;
using System.Linq;

namespace Sky.Privirex
{
    public class PropPackCtrl : ICtrl
    {
        public static readonly PropPackCtrl Instance = new PropPackCtrl();

        private PropPackCtrl()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.PropPackMgr_InitData, InitDataNotify);

            mgr.RegisterForNotify(IMgr.MgrNotify.PropPackMgr_buyProp, BuyPropNotify);

            mgr.RegisterForNotify(IMgr.MgrNotify.PropPackMgr_unLockProp, UnLockPropNotify);
        }

        /// <summary>
        /// Holds the selected cell, which BuyPropNotify and UnLockPropNotify refresh when their
        /// request succeeds.
        /// </summary>
        private IMsg curProp;
        private int curPIndex = 0;
        /// <summary>
        /// Holds the number of units to buy; setBuyNum clamps it to limit_up minus the owned count
        /// and then raises it to at least 1.
        /// </summary>
        private int buyNum = 0;

        private PropPackMgr mgr => PropPackMgr.Instance;
        private PropPackView view => PropPackView.Instance;

        public void ShowView()
        {
            curProp = null;
            curPIndex = 0;
            // Set directly here, bypassing the clamping in setBuyNum.
            buyNum = mgr.limit_down;
            mgr.InitData();
        }

        public void OutView()
        {
            view.Out();
            curProp = null;
            curPIndex = 0;
            // Goes through setBuyNum, so the count is clamped against item 0 and the view's count
            // label is updated.
            setBuyNum(mgr.limit_down);
        }

        void InitView()
        {
            view.setWrapLimit(0, mgr.m_PropList.Count);
            view.InitView();
        }

        void InitDataNotify(object notifyPro)
        {
            Debuger.Log("InitDataNotify");
            NotifyProtocol notifyProp = notifyPro as NotifyProtocol;
            // A failure only adds a tip with the server message; the view is built and shown in
            // both cases.
            if (notifyProp.result == 200)
            {

            }
            else
            {
                string msg = notifyProp.msg;
                view.PopupTips(string.Empty, msg);
            }

            InitView();
            view.Show();
        }

        void BuyPropNotify(object notifyProp)
        {
            NotifyProtocol notifyPro = notifyProp as NotifyProtocol;
            if (notifyPro.result == 200)
            {
                // Refreshes only the selected cell instead of the whole list.
                curProp.Refresh();
                view.PopupTips(string.Empty, "购买成功");
            }
            else
            {
                view.PopupTips("购买失败", notifyPro.msg);
            }
        }

        void UnLockPropNotify(object notifyProp)
        {
            NotifyProtocol notifyPro = notifyProp as NotifyProtocol;
            if (notifyPro.result == 200)
            {
                curProp.Refresh();
                // Selecting the same cell again re-runs the lock check, which switches the panel
                // from unlock to buy.
                SelectPropItem(curProp);
                view.PopupTips(string.Empty, "解锁成功");
            }
            else
            {
                view.PopupTips("解锁失败", notifyPro.msg);
            }
        }

        public void SelectPropItem(IMsg im)
        {
            PropItemMsg selectPro = im as PropItemMsg;
            PropItemMsg curSelectPro = curProp as PropItemMsg;
            // The previous highlight is cleared first; selecting the cell that is already selected
            // clears it and then sets it again.
            if (curSelectPro != null)
            {
                curSelectPro.setSelect(false);
            }
            selectPro.setSelect(true);
            curProp = selectPro;
            curPIndex = curProp.index;

            // The cell's own index, copied into curPIndex, is what every later buy or unlock call
            // uses.
            PropInv pVo = mgr.m_PropList[curPIndex];
            if (!pVo.isLock)
            {
                view.SetPropName(pVo.Name);
                view.SetPropDesc(pVo.Instruction);
                // Each new selection of an unlocked prop restarts the count at limit_down and
                // reprices it.
                setBuyNum(mgr.limit_down);
                setPrice();
                view.ShowUnlockCotain(false);
                view.ShowBuyCotain(true);
            }
            else
            {
                Coin unlockPrice = pVo.UnlockPrice;
                // The tip is built from the unlock price's amount and currency name.
                string unlockTip = "该道具尚未解锁，是否花费" + unlockPrice.Price + unlockPrice.Name + "进行解锁呢？（未解锁的道具在战斗中无法获得）";
                view.SetPropName(pVo.Name);
                view.SetPropDesc(pVo.Instruction);
                view.SetUnlockTip(unlockTip);
                view.ShowBuyCotain(false);
                view.ShowUnlockCotain(true);
            }
        }

        public void AddBuyNum()
        {
            setBuyNum(buyNum + 1);
        }

        public void ReduceBuyNum()
        {
            setBuyNum(buyNum - 1);
        }

        public void setBuyNum(int num)
        {
            // A request equal to the current count returns before clamping, so the view and price
            // are left unchanged.
            if (buyNum == num)
            {
                return;
            }

            int n = mgr.m_PropList[curPIndex].Propnum;
            // Clamps num to limit_up minus the owned count, then forces at least 1; e.g. with
            // limit_up 10 and 8 owned, a request for 5 becomes 2, and with 10 owned the computed 0
            // becomes 1.
            if (n + num >= mgr.limit_up)
            {
                num = mgr.limit_up - n;
            }
            if (num < 1) num = 1;
            buyNum = num;
            view.SetBuyNum(num);
            setPrice();
        }

        public void BuyPropItem()
        {
            PropInv pVo = mgr.m_PropList[curPIndex];
            if (buyNum <= 0)
            {
                view.PopupTips(string.Empty, "至少需要购买一件!");
                return;
            }
            // Checks the total cost, which is the unit price times buyNum; e.g. 3 units at 20
            // require 60 of that currency.
            if (GameUtil.CheckCoinEnough(pVo.PropPrice.Type, pVo.PropPrice.Price * buyNum))
            {
                mgr.BuyPropReq(mgr.m_PropList[curPIndex].PropId, buyNum);
            }
            else
            {
                // Gold and jewel shortfalls open the ads popup; other currencies show a plain tip
                // with the currency name.
                if (pVo.PropPrice.Type == CoinType.GOLD)
                {
                    view.AdsPopupTips((int)CoinType.GOLD);
                }else if(pVo.PropPrice.Type == CoinType.JEW)
                {
                    view.AdsPopupTips((int)CoinType.JEW);
                }
                else
                {
                view.PopupTips(string.Empty, pVo.PropPrice.Name + "不足，无法购买!");
                }
            }
        }

        public void UnLockProp()
        {
            PropInv pVo = mgr.m_PropList[curPIndex];
            // Unlocking passes the whole unlock price object instead of a computed total.
            if (GameUtil.CheckCoinEnough(pVo.UnlockPrice))
            {
                mgr.UnLockPropReq(mgr.m_PropList[curPIndex].PropId);
            }
            else
            {
                if (pVo.UnlockPrice.Type == CoinType.GOLD)
                {
                    view.AdsPopupTips((int)CoinType.GOLD);
                }
                else if (pVo.UnlockPrice.Type == CoinType.JEW)
                {
                    view.AdsPopupTips((int)CoinType.JEW);
                }
                else
                {
                    view.PopupTips(string.Empty, pVo.UnlockPrice.Name + "不足，无法解锁!");
                }
            }
        }


        private void setPrice()
        {
            string price = string.Empty;
            PropInv pVo = mgr.m_PropList[curPIndex];
            int hadNum = pVo.Propnum;
            bool isMaxNum = false;
            // At or above limit_up the total is replaced by a fixed message and the view is told
            // the cap is reached; otherwise the total is the unit price times buyNum, e.g. 15 × 4
            // gives 60.
            if (hadNum >= mgr.limit_up)
            {
                isMaxNum = true;
                price = "一种道具最多只能携带99个哦";
            }
            else
            {
                isMaxNum = false;
                price = (pVo.PropPrice.Price * buyNum).ToString(); 
            }

            // Passes the unit price as well as the total text.
            view.SetPrice(pVo.PropPrice.Icon, pVo.PropPrice.Price.ToString(), price, isMaxNum);
        }

        public void setPropItemMsg(int index, IMsg im)
        {
            // The handler is attached once per recycled cell.
            if (im.Notify == null)
            {
                im.Notify = SelectPropItem;
            }

            PropInv pVo = mgr.m_PropList[index];

            im.setMsgToView(index, pVo);
            // When the selected index scrolls back into a recycled cell, the cell is selected
            // again so the highlight follows the data; for an unlocked prop this also resets
            // buyNum to limit_down.
            if (im.index == curPIndex)
            {
                SelectPropItem(im);
            }
            else
            {
                (im as PropItemMsg).setSelect(false);
            }

        }

      
    }
}
