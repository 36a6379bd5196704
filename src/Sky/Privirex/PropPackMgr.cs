/*
 * Sends the player's prop bag, buy and unlock requests through PropManager and passes each
 * response to whichever handler is registered in Notify for that request. Only a successful bag
 * response changes local state: m_PropList is refilled from PropManager's myPropBag. InitData
 * starts the bag request.
 */
using System.Collections.Generic;
using QFramework;
using com.melretra.yangyang.protobuf;
using System;
using UnityEngine;
namespace Sky.Privirex
{
    public class PropPackMgr : IMgr
    {
        public static readonly PropPackMgr Instance = new PropPackMgr();
        private PropPackMgr()
        {
            // Fixed at 0 and 99; outside code can only read them because the setters are private.
            limit_down = 0;
            limit_up = 99;
            m_PropList = new List<PropInv>();
        }

        private int m_limit_down;
        public int limit_down
        {
            get { return m_limit_down; }
            private set { m_limit_down = value; }
        }
        private int m_limit_up;
        public int limit_up
        {
            get { return m_limit_up; }
            private set { m_limit_up = value; }
        }

        public void InitData()
        {
            PropBagsReq();
        }



        public void PropBagsReq()
        {
            PropManager.Instance.sendPropBagReq(PropBagsResp);
        }
        public void BuyPropReq(int propId,int buyNum)
        {
            // Id and count travel together in a Vector2 of floats, which holds whole numbers
            // exactly up to 2^24.
            PropManager.Instance.sendBuyPropReq(BuyPropResp, new Vector2(propId, buyNum));
        }

        public void UnLockPropReq(int propId)
        {
            PropManager.Instance.sendUnLockSkillReq(UnlockPropResp, propId);
        }

        /// <summary>
        /// Copy of the values in PropManager.Instance.myPropBag, taken at the last successful bag
        /// response.
        /// </summary>
        public List<PropInv> m_PropList;

        private bool PropBagsResp(System.Object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if (notify.result == (int)ProtoErrorDef.SUCCESS)
            {
                if (m_PropList == null)
                {
                    m_PropList = new List<PropInv>();
                }
                // The list is cleared so it matches the bag; a failed response leaves the previous
                // contents.
                m_PropList.Clear();
                foreach (KeyValuePair<int, PropInv> item in PropManager.Instance.myPropBag)
                {
                    m_PropList.Add(item.Value);
                }
            }

            // Listeners are called only if one is registered, and they get the response whatever
            // its result.
            if (Notify.ContainsKey(MgrNotify.PropPackMgr_InitData))
            {
                Notify[MgrNotify.PropPackMgr_InitData](notifyPro);
            }
            return true;
        }

        private bool BuyPropResp(System.Object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if (notify.result == (int)ProtoErrorDef.SUCCESS)
            {

            }
            // The purchase response is passed on unchanged, whether or not it succeeded.
            if(Notify.ContainsKey(MgrNotify.PropPackMgr_buyProp))
            {
                Notify[MgrNotify.PropPackMgr_buyProp](notifyPro);
            }

            return true;
        }

        private bool UnlockPropResp(System.Object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if (notify.result == (int)ProtoErrorDef.SUCCESS)
            {

            }
            // The unlock response is passed on unchanged, whether or not it succeeded.
            if (Notify.ContainsKey(MgrNotify.PropPackMgr_unLockProp))
            {
                Notify[MgrNotify.PropPackMgr_unLockProp](notifyPro);
            }

            return true;
        }
    }
}
