/*
 * Runs the pre-battle prop preparation screen. It passes taps on prop and slot items to
 * PropReadyMgr, and it reacts to the manager's notifications by refreshing PropReadyView or moving
 * to another view. ShowView registers five notification handlers and then asks the manager to load
 * data; the init reply is what shows the view. OutView removes the same five handlers and then
 * hides the view. The selection state is shared: curImsg is the one highlighted item, and
 * curPIndex and curSIndex are the last chosen prop and slot indices, which most actions read
 * instead of taking arguments.
 */
using UnityEngine;
using com.melretra;
using com.melretra.yangyang;
using com.melretra.yangyang.protobuf;
using System;

namespace Sky.Privirex
{
	public class PropReadyCtrl
	{

		#region Property

		/// <summary>
		/// Index into mgr.m_Props of the last selected prop; BuyProp, CarryOneProp, UnlockProp and
		/// onBuyNumChanged all read it.
		/// </summary>
		private int curPIndex = 0;
		/// <summary>
		/// Index into mgr.m_slots of the last selected slot, or of the slot most recently opened.
		/// </summary>
		private int curSIndex = 0;
		/// <summary>
		/// The highlighted item, either a PropItemMsg or a SlotItemMsg; the buy and unlock
		/// callbacks call Refresh on it, so it must be set before those replies arrive.
		/// </summary>
		private IMsg curImsg;

		private PropReadyView view
		{
			get
			{
				return PropReadyView.Instance;
			}
		}


		private PropReadyMgr mgr
		{
			get
			{
				return PropReadyMgr.Instance;
			}
		}


		public static readonly PropReadyCtrl Instance = new PropReadyCtrl();

		#endregion

		private PropReadyCtrl()
		{

		}

		#region API

		public void ShowView()
		{
			// Handlers are registered before InitData so that the PropReadyMgr_InitData
			// notification it triggers reaches InitDataResp.
			RegisterNotify ();
			mgr.InitData ();
		}

		public void OutView()
		{
			// Mirrors RegisterNotify entry for entry, so each handler added on show is removed on
			// exit.
			RemoveNotify ();
			view.Out ();
		}

		#endregion

		#region 消息模块
		/// <summary>
		/// 注册所有消息
		/// </summary>
		private void RegisterNotify()
		{
			mgr.RegisterForNotify (IMgr.MgrNotify.PropReadyMgr_InitData, this.InitDataResp);
			mgr.RegisterForNotify (IMgr.MgrNotify.PropReadyMgr_buyProp, this.BuyPropNotify);
			mgr.RegisterForNotify (IMgr.MgrNotify.PropReadyMgr_unLockProp, this.UnLockPropNotify);
			mgr.RegisterForNotify (IMgr.MgrNotify.PropReadyMgr_OpenSlot, this.OpenSlotResp);
			mgr.RegisterForNotify (IMgr.MgrNotify.PropReadyMgr_SaveSlots, this.SaveSlotsResp);
		}

		/// <summary>
		/// 解开所有消息
		/// </summary>
		private void RemoveNotify()
		{
			mgr.RemoveNotify (IMgr.MgrNotify.PropReadyMgr_InitData, this.InitDataResp);
			mgr.RemoveNotify (IMgr.MgrNotify.PropReadyMgr_buyProp, this.BuyPropNotify);
			mgr.RemoveNotify (IMgr.MgrNotify.PropReadyMgr_unLockProp, this.UnLockPropNotify);
			mgr.RemoveNotify (IMgr.MgrNotify.PropReadyMgr_OpenSlot, this.OpenSlotResp);
			mgr.RemoveNotify (IMgr.MgrNotify.PropReadyMgr_SaveSlots, this.SaveSlotsResp);
		}

		/// <summary>
		/// 获取道具跟栏位初始化数据回调
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		private void InitDataResp(object notifyPro)
		{
			NotifyProtocol pro = notifyPro as NotifyProtocol;
			// A result of 200 is treated as success here and in every callback below; any other
			// result shows the server's msg in a tip.
			if (pro.result == 200)
			{
				view.Show ();
			}
			else
			{
				view.PopupTips (string.Empty, pro.msg, null, null, null, null);
			}

		}

