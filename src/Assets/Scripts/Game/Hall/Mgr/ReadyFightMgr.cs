/*
 * Keeps a working copy of the player's prop slots and prop bag for the pre-battle screen. InitData
 * asks PropManager for slot data, and its callback rebuilds the slots first and then the props,
 * because each prop's available count subtracts what is already placed in slots. Other requests
 * unlock slots, save the contents of unlocked slots, or send the prepared props. Each response is
 * forwarded to a listener looked up in Notify under a matching MgrNotify key.
 */
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class ReadyFightMgr : IMgr
    {
        public List<PropInv> m_Props;
        public List<PropHole> m_slots;
        /// <summary>
        /// Count of unlocked slots from the last InitSlots, which resets it to zero before
        /// counting.
        /// </summary>
        public int unLockSlots;
        public int slots_limit = 2;    //最大插槽数

        public bool bCount;
        public int countSec = 10;

        private ReadyFightMgr()
        {
            RegisterForBDC();
        }

        public static readonly ReadyFightMgr Instance = new ReadyFightMgr();

        private void RegisterForBDC()
        {
        }
        /// <summary>
        /// Builds m_Props from bag entries that are unlocked and have a positive count. Each count
        /// is reduced by the quantities of that prop already sitting in slots. For example, a bag
        /// count of 5 with two slots holding 2 and 1 of the same prop gives 2. This needs m_slots
        /// to be built first, because the ForEach below would throw on a null list.
        /// </summary>
        private void InitProps()
        {
            if (m_Props == null)
                m_Props = new List<PropInv>();

            m_Props.Clear();

            Dictionary<int, PropInv> _Props = PropManager.Instance.myPropBag;
            Debuger.Log("InitProps "+_Props.Count);

            foreach (var item in _Props)
            {
                if (!item.Value.isLock && item.Value.Propnum > 0)
                {
                    // A new PropInv is filled field by field, so lowering Propnum here leaves
                    // PropManager's bag entry unchanged.
                    PropInv clon_prop = new PropInv();
                    clon_prop.Instruction = item.Value.Instruction;
                    clon_prop.isLock = item.Value.isLock;
                    clon_prop.Name = item.Value.Name;
                    clon_prop.PropId = item.Value.PropId;
                    int holePropNum = 0;
                    m_slots.ForEach((PropHole c) => { if (c.propId == clon_prop.PropId) holePropNum += c.propnum; });

                    // The result can reach zero but is still added, because the filter above
                    // checks only the bag count.
                    clon_prop.Propnum = item.Value.Propnum - holePropNum;
                    clon_prop.PropPrice = item.Value.PropPrice;
                    clon_prop.UnlockPrice = item.Value.UnlockPrice;
                    
                    m_Props.Add(clon_prop);
                }
            }
        }
        /// <summary>
        /// Copies PropManager's slot list into new PropHole objects. The prop id and count are
        /// copied only for slots holding a positive count, so empty slots keep the new object's
        /// default values.
        /// </summary>
        private void InitSlots()
        {
            if (m_slots == null)
                m_slots = new List<PropHole>();

            m_slots.Clear();
            unLockSlots = 0;
            List<PropHole> _slots = PropManager.Instance.myPropHole;

            for (int i = 0, length = _slots.Count; i < length; i++)
            {
                PropHole cprop = new PropHole();
                PropHole prop = _slots[i];
                cprop.id = prop.id;
                cprop.isLock = prop.isLock;

                if (prop.propnum > 0)
                {
                    cprop.propId = prop.propId;
                    cprop.propnum = prop.propnum;
                }

                cprop.unlockPrice = prop.unlockPrice;

                m_slots.Add(cprop);

                if (!prop.isLock)
                    unLockSlots++;
            }
        }

        /// <summary>
        /// Entry point: the slot request's callback, sendPropHoleResp, fills both lists and then
        /// notifies the view.
        /// </summary>
        public void InitData()
        {
            PropManager.Instance.sendPropHoleReq(sendPropHoleResp);
        }

        /// <summary>
        /// 请求准备完成
        /// </summary>
        public void ReadyFinshedReq()
        {
            // Only unlocked slots with a positive count contribute, each through its prop object.
            List<Prop> propList = new List<Prop>();
            for (int i = 0; i < m_slots.Count; i++)
            {
                if (!m_slots[i].isLock && m_slots[i].propnum > 0)
                {
                    propList.Add(m_slots[i].prop);
                }
            }

            PropPreparedReq req = new PropPreparedReq();
            req.Props.AddRange(propList);

            NetWorkManager.GetInstance().SendMessage<PropPreparedReq>(req, ReadyFinshedResp, true);
        }


        /// <summary>
        /// 解锁一个插槽
        /// </summary>
        public void OpenSlotReq(int wantNum)
        {
            PropManager.Instance.sendBuyPropHoleReq(wantNum,OpenSlotResp);
        }

        //保存插槽数据
        public void SaveSlotReq()
        {
            // Each unlocked slot is packed as a Vector2 of (propId, propnum), so ids and counts
            // travel as floats. Empty unlocked slots are included and locked ones are skipped. The
            // count passed first matches the array length.
            List<Vector2> v2 = new List<Vector2>();
            for (int i = 0, length = m_slots.Count; i < length; i++)
            {
                if (!m_slots[i].isLock)
                {
                    Vector2 vec2 = new Vector2(m_slots[i].propId, m_slots[i].propnum);
                    v2.Add(vec2);
                }
            }
            PropManager.Instance.sendSavePropHoleReq(v2.Count,SaveSlotResp, v2.ToArray());
        }

        public bool sendPropHoleResp(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;

            // The order matters: InitProps reads m_slots to compute the remaining counts.
            InitSlots();
            InitProps();
            Debuger.Log("sendPropResp");
            if (Notify.ContainsKey(IMgr.MgrNotify.ReadyFightMgr_InitedFinshed))
            {
                Notify[IMgr.MgrNotify.ReadyFightMgr_InitedFinshed](notifyPro);
            }

            return true;
        }
        private bool ReadyFinshedResp(object notifyPro)
        {
            if (Notify.ContainsKey(IMgr.MgrNotify.ReadyFightMgr_ReadyFinshed))
            {
                Notify[IMgr.MgrNotify.ReadyFightMgr_ReadyFinshed](notifyPro);
            }
            return true;
        }

        private bool OpenSlotResp(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            // The local lists are refreshed only on result 200, but the listener is told in every
            // case and can check the result itself.
            if (notify.result == 200)
            {
                InitSlots();
                InitProps();
            }
            if (Notify.ContainsKey(IMgr.MgrNotify.ReadyFightMgr_OpenSlot))
                Notify[IMgr.MgrNotify.ReadyFightMgr_OpenSlot](notifyPro);
            return true;
        }

        private bool SaveSlotResp(object notifyPro)
        {
            if (Notify.ContainsKey(IMgr.MgrNotify.ReadyFightMgr_SaveSlots))
                Notify[IMgr.MgrNotify.ReadyFightMgr_SaveSlots](notifyPro);
            return true;
        }

        
        private bool OpponenReadyBDC(NotifyProtocol notifyPro)
        {
            if (Notify.ContainsKey(IMgr.MgrNotify.ReadyFightMgr_OppoReadyBDC))
                Notify[IMgr.MgrNotify.ReadyFightMgr_OppoReadyBDC](notifyPro);
            return true;
        }
    }
}
