/*
 * Drives the pre-fight prop-loading screen. On show it flags whether a room exists, asks
 * ReadyFightMgr to load data, and builds ReadyFightView once the init notification reports
 * success. Clicking an inventory item moves one prop into a slot, clicking an unlocked slot moves
 * one back, and clicking a locked slot offers a paid unlock. Both moves change the manager's
 * m_Props and m_slots lists directly before animating. In room mode a per-second countdown ends in
 * a ready request; otherwise confirming saves the slots and returns to the previous view.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class ReadyFightCtrl : ICtrl
    {
        /// <summary>
        /// The instance.
        /// </summary>
        public readonly static ReadyFightCtrl Instance = new ReadyFightCtrl();

        /// <summary>
        /// The left.
        /// </summary>
        public int leftSec;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadyFightCtrl"/> class.
        /// </summary>
        private ReadyFightCtrl()
        {
            // Each handler below is tied to a manager notification; the view is built only from
            // InitFinshedResp, not directly from ShowView.
            leftSec = mgr.countSec;
            mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_InitedFinshed, InitFinshedResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_OpenSlot, OpenSlotResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_OppoReadyBDC, OpponenReadyBDC);
            mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_ReadyFinshed, ReadyFinshedResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.ReadyFightMgr_SaveSlots, SaveSlotsResp);
        }

        /// <summary>
        /// Gets the mgr.
        /// </summary>
        /// <value>The mgr.</value>
        private ReadyFightMgr mgr
        {
            get
            {
                return ReadyFightMgr.Instance;
            }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        private ReadyFightView view
        {
            get
            {
                return ReadyFightView.Instance;
            }
        }

        public void ShowView()
        {
            // bCount is true only when RuntimeGameData.Room is set; throughout this class it
            // chooses between timer plus ready request and no timer plus slot save.
            mgr.bCount = RuntimeGameData.Room == null ? false : true;
            // Results come back asynchronously through the ReadyFightMgr_InitedFinshed
            // notification handled by InitFinshedResp.
            mgr.InitData();
        }

        public void OutView()
        {
            view.Out();
        }

        private void InitView()
        {
            // Slot count and inventory range are read from the manager lists, so InitData must
            // have filled them before this runs.
            view.InitPropSlot(mgr.m_slots.Count);
            view.setWrapLimit(0, mgr.m_Props.Count);
            view.activeReadyBtn(true);
            view.InitView();
            view.Show();

            if (mgr.bCount)
            {
                // Reset before StartTimer so a second opening counts from the full mgr.countSec
                // again rather than from where the last countdown stopped.
                leftSec = mgr.countSec;
                StartTimer();
                view.setOppostatuTips("对手尚未准备好");
                view.activeMatchTip(true);
            }
            else
            {
                view.activeMatchTip(false);
            }
        }

        private void OpponenReadyBDC(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            int result = pro.result;
            view.setOppostatuTips(result == 0 ? "对手尚未准备好" : "对手已经准备好");
        }

        private void ReadyFinshedResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            // The ready button is hidden only after the server accepts; a failed result leaves it
            // clickable and shows no tip.
            if (pro.result == (int)yangyang.Type.Result.OK)
            {
                view.activeReadyBtn(false);
            }
        }

        private void BuySlotsResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (pro.result == (int)yangyang.Type.Result.OK)
            {
                view.RefreshSlotItem();
            }
            else
            {
                string msg = pro.msg;
                view.PopupTips(pro.result.ToString(), msg);
            }
        }


        private void InitFinshedResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (pro.result == (int)yangyang.Type.Result.OK)
            {              
                InitView();
            }
            else
            {
                string msg = pro.msg;
                view.PopupTips("", msg);
            }
        }

        private void OpenSlotResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (pro.result == (int)yangyang.Type.Result.OK)
            {
                view.RefreshSlotItem();
                view.RefreshPropItems();
            }
            else
            {
                string msg = pro.msg;
                view.PopupTips("", msg);
            }
        }


        private void SaveSlotsResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (pro.result == (int)yangyang.Type.Result.OK)
            {
                // A successful save in non-room mode leaves this screen through ViewManager.
                ViewManager.BackView();
            }
            else
            {
                string msg = pro.msg;
                view.PopupTips("", msg);
            }
        }



        public void ReadyFinshed()
        {
            // In room mode the ready request replaces saving, and the timer is stopped so
            // PerSecTimerNotify cannot call ReadyFinshed a second time.
            if (mgr.bCount)
            {
                mgr.ReadyFinshedReq();
                view.StopTimer(10, PerSecTimerNotify);
            }
            else
            {
                mgr.SaveSlotReq();
            }
        }

        public void onPropItemClick(IMsg im)
        {
            AddPropsToSlots(im);
        }

        public void onSlotsClick(IMsg im)
        {
            // An unlocked slot returns a prop on click; a locked slot starts the purchase flow
            // instead.
            PropHole ph = mgr.m_slots[im.index];
            if (!ph.isLock)
            {
                ReducePropsToSlots(im);
            }
            else
            {
                OpenSlots(im);
            }
        }

        private void setTips()
        {
            view.setTips("战斗中每个道具栏最多存储" + mgr.slots_limit + "个道具");
        }

        private int getFreeSlot(IMsg im)
        {
            int pId = mgr.m_Props[im.index].PropId;

            // Prefers stacking onto a slot that already holds this prop and is under slots_limit;
            // failing that, takes the first unlocked empty slot. Example with slots_limit 3: slot
            // 0 holds prop 5 ×3 and slot 1 is unlocked and empty, so adding prop 5 returns 1.
            // Returns -1 when neither kind of slot exists.
            int result = mgr.m_slots.FindIndex(c => { return c.propId == pId && c.propnum < mgr.slots_limit; });
            result = result == -1 ? mgr.m_slots.FindIndex(c => { return c.isLock == false && !(c.propnum > 0); }) : result;
            return result;
        }

        private void AddPropsToSlots(IMsg im)
        {
            var slotIndex = getFreeSlot(im);
            // No slot can take this prop, so nothing is moved.
            if (slotIndex < 0)
            {
                view.NoMorePropTips("已经没法再带入更多的道具了...", im.gameObject);
                return;
            }

            int pindex = im.index;
            var pi = mgr.m_Props[pindex];

            var phi = mgr.m_slots[slotIndex];

            // Inventory count is checked after the slot lookup; at zero the tip is shown and
            // neither list changes.
            if (pi.Propnum <= 0)
            {
                view.NoMorePropTips("已经没法再带入更多道具了！", im.gameObject);
                return;
            }
         
            // Moves exactly one unit: inventory down, slot up, and the slot is stamped with the
            // prop id in case it was empty. The model changes at once, while the item and slot
            // visuals refresh only when the animation callback runs.
            pi.Propnum--;
            phi.propnum++;
            phi.propId = pi.PropId;

            view.PlayAddAnim(im, slotIndex,() =>
            {
                im.Refresh();
                view.RefreshSlotItem(slotIndex);
            });
        }

        private void ReducePropsToSlots(IMsg im)
        {
            var sImsg = im;

            var ph = mgr.m_slots[sImsg.index];

            if (ph.propnum <= 0)
            {
                return;
            }

            // The slot's prop is found in the inventory by id so the unit goes back to the
            // matching entry.
            int p_result = mgr.m_Props.FindIndex(c => c.PropId == ph.propId);

            int pindex = sImsg.index;

            var pi = mgr.m_Props[p_result];
            var phi = mgr.m_slots[pindex];

            if (phi.propnum > 0)
            {
                pi.Propnum++;
                phi.propnum--;
            }

            if(phi.propnum <= 0)
            {
                // An emptied slot gets propId -1 so the stacking search in getFreeSlot no longer
                // matches it.
                phi.propId = -1;
            }

            // The animation targets inventory row p_result, and the whole inventory list is
            // redrawn afterwards.
            view.PlayReduceAnim(im, p_result, () =>
             {
                 im.Refresh();
                 view.RefreshPropItems();
             });
        }

        private void OpenSlots(IMsg im)
        {
            // The price comes from the slot at mgr.unLockSlots, not from the clicked slot, and
            // OpenSlotReq(1) asks for one slot; OpenSlotResp refreshes slots and items on success.
            var ph = mgr.m_slots[mgr.unLockSlots];

            var conCoin = ph.unlockPrice;
            if (GameUtil.CheckCoinEnough(conCoin))
            {
                view.PopupTips("", "是否花费" + conCoin.Price + conCoin.Name + "开启一个战斗道具栏",
                    "确定", "取消", () =>
                  {
                      mgr.OpenSlotReq(1);
                  });
            }
            else
            {
                // With too few coins, gold and jewel shortages each open their own ad popup code;
                // any other coin type gets a plain shortage tip.
                if (conCoin.Type == yangyang.Type.CoinType.GOLD)
                {
                    view.AdsPopupTips(1001);
                }
                else if (conCoin.Type == yangyang.Type.CoinType.JEW)
                {
                    view.AdsPopupTips(1002);
                }
                else
                {
                    view.PopupTips("", conCoin.Name + "不足，无法购买!");
                }
            }
        }

        public void StartTimer()
        {
            view.setTimerTips(leftSec + "秒后自动开始");
            // The view calls PerSecTimerNotify on each tick, and that method owns the decrement
            // and the zero check.
            view.StartTimer(leftSec, PerSecTimerNotify);
        }

        
        public void PerSecTimerNotify()
        {
            leftSec--;
            view.setTimerTips(leftSec + "秒后自动开始");
            // Fires exactly when the count reaches 0. For example, countSec 10 shows 10 first,
            // then 9 down to 0 over ten ticks, and the tenth tick calls ReadyFinshed.
            if (leftSec == 0)
            {
                ReadyFinshed();
            }
        }

        public void setPropItemMsg(int index, IMsg im)
        {
            // Called once per list item; indexes outside m_Props are ignored, so such items keep
            // their old contents.
            if (index >= mgr.m_Props.Count || index < 0) return;
            var pInv = mgr.m_Props[index];

            // The handler is bound only once, so reused items are not reassigned on every refresh.
            if (im.Notify == null)
            {
                im.Notify = onPropItemClick;
            }
            im.setMsgToView(index, pInv);

        }

        public void setSlotItemMsg(int index, IMsg im)
        {
            // Same range guard and one-time binding as setPropItemMsg, applied to m_slots with
            // onSlotsClick.
            if (index >= mgr.m_slots.Count || index < 0) return;
            var pInv = mgr.m_slots[index];
            if (im.Notify == null)
            {
                im.Notify = onSlotsClick;
            }

            im.setMsgToView(index, pInv);
        }
    }
}
