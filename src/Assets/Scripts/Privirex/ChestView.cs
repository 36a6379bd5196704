/*
 * Treasure-chest screen listing one item per chest in an NGUI grid. ChestCtrl fills the items
 * through the cached IMsg list that InitAndCacheChestItemMsg builds, and it also drives the detail
 * panel, the opening mask and the flying-icon effects. The isInit flag is set on Show and cleared
 * on Exit or after the first build, so chest levels are assigned once per showing. Item data can
 * be refreshed again at any time.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
	public class ChestView : IView 
	{
		public static readonly string PrefabName = "Chest";

		private static ChestView instance;
		public  static ChestView Instance
		{
			get 
			{
				if(instance == null)
				{
					instance = IView.InitInstance<ChestView>(PrefabName);
				}
				return instance;
			}
		}
		static ChestCtrl ctrl { get { return ChestCtrl.Instance; } }

		UIGrid Grid_chest;
		UIScrollView Scroll_chest;
		Chest_DetailInfoHandler DetailInfo;
		List<IMsg> cims;
		GameObject mask;
		bool isInit = true;

		public GameObject openPrefab;

		protected override void Awake()
		{
			base.Awake();
			Grid_chest = transform.Find("content/ScrollView/Grid").GetComponent<UIGrid>();
			Scroll_chest = transform.Find("content/ScrollView").GetComponent<UIScrollView>();
			DetailInfo = transform.Find("content/DetailInfo").GetComponent<Chest_DetailInfoHandler>();
			mask = transform.Find("content/mask").gameObject;
		}

		public override void Enter()
		{
			ctrl.ShowView();
			UmengHelper.TreasureShopEnter();
		}

		public override void Exit()
		{
			ctrl.OutView();
			isInit = false;
		}

		public override void Show()
        {
            base.Show();
            isInit = true;
        }

		public void InitAndCacheChestItemMsg(int count)
		{
			if(cims == null)
			{
				cims = new List<IMsg>();
			}
			cims.Clear();
			// The first grid child serves as the template for cloning, so the grid must start with
			// at least one child.
			Transform parent = Grid_chest.transform.GetChild(0);
			int ct = Grid_chest.transform.childCount;
			// Existing children are reused and extra ones cloned. With three children and count 5,
			// children 0-2 are reused and two copies are added.
			for(int i = 0, imax = count; i < imax; i++)
			{
				Transform child;
				if(i >= ct)
				{
					child = NGUITools.AddChild(Grid_chest.gameObject, parent.gameObject).transform;
				}
				else
				{
					child = Grid_chest.GetChild(i);
				}
				IMsg msg = child.GetComponent<IMsg>();
				if(msg == null)
				{
					msg = child.gameObject.AddComponent<ChestItemMsg>();
				}
				cims.Add(msg);
			}
			// Surplus children are destroyed from the end, but index 0 is always kept as the
			// template. With three children and count 1, children 2 and 1 are removed.
			for(int i = ct-1; i >= count && i > 0; i--)
			{
				Destroy(Grid_chest.GetChild(i).gameObject);
			}
			Grid_chest.Reposition();
			if(isInit)
			{
				for(int  i = 0, imax = cims.Count; i < imax; i++)
				{
					ctrl.SetChestLevel(i, (ChestItemMsg)cims[i]);
				}
				isInit = false;
			}
		}

		/// <summary>
		/// With no index, every cached item is refreshed. Otherwise only that position is
		/// refreshed, and it must be less than cims.Count.
		/// </summary>
		public void RefreshChestItemData(int? index = null)
		{
			if(cims == null || cims.Count == 0)
			{
				return;
			}
			if(index == null)
			{
				for(int  i = 0, imax = cims.Count; i < imax; i++)
				{
					ctrl.SetChestItemMsg(i, cims[i]);
				}
			}
			else
			{
				ctrl.SetChestItemMsg((int)index, cims[(int)index]);
			}
		}

		#region reset scrollView
		public void ResetScrollView()
		{
			Scroll_chest.ResetPosition();
		}
		#endregion

		#region show chest detail info
		public void ShowChestDetail()
		{
			DetailInfo.Enter();
		}
		#endregion

		#region  mask of opening chest
		public void ShowOpeningMask()
		{
			mask.SetActive(true);
		}

		public void HideOpeningMask()
		{
			mask.SetActive(false);
		}

		#endregion

		#region open box effects

		public void OpenChestEffects(int chestID,List<int> picID)
		{
			int direction = -1;
			for (int i = 0; i < picID.Count; i++) {
				// Chest ids start at 8001, so chest 8001 maps to grid child 0.
				GameObject go = GameObject.Instantiate (openPrefab, Grid_chest.GetChild(chestID - 8001).transform);	

				go.transform.localPosition = new Vector3 (0,0,0);
				go.transform.localScale = new Vector3 (1,1,1);
				// The direction alternates 1, -1, 1… so successive icons arc to opposite sides.
				direction *= -1;
				go.GetComponent<BezierCtl> ().ShowBezier (-300, 300, 0, -417, direction);
				go.GetComponent<BezierCtl> ().pic.spriteName = SkyTools.getPropIcon(picID[i]);
			}
		}
		#endregion

		#region exit
		public void onClickBtn_Exit()
		{
			BackView();
		}
		#endregion
	}
}