		/// <summary>
		/// 开启战斗栏回调
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		private void OpenSlotResp(object notifyPro)
		{
			NotifyProtocol pro = notifyPro as NotifyProtocol;
			if (pro.result == 200)
			{
				// UnlockSlot opens m_slots[unLockSlots], so after success the newest open slot
				// sits at unLockSlots - 1; for example, opening a fourth slot gives unLockSlots 4
				// and curSIndex 3.
				curSIndex = mgr.unLockSlots - 1;
				view.RefreshSlotItem (null);
				view.RefreshPropItem (null);
			}
			else
			{
				view.PopupTips (string.Empty, pro.msg, null, null, null, null);
			}
		}
		/// <summary>
		/// 保存战斗栏回调
		/// </summary>
		/// <param name="notifyPro">Notify pro.</param>
		private void SaveSlotsResp(object notifyPro)
		{
			NotifyProtocol pro = notifyPro as NotifyProtocol;
			if (pro.result == 200)
			{
				// A successful save ends preparation by jumping to the match view.
				ViewManager.JumpTo (MatchView.PrefabName, ViewType.MATCH_VIEW);
			}
			else
			{
				view.PopupTips (string.Empty, pro.msg, null, null, null, null);
			}
		}

		/// <summary>
		/// 购买道具回调
		/// </summary>
		/// <param name="notifyProp">Notify prop.</param>
		private void BuyPropNotify(object notifyProp)
		{
			NotifyProtocol pro = notifyProp as NotifyProtocol;
			if (pro.result == 200)
			{
				curImsg.Refresh ();
				view.ShowFlyLbl ("购买成功");
				view.ExitBuyProp ();
			}
			else
			{
				view.PopupTips ("购买失败", pro.msg, "确定", null, null, null);
			}
		}

		/// <summary>
		/// 解锁道具回调
		/// </summary>
		/// <param name="notifyProp">Notify prop.</param>
		private void UnLockPropNotify(object notifyProp)
		{
			NotifyProtocol pro = notifyProp as NotifyProtocol;
			if (pro.result == 200)
			{
				curImsg.Refresh ();
				view.PopupTips (string.Empty, "解锁成功", "确定", null, null, null);
			}
			else
			{
				view.PopupTips ("解锁失败", pro.msg, "确定", null, null, null);
			}
		}

		#endregion

		#region  按钮组件响应事件
		/// <summary>
		/// 选择道具item
		/// </summary>
		public void SelectPropItem(IMsg im)
		{
			// Clears the highlight of the previous selection, whichever of the two item types it
			// was.
			if (curImsg != null)
			{
				if (curImsg.GetType () == typeof(PropItemMsg)) 
				{
					(curImsg as PropItemMsg).setSelect (false);
				} 
				else 
				{
					(curImsg as SlotItemMsg).setSelect (false);
				}
			}
			(im as PropItemMsg).setSelect (true);
			curImsg = im;

			curPIndex = im.index;
			PropInv prop = mgr.m_Props [curPIndex];
			// A locked prop asks for confirmation, and confirming runs UnlockProp, which checks
			// funds and asks once more before sending the request; an unlocked prop is carried
			// into a slot directly.
			if (prop.isLock) 
			{
				view.PopupTips (string.Empty, "是否花费" + prop.UnlockPrice.Price + prop.UnlockPrice.Name + "解锁道具 "+prop.Name, "确定", "取消", UnlockProp, null);
			} 
			else 
			{
				CarryOneProp ();
			}
		}
		/// <summary>
		/// 选择战斗道具栏item
		/// </summary>
		public void SelectSlotItem(IMsg im)
		{
			// im.index is used as an index into m_slots, so it must be in range before the
			// selection changes.
			PropHole slot = mgr.m_slots [im.index];
			if (curImsg != null)
			{
				if (curImsg.GetType () == typeof(SlotItemMsg)) 
				{
					(curImsg as SlotItemMsg).setSelect (false);
				} 
				else 
				{
					(curImsg as PropItemMsg).setSelect (false);
				}
			}
			(im as SlotItemMsg).setSelect (true);
			curImsg = im;
			
			curSIndex = im.index;
			// Tapping an open slot takes one prop back out; tapping a locked one offers to open
			// the next locked slot, which UnlockSlot takes from unLockSlots rather than from the
			// tapped index.
			if (!slot.isLock) 
			{
				ReduceOnePropOfSlot ();
			} 
			else 
			{
				view.PopupTips (string.Empty, "是否花费" + slot.unlockPrice.Price + slot.unlockPrice.Name + "解锁战斗栏", "确定", "取消", UnlockSlot, null);
			}
		}

