/*
 * Keeps an editable copy of the player's prop bag and prop slots for the preparation screen, built
 * from PropManager's data. InitData requests slot data, and its response rebuilds m_slots and then
 * m_Props, whose counts are bag counts minus what the slots already hold. AddProp2Slot and
 * ReducePropFromSlot move units between a prop entry and a slot, keeping their sum unchanged. The
 * other request methods send open, save, buy and unlock requests. The open, buy and unlock
 * responses refresh the local copies on result 200, and every response calls any handler
 * registered in Notify under its key.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

using QFramework;
using Sky.Privirex;


namespace Sky.Privirex
{
    public class PropReadyMgr: IMgr
    {
        /// <summary>
        /// Fixes the per-slot cap at 3; limit_down and limit_up are set to 1 and 99 and are not
        /// read elsewhere in this class.
        /// </summary>
        private PropReadyMgr()
        {
            limit_down = 1;
            limit_up = 99;
            slots_limit = 3;
        }
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly PropReadyMgr Instance = new PropReadyMgr();

        /// <summary>
        /// 准备界面所有的道具
        /// 需要初始化未可持有的道具对应的数据
        /// </summary>
        public List<PropInv> m_Props;
        /// <summary>
        /// 准备界面的格子
        /// </summary>
        public List<PropHole> m_slots;

        /// <summary>
        /// 玩家持有的道具
        /// </summary>
        public Dictionary<int, PropInv> Props ;

        /// <summary>
        /// 已开启的格子
        /// </summary>
        public int unLockSlots;

        public int limit_down { get; private set; }
        public int limit_up { get; private set; }

        public int slots_limit;

        /// <summary>
        /// Id of the prop in the most recent buy or unlock request, read back by BuyPropResp and
        /// UnlockPropResp to pick the entry of m_Props to refresh; null until one of those requests
        /// is sent.
        /// </summary>
        private int? curPropId;


        /// <summary>
        /// 初始化道具
        /// </summary>
        private void InitProps()
        {
            if (m_Props == null)
            {
                m_Props = new List<PropInv>();
            }
            //深拷贝 防止引用类型更改数值
            m_Props.Clear();
            // Props refers to PropManager's own dictionary, not a copy; only the PropInv entries
            // placed in m_Props are new objects.
            Props = QSingleton<PropManager>.Instance.myPropBag;
            foreach (KeyValuePair<int, PropInv> item in Props)
            {
                PropInv clon_prop = new PropInv();
                clon_prop.Instruction = item.Value.Instruction;
                clon_prop.isLock = item.Value.isLock;
                clon_prop.Name = item.Value.Name;
                clon_prop.PropId = item.Value.PropId;
				// Reads m_slots, so InitSlots must have run first.
				PropHole prop = this.m_slots.Find(delegate (PropHole c) { return c.propId == clon_prop.PropId; });
				
				// The available count is the bag count minus every unit of this prop across all
				// slots, e.g. 5 in the bag with slots holding 2 and 1 gives 2.
				clon_prop.Propnum = item.Value.Propnum - (prop == null? 0:SlotPropNum(clon_prop.PropId));
                clon_prop.PropPrice = item.Value.PropPrice;
                clon_prop.UnlockPrice = item.Value.UnlockPrice;
                m_Props.Add(clon_prop);
            }
        }

        /// <summary>
        /// Sums propnum over every slot whose propId matches, so a prop spread over several slots
        /// is counted in full; returns 0 when none match.
        /// </summary>
        private int SlotPropNum(int propId)
        {
            int total = 0;
            foreach (PropHole c in this.m_slots)
            {
                if (c.propId == propId)
                {
                    total += c.propnum;
                }
            }
            return total;
        }

        /// <summary>
        /// 初始化格子
        /// </summary>
        private void InitSlots()
        {
            if (m_slots == null)
            {
                m_slots = new List<PropHole>();
            }
            //深拷贝 防止引用类型更改数值
            m_slots.Clear();
            // Recounted from scratch on each rebuild, one per slot whose source isLock is false.
            unLockSlots = 0;
            List<PropHole> slots = QSingleton<PropManager>.Instance.myPropHole;
            for (int i = 0, count = slots.Count; i < count; i++)
            {
                PropHole slot = new PropHole();
                PropHole curSLot = slots[i];
                slot.id = curSLot.id;
                slot.isLock = curSLot.isLock;
                // Slots with no count keep the new PropHole's default propId and propnum.
                if (curSLot.propnum > 0)
                {
                    //返回之后可输掉通神证明该背包中有道具
                    PropInv myinv = QSingleton<PropManager>.Instance.myPropBag[curSLot.propId];
                    // Clamps a saved count to what the bag still holds, e.g. a slot saved with 3
                    // when the bag has 2 is rebuilt with 2.
                    slot.propnum = curSLot.propnum > myinv.Propnum ? myinv.Propnum : curSLot.propnum;
                    slot.propId = curSLot.propId;
                }
                slot.unlockPrice = curSLot.unlockPrice;
                m_slots.Add(slot);
                if (!curSLot.isLock)
                {
                    unLockSlots++;
                }
            }
        }

        /// <summary> 
        /// 将道具放到格子中
        /// </summary>
        /// <param name="slotIndex"></param>
        /// <param name="propID"></param>
        /// <param name="num"></param>
        public void AddProp2Slot(int slotIndex ,int propID, int num)
        {
            PropHole cur_slot = m_slots[slotIndex];
            // Locked or full slots ignore the call.
            if (!cur_slot.isLock&& cur_slot.propnum < slots_limit)
            {
                // A slot already holding a different prop is not overwritten; an empty slot
                // accepts any prop.
                if(cur_slot.propnum > 0 && cur_slot.propId != propID)
                {
                    return;
                }

                //检查该物品存在于背包
                PropInv currentProp = m_Props.Find(c=>c.PropId== propID);
                if (currentProp != null)
                {
                    // Num is cut first to the available count, then to the room left in the slot:
                    // with slots_limit 3, a slot holding 1, a request for 5 and 4 available, num
                    // becomes 4 then 2, leaving the slot at 3 and 2 available.
                    num = num > currentProp.Propnum ? currentProp.Propnum : num;
                    num = cur_slot.propnum + num > slots_limit ? slots_limit - cur_slot.propnum : num;
                    cur_slot.propId = propID;
                    cur_slot.propnum += num;
                    // Units leave m_Props as they enter the slot, so available plus slotted stays
                    // equal to the bag count.
                    currentProp.Propnum -= num;
                }
            }
        }

        /// <summary>
        /// 减少格子中的道具
        /// </summary>
        /// <param name="slotIndex"></param>
        /// <param name="num"></param>
        public void ReducePropFromSlot(int slotIndex ,int num)
        {
            PropHole slot = m_slots[slotIndex];
            // The prop is found through the slot's own propId; if no entry matches, nothing
            // changes.
            PropInv currentProp = m_Props.Find(c => c.PropId == slot.propId);
            if (currentProp != null)
            {
                // Returns at most what the slot holds, so its count never goes below zero.
                num = num > slot.propnum ? slot.propnum : num;
                slot.propnum -= num;
                currentProp.Propnum += num;
                if (slot.propnum <= 0)
                {
                    // Marks the slot empty, so SaveSlotReq sends -1 as its prop id.
                    slot.propId = -1;
                }
            }
        }

        public void InitData()
        {
            // Only requests slot data; m_slots and m_Props are built when sendPropHoleResp runs.
            QSingleton<PropManager>.Instance.sendPropHoleReq(sendPropHoleResp);
        }

		
        public void OpenSlotReq(int wantNum)
        {
            QSingleton<PropManager>.Instance.sendBuyPropHoleReq(wantNum, OpenSlotResp);
        }

        public void SaveSlotReq()
        {
            // Each unlocked slot becomes a Vector2 with x as prop id and y as count; locked slots
            // are left out, so the array has one entry per unlocked slot, in list order.
            List<Vector2> vects = new List<Vector2>();

            for (int i = 0,count = m_slots.Count; i < count; i++)
            {
                if (!m_slots[i].isLock)
                {
                    Vector2 vect = new Vector2(m_slots[i].propId, m_slots[i].propnum);
                    vects.Add(vect);
                }
            }

            QSingleton<PropManager>.Instance.sendSavePropHoleReq(
                vects.Count,
                SaveSlotResp,
                vects.ToArray());
        }

        public void BuyPropReq(int propId, int buyNum)
        {
            // Stored before sending so BuyPropResp can tell which prop to refresh.
            curPropId = propId;
            QSingleton<PropManager>.Instance.sendBuyPropReq(BuyPropResp, new Vector2[] { new Vector2(propId, buyNum) });
        }

        public void UnLockPropReq(int propId)
        {
            curPropId = propId;
            QSingleton<PropManager>.Instance.sendUnLockSkillReq(UnlockPropResp, new int[] { propId});
        }


        public bool sendPropHoleResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            // Slots are rebuilt before props because InitProps subtracts slotted counts read from
            // m_slots.
            InitSlots();
            InitProps();

            if (Notify.ContainsKey(MgrNotify.PropReadyMgr_InitData))
            {
                Notify[MgrNotify.PropReadyMgr_InitData](notifyPro);
            }

            return true;
        }

        bool ReadyFinshedResp(object notifyPro)
        {
            if (Notify.ContainsKey(MgrNotify.PropReadyMgr_ReadyFinshed))
            {
                Notify[MgrNotify.PropReadyMgr_ReadyFinshed](notifyPro);
            }

            return true;
        }

        bool OpenSlotResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            // Only a 200 result rebuilds the lists; listeners are called on every result.
            if (notify.result == 200)
            {
                InitSlots();
                InitProps();
            }

            if (Notify.ContainsKey(MgrNotify.PropReadyMgr_OpenSlot))
            {
                Notify[MgrNotify.PropReadyMgr_OpenSlot](notifyPro);
            }

            return true;
        }

        private bool SaveSlotResp(object notifyPro)
        {
            if (Notify.ContainsKey(MgrNotify.PropReadyMgr_SaveSlots))
            {
                Notify[MgrNotify.PropReadyMgr_SaveSlots](notifyPro);
            }
            return true;
        }

        private bool BuyPropResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == 200)
            {
                if (curPropId != null)
                {
                    PropInv currProp;
                    // Only this prop's available count is recomputed from the updated bag, leaving
                    // other entries and the slots as they are.
                    bool isHasCurProp = QSingleton<PropManager>.Instance.myPropBag.TryGetValue((int)curPropId, out currProp);
                    PropInv cuprop = this.m_Props.Find(c => c.PropId == curPropId);
                    PropHole slot = this.m_slots.Find(c => c.propId == curPropId);
                    cuprop.Propnum = currProp.Propnum - (slot == null ? 0 : SlotPropNum((int)curPropId));
                }
            }
            if (Notify.ContainsKey(MgrNotify.PropReadyMgr_buyProp))
            {
                Notify[MgrNotify.PropReadyMgr_buyProp](notifyPro);
            }

            return true;
        }


        private bool UnlockPropResp(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notify = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notify.result == 200)
            {
                if(curPropId!=null)
                {
                    PropInv currProp;
                    bool isHasCurProp = QSingleton<PropManager>.Instance.myPropBag.TryGetValue((int)curPropId, out currProp);
                    PropInv cuprop = this.m_Props.Find(c => c.PropId == curPropId);
                    PropHole slot = this.m_slots.Find(c => c.propId == curPropId);
                    cuprop.Propnum = currProp.Propnum - (slot == null? 0: SlotPropNum((int)curPropId));
                    // Also copies the lock state from the bag, which the buy response does not.
                    cuprop.isLock = currProp.isLock;
                }
            }
            if (Notify.ContainsKey(MgrNotify.PropReadyMgr_unLockProp))
            {
                Notify[MgrNotify.PropReadyMgr_unLockProp](notifyPro);
            }

            return true;
        }
    }


}
