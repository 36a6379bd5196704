/*
 * Gives each manager a per-event table of listeners keyed by MgrNotify. Views register and remove
 * Action<object> handlers, which are combined into one multicast delegate per event. A subclass
 * raises an event with DispachNotify, which calls each handler with the same param. An event's key
 * is dropped once its last handler is removed.
 */
using System;
using System.Collections.Generic;
namespace Sky.Privirex
{
    public abstract class IMgr
    {
        // 消息分发节点 
        protected Dictionary<MgrNotify, Action<object>> Notify;
        protected IMgr()
        {
            this.Notify = new Dictionary<MgrNotify, Action<object>>();
        }
        /// <summary>
        /// Registering the same handler twice for one event is ignored. Delegate equality matches
        /// target and method, so Array.IndexOf finds the earlier copy.
        /// </summary>
        public virtual void RegisterForNotify(MgrNotify type, Action<object> action)
        {
            if (!this.Notify.ContainsKey(type))
            { // 如果没有
                this.Notify.Add(type, action);
            }
            else
            {
                // GetInvocationList returns each handler combined into the current delegate.
                Delegate[] temp = this.Notify[type].GetInvocationList();
                int result = Array.IndexOf(temp, action);
                if (result < 0)
                { // 如果不存在
                    this.Notify[type] += action;
                }
            }
        }
        /// <summary>
        /// Events that are not registered, and handlers that were never added, are ignored.
        /// </summary>
        public virtual void RemoveNotify(MgrNotify type, Action<object> action)
        {
            if (this.Notify.ContainsKey(type))
            {
                Delegate[] temp = this.Notify[type].GetInvocationList();
                int result = Array.IndexOf(temp, action);
                if (result >= 0)
                {
                    this.Notify[type] -= action;
                    // Removing the last handler leaves null, so the key is removed and the event
                    // counts as having no listeners.
                    if (this.Notify[type] == null)
                    {
                        this.Notify.Remove(type);
                    }
                }
            }
        }

        /// <summary>
        /// 分发
        /// </summary>
        /// <param name="type">事件类型</param>
        /// <param name="param">参数</param>
        protected virtual void DispachNotify(MgrNotify type, object param)
        {
            // Handlers run synchronously in registration order. If one throws, the handlers after
            // it are not called.
            if (this.Notify.ContainsKey(type) && this.Notify[type] != null)
            {
                this.Notify[type](param);
            }
        }

        #region 枚举
        /// <summary>
        /// Members take implicit values in declaration order, so inserting one shifts the number of
        /// every member after it.
        /// </summary>
        public enum MgrNotify
        {
            ChangeHeadMgr_GetHeads,
            ChangeHeadMgr_ChangeHead,
            ChangeHeadMgr_BuyHead,
            IapShopMgr_purchaseSuccess,
            IapShopMgr_purchaseFailed,
            MatChMgr_EnterTableNotify,
            MatChMgr_ExitTableNotify,
            MatChMgr_EnterTableBDC,
            MatChMgr_PlayerGetReadyNotify,
            MatChMgr_PlayerGetReadyBDC,
            MatChMgr_ResourceLoadBDC,
            MatChMgr_PropPrepareBDC,
            PropPackMgr_InitData,
            PropPackMgr_buyProp,
            PropPackMgr_unLockProp,
            PropReadyMgr_InitData,
            PropReadyMgr_buyProp,
            PropReadyMgr_unLockProp,
            PropReadyMgr_OpenSlot,
            PropReadyMgr_SaveSlots,
            PropReadyMgr_ReadyFinshed,
            ReadyFightMgr_InitedFinshed,
            ReadyFightMgr_OpenSlot,
            ReadyFightMgr_SaveSlots,
            ReadyFightMgr_OppoReadyBDC,
            ReadyFightMgr_ReadyFinshed,
            RoomChooseMgr_ShowView,
            RoomChooseMgr_SignUp,
            RoomChooseMgr_MatchRank,
            ShopMgr_buyProduct,
            ShopMgr_purchaseSuccess,
            ShopMgr_purchaseFailed,
            ShopMgr_renewChangeed,
            FashionMgr_getUsingClothes,
            FashionMgr_changeCloth,
            FashionMgr_clothRefreshBDC,
            ChestMgr_getChestInfo,
            ChestMgr_openChest,
            ChestMgr_chestLevelUp,
            ChestMgr_getNewChestBDC,
            ChestMgr_buyChest,
            ChestMgr_chestListChange,
            ChestMgr_chestIconReSet,
            ChestMgr_openDayChest,
            SeasonMgr_seasonChange,
            RankLevelChangeMgr_levelChange,
            PhraseMgr_talk,
            PhraseMgr_equip,
            PhraseMgr_unEquip,
            PhraseMgr_oppTalkBDC,
        }
        #endregion
    }
}