		public void BuyProp()
		{
			PropInv prop = mgr.m_Props[curPIndex];		
			// Total cost is unit price times buyNum; for example, price 50 and buyNum 3 gives 150.
			Coin coin = new Coin((int)(prop.PropPrice.Type), prop.PropPrice.Price * buyNum);
			if (GameUtil.CheckCoinEnough(coin))
			{
				mgr.BuyPropReq (prop.PropId, buyNum);
			}
			else
			{
				// When funds are short, gold and JEW prices open an ad popup with their own code,
				// and other coin types show a plain tip.
				if (prop.PropPrice.Type == yangyang.Type.CoinType.GOLD)
				{
					view.AdsPopupTips(1001);
				}
				else if (prop.PropPrice.Type == yangyang.Type.CoinType.JEW)
				{
					view.AdsPopupTips(1002);
				}
				else
				{
					view.PopupTips(string.Empty, coin.Name + "不足，无法购买!", null, null, null, null);
				}
			}
		}
		/// <summary>
		/// 携带一个道具进战斗栏
		/// </summary>
		public void CarryOneProp()
		{
			PropInv prop = mgr.m_Props[curPIndex];
			// getFreeSlot returns -1 when this prop's slot is full or no open empty slot exists.
			int slotindex = getFreeSlot (curPIndex);
			if (slotindex < 0)
			{
				view.PopupTips(string.Empty, "该道具已到达携带上限", "确定", null, null, null);
			}
			else if(prop.Propnum <= 0)
			{					
				// With none owned, the buy panel opens and onBuyNumChanged presets the quantity
				// from limit_down.
				view.RefreshAndShowBuyProp(SkyTools.getPropIcon(prop.PropId),prop.Name,prop.Instruction);
				onBuyNumChanged(mgr.limit_down);
			}
			else
			{
				// Moves one prop into the slot, refreshes the slot and the selected prop item,
				// then plays the add animation.
				mgr.AddProp2Slot(slotindex, prop.PropId, 1);
				view.RefreshSlotItem (slotindex);
				curImsg.Refresh ();
				view.AddProp (slotindex, null);
			}

		}

		public void CarryFullPropOfSlot()
		{
			// curImsg.index is read as a slot index, so the current selection must be a slot item.
			PropHole slot = mgr.m_slots [curImsg.index];
			PropInv prop = mgr.m_Props.Find (c => c.PropId == slot.propId);	
			// Fills up to slots_limit but no more than is owned; for example, limit 5, slot
			// holding 2 and 2 owned adds 2.
			int num = mgr.slots_limit - slot.propnum;
			num = num > prop.Propnum ? prop.Propnum : num;
			mgr.AddProp2Slot(curImsg.index, prop.PropId, num);
			view.RefreshSlotItem (curSIndex);	
			view.RefreshPropItem (null);
		}

		public void ReduceOnePropOfSlot()
		{
			// The prop row is looked up from the slot's propId before the reduction, and
			// ReduceProp uses it for the return animation.
			int propindex = mgr.m_Props.FindIndex (c => c.PropId == mgr.m_slots [curSIndex].propId);
			mgr.ReducePropFromSlot(curSIndex,1);
			curImsg.Refresh ();
			view.RefreshPropItem (null);
			view.ReduceProp (propindex, null);
		}

		public void UnlockProp()
		{
			PropInv prop = mgr.m_Props[curPIndex];	
			Coin coin = prop.UnlockPrice;
			if (GameUtil.CheckCoinEnough(coin))
			{			
				view.PopupTips(string.Empty, "是否花费" + coin.Price + coin.Name + "解锁道具:" + prop.Name, "确定", "取消", () =>
					{
						mgr.UnLockPropReq(prop.PropId);
					}, null);
			}
			else
			{
				if (coin.Type == yangyang.Type.CoinType.GOLD)
				{
					view.AdsPopupTips(1001);
				}
				else if (coin.Type == yangyang.Type.CoinType.JEW)
				{
					view.AdsPopupTips(1002);
				}
				else
				{
					view.PopupTips(string.Empty, coin.Name + "不足，无法解锁!", null, null, null, null);
				}
			}
		}

