/*
 * Runs the chest screen: it requests chest info, fills each chest item from the manager's
 * ChestList and ChestInfoDic, and handles open, buy and detail taps. A tap stores the item in
 * curItem along with its index and PropId. The open animation and the icon reset later act on that
 * stored item, so a tap must come before those responses. Manager responses go to handlers
 * registered in ShowView and removed in OutView. A bubble-data listener rebuilds the red-point map
 * that marks new chests.
 */
using System.Collections.Generic;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using System;

namespace Sky.Privirex
{
    public class ChestCtrl : ICtrl
    {

		public static readonly ChestCtrl Instance = new ChestCtrl();

        public static ChestView view { get { return ChestView.Instance; } }

        public static ChestMgr mgr { get { return ChestMgr.Instance; } }

        /// <summary>
        /// 红点集合
        /// </summary>
        public Dictionary<int, bool> RedPointDic;

        /// <summary>
        /// 当前物品索引
        /// </summary>
        public int curChestIndex { get; private set; }

        /// <summary>
        /// 点击的当前道具的id
        /// </summary>
        public int curChestId { get; private set; }

        /// <summary>
        /// 当前宝箱多物品
        /// </summary>
        private IMsg curItem;

        /// <summary>
        /// 开启宝箱动效
        /// </summary>
        public GameObject openPrefab;

        /// <summary>
        /// 构造
        /// </summary>
       private ChestCtrl()
        {
            
        }

        // view/refresh/exit

        public void ShowView()
        {
            // Listeners are registered before the info request is sent, so ChestInfoResp is in
            // place for its reply. RedPointBDC is called directly with null to build the red-point
            // map before the view shows; its argument is not read.
            RegisterNotify();

            view.ResetScrollView();

			ChestInfoReq();
            RedPointBDC(null);
			view.Show();
        }

        public void OutView()
        {
            view.Out();
            RemoveNotify();
        }

        // notify manage

