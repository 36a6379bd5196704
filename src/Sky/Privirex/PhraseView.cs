/*
 * Drives a two-tab phrase screen whose data comes from PhraseCtrl, which this view calls back into
 * to fill each item. The buy tab uses a UIWrapContent that recycles a few children, so each item
 * is refilled through onInitializeBuyItem as it scrolls into view. The owned and equipped lists
 * are UIGrids grown or shrunk to a requested count from the grid's first child, which serves as
 * the template. Awake must cache all child references before any tab, limit or refresh method is
 * called.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;

namespace Sky.Privirex{
	[Hotfix]
	public class PhraseView : IView{
		public static readonly string PrefabName = "Phrase";

		/// <summary>
		/// Single shared view, created on first access of Instance and reused afterwards.
		/// </summary>
		static PhraseView instance;
		List<IMsg> havMsgs;
		List<IMsg> equipedMsgs;

		UIScrollView scroll_buy;
		UIScrollView scroll_hav;
		UIScrollView scroll_eq;
		UIWrapContent wrap_buy;
		UIGrid grid_hav;
		UIGrid grid_eq;

		Transform tab_buy;
		Transform tab_hav;

		UILabel lbl_havNum;
		UILabel lbl_eqNum;

		Transform container_buy;
		Transform container_hav;

		GameObject redPoint;

		public static PhraseView Instance{
			get{
				if(instance == null){
					instance = IView.InitInstance<PhraseView>(PrefabName);
				}
				return instance;
			}
		}
		PhraseCtrl ctrl{
			get{
				return PhraseCtrl.Instance;
			}
		}
		/// <summary>
		/// Children are found by fixed hierarchy paths, so renaming or moving nodes in the prefab
		/// makes these lookups fail here.
		/// </summary>
		protected override void Awake(){
			base.Awake();
			container_buy = transform.Find("content/container_buy");
			container_hav = transform.Find("content/container_hav");
			scroll_buy = container_buy.Find("Scroll View").GetComponent<UIScrollView>();
			wrap_buy = container_buy.Find("Scroll View/Grid").GetComponent<UIWrapContent>();

			scroll_hav = container_hav.Find("_left/Scroll View").GetComponent<UIScrollView>();
			grid_hav   = container_hav.Find("_left/Scroll View/river").GetComponent<UIGrid>();

			scroll_eq = container_hav.Find("_right/Scroll View").GetComponent<UIScrollView>();
			grid_eq   = container_hav.Find("_right/Scroll View/river").GetComponent<UIGrid>();

			tab_buy = transform.Find("content/tabs/unHavTab");
			tab_hav = transform.Find("content/tabs/HavTab");

			lbl_havNum = container_hav.Find("_left/lbl_limit").GetComponent<UILabel>();
			lbl_eqNum = container_hav.Find("_right/lbl_limit").GetComponent<UILabel>();

			redPoint = tab_hav.transform.Find("redpoint").gameObject;

			// Both wrap bounds start at 0 until the controller supplies the real range through
			// Buy_SetWrapLimit.
			Buy_SetWrapLimit(0, 0);
			wrap_buy.onInitializeItem = onInitializeBuyItem;
		}

		/// <summary>
		/// Entering hands control to the controller, then records the shop visit through
		/// UmengHelper.
		/// </summary>
		public override void Enter(){
			base.Enter();

			ctrl.ShowView();
			UmengHelper.PhraseShopEnter();
		}
		public override void Exit(){
			base.Exit();
			ctrl.OutView();
		}

		public override void Show(){
			base.Show();
		}
		public override void Out(){
			base.Out();
		}
			
		/// <summary>
		/// Shows the checked sprite on the buy tab and the unchecked one on the owned tab, swaps
		/// the visible container, and returns the buy list to its start.
		/// </summary>
		public void ShowBuyTab(){
			RefreshRedPoint();
			tab_buy.Find("_Check").gameObject.SetActive(false);
			tab_buy.Find("_Checked").gameObject.SetActive(true);
			tab_hav.Find("_Check").gameObject.SetActive(true);
			tab_hav.Find("_Checked").gameObject.SetActive(false);
			container_buy.gameObject.SetActive(true);
			container_hav.gameObject.SetActive(false);
			Buy_ResetScrollView();
		}
		public void ShowHavTab(){
			RefreshRedPoint();
			tab_buy.Find("_Check").gameObject.SetActive(true);
			tab_buy.Find("_Checked").gameObject.SetActive(false);
			tab_hav.Find("_Check").gameObject.SetActive(false);
			tab_hav.Find("_Checked").gameObject.SetActive(true);
			container_buy.gameObject.SetActive(false);
			container_hav.gameObject.SetActive(true);
			Hav_ResetScrollView();
			Eq_ResetScrollView();
		}

		/// <summary>
		/// The badge on the owned tab is shown only while the controller reports a positive count
		/// from HaveAndNoEquipNum.
		/// </summary>
		public void RefreshRedPoint(){
			redPoint.SetActive(ctrl.HaveAndNoEquipNum() > 0);
		}

		public void onClickExit(){
			BackView();
		}

		/// <summary>
		/// Tab clicks only notify the controller and do not switch tabs here.
		/// </summary>
		public void onClickBuyTab(){
			ctrl.CheckTab_Buy();
		}
		public void onClickHavTab(){
			ctrl.CheckTab_Hav();
		}
		//购买tab逻辑
		public void Buy_SetWrapLimit(int min, int max){
			wrap_buy.minIndex = min;
			wrap_buy.maxIndex = max;
		}
		/// <summary>
		/// Zeroes both the scroll transform and the panel clip offset so content starts at the
		/// origin, using GetComponent when the panel property is null, then lays the wrap children
		/// out again from that origin.
		/// </summary>
		public void Buy_ResetScrollView(){
			scroll_buy.transform.localPosition = Vector3.zero;
			if(scroll_buy.panel != null){
				scroll_buy.panel.clipOffset = Vector3.zero;
			}
			else{
				scroll_buy.GetComponent<UIPanel>().clipOffset = Vector3.zero;
			}
			wrap_buy.ResetChildPositions();
		}
		public void Buy_RefreshWrapData(){
			wrap_buy.RefreshChildData();
		}
		/// <summary>
		/// The wrap passes realIndex, the data position, which the controller uses to fill the
		/// reused item; an IMsg is added the first time an item has none.
		/// </summary>
		void onInitializeBuyItem(GameObject obj, int index, int realIndex){
			IMsg item = obj.GetComponent<IMsg>();
			if(item == null)
				item = obj.AddComponent<IMsg>();
			ctrl.setBuyPhraseItemMsg(realIndex, item);
		}

		//已购买说语tab逻辑
		public void Hav_SetLimit(int count){
			if(havMsgs == null)
				havMsgs = new List<IMsg>();
			
			GameObject tempItem = grid_hav.transform.GetChild(0).gameObject;
			if(count == 0){
				tempItem.SetActive(false);
			}

			for (int i = havMsgs.Count; i < count; i++)
			{
				GameObject obj;
				if(i == 0){
					tempItem.SetActive(true);
					obj = tempItem;
				}else{
					obj = NGUITools.AddChild(grid_hav.gameObject, tempItem);
				}
				IMsg item = obj.GetComponent<PhraseItemMsg>();
				if(item == null)
					item = obj.AddComponent<PhraseItemMsg>();

				havMsgs.Add(item);
			}
			// Removes from the end so indices of the remaining entries stay valid while RemoveAt
			// runs.
			for (int i = havMsgs.Count-1; i >= count && i < havMsgs.Count; i--)
			{
				IMsg item = havMsgs[i];
				if(item != null){
					if(i == 0){
						item.gameObject.SetActive(false);
					}else{
						Destroy(item.gameObject);
					}
				}
				havMsgs.RemoveAt(i);
			}
			grid_hav.Reposition();
		}
		public void Hav_ResetScrollView(){
			scroll_hav.ResetPosition();
		} 
		/// <summary>
		/// With an index, refreshes only that slot, which must be below havMsgs.Count. Without one,
		/// the controller refills every slot in order.
		/// </summary>
		public void Hav_RefreshData(int? index = null){
			if(index != null){
				ctrl.setHavPhraseItemMsg((int)index, havMsgs[(int)index]);
			}else{
				for (int i = 0, len = havMsgs.Count; i < len; i++)
				{
					ctrl.setHavPhraseItemMsg(i, havMsgs[i]);
				}
			}
		}
		public void Hav_DealingAnim(int? index = null){
		}
		public void Hav_SetHavNumTip(string _num){
			lbl_havNum.text = _num;
		}

		//装备槽labels
		public void Eq_SetEqNumTip(string _num){
			lbl_eqNum.text = _num;
		}
		//已装备说语tab逻辑
		public void Eq_SetLimit(int count){
			if(equipedMsgs == null)
				equipedMsgs = new List<IMsg>();
			
			GameObject tempItem = grid_eq.transform.GetChild(0).gameObject;
			if(count == 0){
				tempItem.SetActive(false);
			}

			for (int i = equipedMsgs.Count; i < count; i++)
			{
				GameObject obj;
				if(i == 0){
					tempItem.SetActive(true);
					obj = tempItem;
				}else{
					obj = NGUITools.AddChild(grid_eq.gameObject, tempItem);
				}
				IMsg item = obj.GetComponent<IMsg>();
				if(item == null)
					item = obj.AddComponent<PhraseItemMsg>();

				equipedMsgs.Add(item);
			}

			for (int i = equipedMsgs.Count-1; i >= count && i < equipedMsgs.Count; i--)
			{
				IMsg item = equipedMsgs[i];
				if(item != null){
					if(i == 0){
						item.gameObject.SetActive(false);
					}else{
						Destroy(item.gameObject);
					}
				}
				equipedMsgs.RemoveAt(i);
			}
			grid_eq.Reposition();
		}
		public void Eq_ResetScrollView(){
			scroll_eq.ResetPosition();
		}
		/// <summary>
		/// Works like Hav_RefreshData on the equipped slots, with the index bounded by
		/// equipedMsgs.Count.
		/// </summary>
		public void Eq_RefreshData(int? index = null){
			if(index != null){
				ctrl.setEquipedItemMsg((int)index, equipedMsgs[(int)index]);
			}else{
				for (int i = 0, len = equipedMsgs.Count; i < len; i++)
				{
					ctrl.setEquipedItemMsg(i, equipedMsgs[i]);
				}
			}
		}
	}
}