		public void UnlockSlot()
		{
			PropHole slot = mgr.m_slots[mgr.unLockSlots];
			Coin coin = slot.unlockPrice;
			if (GameUtil.CheckCoinEnough(coin))
			{
				view.PopupTips(string.Empty, "是否花费" + coin.Price + coin.Name + "开启一个战斗道具栏", "确定", "取消", () => 
					{
						mgr.OpenSlotReq(1);
					}, null);
			}
			else
			{
				if (coin.Type == yangyang.Type.CoinType.GOLD)
				{
					view.AdsPopupTips(1001);
				}
				else if (coin.Type == yangyang.Type.CoinType.JEW)
				{
					view.AdsPopupTips(1002);
				}
				else
				{
					view.PopupTips(string.Empty, coin.Name + "不足，无法购买!", null, null, null, null);
				}
			}
		}

		/// <summary>
		/// Purchase quantity for BuyProp; only onBuyNumChanged sets it.
		/// </summary>
		private int buyNum = 0;

		public void onBuyNumChanged(int num)
		{
			PropInv curProp = mgr.m_Props[curPIndex];
			// The owned count is read from mgr.Props keyed by PropId, not from the m_Props list
			// entry.
			PropInv prop_item = mgr.Props[curProp.PropId];

			// Clamps so that owned plus bought stays within limit_up and limit_down, and pushes
			// the view's number back when it changes; for example, limit_up 10, owning 8 and
			// asking 5 gives 2, and limit_down 1, owning 3 and asking 0 gives -2, then 1.
			if (num + prop_item.Propnum > mgr.limit_up)
			{
				num = mgr.limit_up - prop_item.Propnum;
				view.SetBuyNum(num);
			}
			if (num + prop_item.Propnum < mgr.limit_down)
			{
				num = mgr.limit_down - prop_item.Propnum;
				num = num >= 1 ? num : 1;
				view.SetBuyNum(num);
			}

			buyNum = num;
			view.SetPrice(curProp.PropPrice.Price * buyNum,curProp.PropPrice.Icon);
		}



		/// <summary>
		/// 准备结束请求
		/// </summary>
		public void ReadyFinshed()
		{
			mgr.SaveSlotReq ();
		}

		#endregion


		#region 辅助方法

		/// <summary>
		/// 获取空闲的战斗道具栏位.
		/// </summary>
		/// <returns>栏位.</returns>
		private int getFreeSlot(int index)
		{
			int pId = mgr.m_Props [index].PropId;
			// A slot that already holds this prop is preferred and returned only while below
			// slots_limit; otherwise -1 is returned even if empty slots exist. With no such slot,
			// the first unlocked empty slot is used.
			int sIndex = mgr.m_slots.FindIndex(c=>c.propId == pId);
			if (sIndex >= 0)
			{
				sIndex = mgr.m_slots [sIndex].propnum < mgr.slots_limit ? sIndex : -1;
			}
			else
			{
				sIndex = mgr.m_slots.FindIndex(c=> !c.isLock && c.propnum <= 0);
			}
			return sIndex;
		}


		/// <summary>
		/// 给选择道具赋值
		/// </summary>
		/// <param name="index">Index.</param>
		public void setPropItemMsg(int index, IMsg im)
		{			
			// An out-of-range index leaves the item untouched.
			if (index >= mgr.m_Props.Count || index < 0)
			{
				return;
			}
			// The tap handler is assigned only once, so refreshing an item keeps its existing
			// callback.
			if (im.Notify == null)
			{
				im.Notify = SelectPropItem;
			}
			PropInv infoData = mgr.m_Props[index];
			im.setMsgToView (index, infoData);
		}

		/// <summary>
		/// 给战斗道具栏赋值
		/// </summary>
		/// <param name="index">Index.</param>
		public void setSlotItemMsg(int index, IMsg im)
		{
			if (index >= mgr.m_slots.Count || index < 0)
			{
				return;
			}
			PropHole slot = mgr.m_slots [index];
			if (im.Notify == null)
			{
				im.Notify = SelectSlotItem;
			}
			im.setMsgToView (index, slot);
		}
		#endregion
	}
}