        /// <summary>
        /// 注册通知
        /// </summary>
        private void RegisterNotify()
        {
            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_getChestInfo, new System.Action<object>(ChestInfoResp));
            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_openChest, new System.Action<object>(OpenChestResp));
            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_buyChest, new System.Action<object>(BuyChestResp));
            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_chestListChange, new System.Action<object>(PropChangeBDC));
            NotificationCenter.GetInstance().AddEventListener(IMgr.MgrNotify.ChestMgr_chestIconReSet.ToString(), ReSetShowBDC);

            BDCProccesser.Instance.RegisterRefreshListener("CHEST_NEWCHEST", RedPointBDC);
        }

        /// <summary>
        /// 取消通知
        /// </summary>
        private void RemoveNotify()
        {
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_getChestInfo, new System.Action<object>(ChestInfoResp));
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_openChest, new System.Action<object>(OpenChestResp));
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_buyChest, new System.Action<object>(BuyChestResp));
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_chestListChange, new System.Action<object>(PropChangeBDC));
            NotificationCenter.GetInstance().RemoveEventListener(IMgr.MgrNotify.ChestMgr_chestIconReSet.ToString(), ReSetShowBDC);
            BDCProccesser.Instance.RemoveRefreshListener("CHEST_NEWCHEST", RedPointBDC);
        }

        // datamanage

        /// <summary>
        /// 获取宝箱信息
        /// </summary>
        private void ChestInfoReq()
        {
            mgr.ChestInfoReq();
        }

        private void ChestInfoResp(object notify)
        {
            NotifyProtocol noti = notify as NotifyProtocol;
            if (noti.result == 200)
            {
                // On success the view caches one item per entry in ChestList and then refills them
                // all from the current data.
                view.InitAndCacheChestItemMsg(mgr.ChestList.Count);
				view.RefreshChestItemData();
            }
            else
            {
                view.PopupTips("错误：" + noti.result, noti.msg, "确定");
            }
        }

        private void OpenChestReq(int ChestId)
        {
            mgr.OpenChestReq(ChestId);
        }

        private void OpenChestResp(object notify)
        {

            var noti = notify as NotifyProtocol;
            if (noti.result == 200)
            {
                view.ShowOpeningMask();
                (curItem as ChestItemMsg).ShowOpeningAnim(delegate {
                    Debug.Log("OpendCallBack");
                    var tem = noti.openTreasureBoxResp;

                    List<int> li = new List<int>();
                    li.Clear();
                    List<awards_Prop> oriAward = new List<awards_Prop>();
                    List<awards_Prop> finaAward = new List<awards_Prop>();
                    // oriProps and finalProps are read by the same index, so finalProps must be at
                    // least as long. Each pair becomes one original and one final award; for
                    // example, ori {id 7, num 2} with final {id 7, num 4} gives counts 2 and 4 for
                    // prop 7.
                    for (int i = 0, length = tem.lootRewards.oriProps.Count; i < length; i++)
                    {
                        if (tem.lootRewards.finalProps[i].num > 0)
                        {
                            li.Add(tem.lootRewards.finalProps[i].id);
                        }
                        oriAward.Add(new awards_Prop() { propId = tem.lootRewards.oriProps[i].id, count = tem.lootRewards.oriProps[i].num });
                        finaAward.Add(new awards_Prop() { propId = tem.lootRewards.finalProps[i].id, count = tem.lootRewards.finalProps[i].num });
                    }
                    getAwardsTip_View item = IView.InitInstance<getAwardsTip_View>(
                      getAwardsTip_View.PrefabName);
                    // Only a positive addExp produces the experience text; zero or a negative
                    // value shows just "0".
                    item.lbl_tips.text = tem.addExp > 0 ? "宝箱经验 +" + tem.addExp : "0";
                    item.Props = oriAward;
                    item.RealProps.Clear();
                    item.RealProps = finaAward;
                    item.Enter();
                    ChestInfoReq();
                    view.HideOpeningMask();
                });
            }
            else
            {
                view.PopupTips("错误:" + noti.result ,noti.msg, "确定");
            }
          
        }

        private void ReSetShowBDC(Notification notific)
        {
            (curItem as ChestItemMsg).reSet();
        }

        private void BuyChestReq(int ChestId)
        {
            mgr.BuyChestReq(new int[] { ChestId });
        }

        private void BuyChestResp(object notify)
        {
            NotifyProtocol noti = notify as NotifyProtocol;
            if (noti.result == 200)
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("购买成功", IView.Root);
            }
            else
            {
                view.PopupTips("错误:" + noti.result, noti.msg, "确定");
            }

        }

        private void PropChangeBDC(object obj)
        {
            var proplist = obj as List<PropInv>;
            view.RefreshChestItemData();
        }

        private void RedPointBDC(Notification nofity)
        {
            // The bubble data is a comma-separated list of chest PropIds. For "12,15,12" the map
            // ends as {12: true, 15: true}, with the repeat only overwriting. A null or empty
            // string leaves the map cleared and skips the refresh, and a non-numeric entry makes
            // int.Parse throw.
            string newProps = BDCProccesser.Instance.GetBunbbleData("CHEST_NEWCHEST");
            if(RedPointDic == null)
            {
                RedPointDic = new Dictionary<int, bool>();
            }
            RedPointDic.Clear();
            if (!string.IsNullOrEmpty(newProps))
            {
                string[] arr = newProps.Split(',');
                for (int i = 0, length = arr.Length; i < length; i++)
                {
                    int idx = int.Parse(arr[i]);
                    if (RedPointDic.ContainsKey(idx))
                    {
                        RedPointDic[idx] = true;
                    }
                    else
                    {
                        RedPointDic.Add(int.Parse(arr[i]), true);
                    }
                }
                
                view.RefreshChestItemData();
            }
        }

        /// <summary>
        /// 开启宝箱
        /// </summary>
        public void OpenChest(IMsg im)
        {
            curItem = im;
            curChestIndex = im.index;
            // Index and id are stored before the count check, so OpenChestResp and ReSetShowBDC
            // act on this item. When Propnum is 0, no request is sent and a tip is shown instead.
            curChestId = mgr.ChestList[im.index].PropId;

            if (mgr.ChestList[im.index].Propnum > 0)
            {
                OpenChestReq(curChestId);
            }
            else
            {
                view.PopupTips(string.Empty, "没有可开启的宝箱哦！", "确定");
            }

        }

        /// <summary>
        /// 购买宝箱
        /// </summary>
        public void BuyChest(IMsg im)
        {
            curItem = im;
            curChestIndex = im.index;
            curChestId = mgr.ChestList[im.index].PropId;
            Coin cost = mgr.ChestList[im.index].PropPrice;

            // When the price cannot be paid, gold and jewel shortfalls open ad popups by their own
            // ids. Any other coin type shows a plain shortage tip.
            if (GameUtil.CheckCoinEnough(cost))
            {
                BuyChestReq(curChestId);
            }
            else
            {
                if (mgr.ChestList[im.index].PropPrice.Type == yangyang.Type.CoinType.GOLD)
                {
                    view.AdsPopupTips(1001);
                }
                else if (mgr.ChestList[im.index].PropPrice.Type == yangyang.Type.CoinType.JEW)
                {
                    view.AdsPopupTips(1002);
                }
                else
                {
                    view.PopupTips(string.Empty, cost.Name + "不足,无法购买", "确定");
                }
            }
        }

        /// <summary>
        /// 展示详情
        /// </summary>
        public void ShowChestDetail(IMsg im)
        {
            curItem = im;
            curChestIndex = im.index;
            curChestId = mgr.ChestList[im.index].PropId;

            view.ShowChestDetail();
        }
		// set view msg

		public void SetChestItemMsg(int index, IMsg im)
		{
			if (index < 0 || index >= mgr.ChestList.Count)
			{
				im.gameObject.SetActive(false);
				return;
			}

			// Notify is set only when it is empty, so item instances reused across refills keep
			// OpenChest as their tap handler.
			if (im.Notify == null) { im.Notify = OpenChest; }
			PropInv prop = mgr.ChestList[index];

			// A chest absent from ChestInfoDic passes null info. isnew is false unless the
			// red-point map holds its PropId set to true.
			UserTreasure info = mgr.ChestInfoDic.ContainsKey(prop.PropId) ? mgr.ChestInfoDic[prop.PropId] : null;

			bool isnew = RedPointDic == null ? false : (RedPointDic.ContainsKey(prop.PropId) ? RedPointDic[prop.PropId] : false) ;

			im.setMsgToView(index, prop, info, isnew);
		}

        public void SetChestLevel(int index,ChestItemMsg im)
        {
            PropInv prop = mgr.ChestList[index];

            // Returns without touching the item when the chest entry or its ChestInfoDic info is
            // missing, so the level is set only for chests that have info.
            if (prop == null) return;

            UserTreasure info = mgr.ChestInfoDic.ContainsKey(prop.PropId) ? mgr.ChestInfoDic[prop.PropId] : null;

            if (info == null) return;

            im.SetCurChestLevel(info.treasureLevel);
        }

	}
}
