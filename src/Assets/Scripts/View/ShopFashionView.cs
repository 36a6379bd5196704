/*
 * Shop screen that shows one fashion product at a time in a sliding carousel. Around it sit tab
 * buttons, owned/not-owned toggles, a popup filter list and a wrap grid whose entries
 * sheepFashionShopCtrl fills. InitData flattens the controller's product tree into
 * fashionViewData, and ProductCur indexes that list: its setter clamps the index, plays a one-step
 * slide tween and pushes the chosen entry into the shown ShopItem. Releasing the scrollbar steps
 * that index by one. Show registers for shop renew notifications and Out removes the registration,
 * so the two stay paired.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sky.Privirex
{
    public class ShopFashionView : IView
    {
        public static readonly string PrefabName = "ShopFashion";
        //子项宽度
        private const int TweenDisX = 706;

        //子项数据
        public List<shopItemUnion> fashionViewData=new List<shopItemUnion>();

        /// <summary>
        /// Scrollbar value at the last release; scrollRelease compares against it to tell the
        /// direction, then sets both back to 0.5.
        /// </summary>
        [SerializeField]
        private float preVaule =0;
        public UIScrollBar scrollVaule;

        /// <summary>
        /// Inclusive range that ProductCur clamps to; the setter indexes fashionViewData directly,
        /// so the range must lie within that list.
        /// </summary>
        [SerializeField]private int productMin;
        [SerializeField]private int productMax;
        [SerializeField]private int productCur;

        public TweenPosition ani;
        /// <summary>
        /// Tween value captured in Awake; reSetPos snaps the carousel back to it.
        /// </summary>
        public Vector3 aniInitPos;

        public ShopItem item;
        public UIWrapContent wrap;

        private static ShopFashionView instance;
        /// <summary>
        /// Number of entries per wrap row; onInitlizeMsgItem maps row realIndex and child i to data
        /// index realIndex * colum + i.
        /// </summary>
        public int colum = 3;
 
        public PopupList poplist;
        //预缓存的Tab的Grid
        public UIGrid TabGrid;
        //预缓存的TabItem的transform
        public List<Transform> TabsTrans;
        //当前的tab
        private Transform curTab;
        // 当前的内容View
        private IView curView;

        private Transform HavTab;
        private Transform unHavTab;
        
        //左右滑动的限制处理
        public void scrollReleaseLeft()
        {
        		// Steps to the next product through the setter, which clamps and animates, then
        		// clears the item's limit state.
        		ProductCur = ProductCur+1;
            item.CurLimit=LimitShopItem.Limit_Null;
        }

        public void scrollReleaseRight()
        {
        		ProductCur = ProductCur-1;
            item.CurLimit=LimitShopItem.Limit_Null;
        }

        public void scrollRelease()
        {
            Debuger.Log("scrollRelease");
        		// A bar value above the previous one, for example 0.7 against 0.5, moves forward;
        		// a lower one moves back; an equal value changes nothing.
        		if(scrollVaule.value > preVaule)
        		{
        			scrollReleaseLeft();
        		}
        		else if(scrollVaule.value < preVaule)
        		{
        			scrollReleaseRight();
        		}
            // Recentring the bar leaves the next drag room in both directions.
            scrollVaule.value =0.5f;
            preVaule = scrollVaule.value;

        }
        
        private void GoLeft()
        {
        		Debuger.Log("GoLeft");
            	// Finishes any running tween by jumping to its target, then plays forward from
            	// there to one item width (706) further right; GoRight mirrors this with -706.
            	ani.value = ani.to;
            	ani.enabled = false;
        		ani.SetStartToCurrentValue ();
        		ani.to = ani.from + new Vector3 (TweenDisX, 0, 0);
        		ani.ResetToBeginning ();
        		ani.Play (true);
        }

        private void GoRight()
        {
            Debuger.Log("GoRight");
        	  ani.value = ani.to;
            ani.enabled = false;
        		ani.SetStartToCurrentValue();
        		ani.to = ani.from + new Vector3(-TweenDisX, 0, 0);
        		ani.ResetToBeginning();
        		ani.Play(true);
        }

        private void reSetPos()
        {
    				// productMax / 2 uses integer division, so with productMax 5 the middle index
    				// is 2; only at that index are start, end and current value pinned to
    				// aniInitPos.
    				if(productCur == productMax/2)
    				{
          	ani.from = aniInitPos;
          	ani.to = aniInitPos;
        			ani.value = aniInitPos;
    				}
        }

        public int ProductCur
        {
        		get{return productCur;}
        		set
        		{
        			Debuger.Log("value = "+value);
              		value = Mathf.Max(value,productMin);
              		value = Mathf.Min(value,productMax);
        			Debuger.Log("value = "+value);
        			Debuger.Log("productCur = "+productCur);
              		// dis is old minus new. Going from 3 to 2 gives 1 and slides with GoLeft, and
              		// going from 2 to 3 gives -1 and slides with GoRight. Jumps of two or more
              		// update the index and item without any tween.
              		int dis = productCur - value;
              		if(dis > 0)
        			{
             			if(dis == 1)
            			{
            				GoLeft();
            			}
         			}	
        			else if(dis < 0)
        			{
          				if(dis == -1)
            			{
            				GoRight();
            			}
        			}
        			
              		productCur = value;
              		// Read after the clamp, so the index must exist in fashionViewData, which
              		// InitData fills.
              		item.SheepFashion = fashionViewData[productCur];
        		}
        }


        public static ShopFashionView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<ShopFashionView>(PrefabName);
                }
                return instance;
            }
        }

        private sheepFashionShopCtrl ctrl
        {
            get { return sheepFashionShopCtrl.Instance; }
        }

        protected override void Awake()
        {
            base.Awake();
            HavTab = transform.Find("content/Container/havTab/HavTab");
            unHavTab = transform.Find("content/Container/havTab/unHavTab");
            
            aniInitPos = ani.value;
            if (poplist != null)
            {
                poplist.onValueChanged = this.onPopListChanged;
            }
            // Initial bar value, the baseline for the first scrollRelease.
            preVaule = scrollVaule.value;
            wrap.onInitializeItem = onInitlizeMsgItem;
        }

        //----新增数据结构的产物道具的加载处理----
        public void InitData()
        {
            // Rebuilt from scratch in controller order: every fashion of each sheep type, one type
            // after another.
            fashionViewData.Clear();
            foreach (var content2 in ctrl.productRoot.sheepType)
            {
                var pbcontent2 = content2.Value;
                foreach (var content3 in pbcontent2.fashion)
                {
                    fashionViewData.Add(content3.Value);
                }
            }
        }

        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();
            //initView data
            InitData();

            // Setting the middle index can start a one-step slide when the previous index was
            // adjacent; reSetPos right after pins the tween back to its start position.
            ProductCur = productMax/2;
            reSetPos();

            item.CurLimit=LimitShopItem.Limit_Null;
        }

        public override void Exit()
        {
            UnityEngine.Debug.Log("Shopviwe Exit");
            ctrl.OutView();
            base.Exit();
        }
        
        //----只responder this.RenewChanged_BDC---
        void RenewChanged_BDC(System.Object notify)
        {
            ShopMgr.Renews renews = ShopMgr.Instance.renews;
            UnityEngine.Debug.Log("RenewChanged_BDC~~~~~~~~~~~~~~~~~~~" + renews.renews.Count);
            // Opens the renew view as an overlay only when the renew data is new, non-empty and
            // flagged for showing, and the renew view is not already current. The flag is cleared
            // in every case, so later notifications show the view only after it is set again.
            if (renews.isNew && renews.renews.Count > 0 && ShopMgr.Instance.BSendShowRenew)
            {
                if (ViewManager.GetCurView().name.Equals(RenewHandler.PrefabName) == false)
                {
                    ViewManager.JumpTo(RenewHandler.PrefabName,ViewType.levitate);
                }
            }
            ShopMgr.Instance.BSendShowRenew = false;
        }
        //--------------------functions-------------
        public override void Show()
        {
            base.Show();
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);
            UmengHelper.HeadShopEnter();
        }
        
        public override void Out()
        {
            base.Out();
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChanged_BDC);
        }
        

        //-----------回调事件----------------
        //返回按钮的点击
        public void onClickBtn_Exit()
        {
            UnityEngine.Debug.Log("ShopFashionView");
            BackView();
        }
        public void onClickBtn_Box()
        {
            ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
        }
        //tab按钮的点击
        public void onClickBtn_Tab()
        {
            // The tab's index is the position of its button's parent among its siblings in the
            // grid.
            int index = UIButton.current.transform.parent.GetSiblingIndex();
            ctrl.onCheckTab(index);
        }
        //tab按钮HavTab和unHavTab的点击
        public void onClickTab_Hav()
        {
            ctrl.onCheckHavTab(true);
        }
        public void onClickTab_unHav()
        {
            ctrl.onCheckHavTab(false);
        }

        //popList 当前值变化
        public void onPopListChanged()
        {
            ctrl.onPopListValueChanged(poplist.Value);
        }
        //商品产品本身的点击处理
        public void onClickProductBg()
        {
            IMsg msg = UIButton.current.gameObject.GetComponent<IMsg>();
            if (msg != null)
                ctrl.onTapProductBg(msg);
        }
        //---------------------刷新带数据------------
        //ctrl调用的接口----
        public void SwitchHavTab(bool onlyHav)
        {
            if (HavTab == null)
            {
                return;
            }
            // onlyHav true checks HavTab and unchecks unHavTab, and false does the reverse; only
            // HavTab is null-checked.
            HavTab.Find("_Check").gameObject.SetActive(!onlyHav);
            HavTab.Find("_Checked").gameObject.SetActive(onlyHav);
            unHavTab.Find("_Check").gameObject.SetActive(onlyHav);
            unHavTab.Find("_Checked").gameObject.SetActive(!onlyHav);

        }

        public void SwitchTab(int index)
        {
            if (TabsTrans == null || TabsTrans.Count == 0)
            {
                return;
            }

            // The previously selected tab goes back to unchecked before the tab at index is
            // checked.
            if (curTab != null)
            {
                curTab.Find("_Check").gameObject.SetActive(true);
                curTab.Find("_Checked").gameObject.SetActive(false); 
            }
            curTab = TabsTrans[index];

            curTab.Find("_Check").gameObject.SetActive(false);
            curTab.Find("_Checked").gameObject.SetActive(true);  
        }

        public void resetPoplist(bool autoCallback)
        {
            if (poplist != null)
            {
                poplist.resetValue(autoCallback);
            }
        }

        public void InitAndCacheTabs(string[] tabs)
        {
            if (tabs == null)
            {
                return;
            }

            if (TabGrid == null)
            {
                return;
            }

            if (TabsTrans == null)
            {
                TabsTrans = new List<Transform>();
            }

            TabsTrans.Clear();

            int childCount = TabGrid.transform.childCount;
            // Child 0 is the template cloned for extra tabs, so the grid needs at least one child.
            // With 2 existing children and 4 tabs, children 0 and 1 are reused and two clones are
            // added.
            Transform cloneTransform = TabGrid.transform.GetChild(0);
            for (int i = 0, iMax = tabs.Length; i < iMax; i++)
            {
                var childTF = null as Transform;
                if (i >= childCount)
                {
                    childTF = NGUITools.AddChild(TabGrid.gameObject, cloneTransform.gameObject).transform;
                }
                else
                {
                    childTF = TabGrid.transform.GetChild(i);
                }

                var check = childTF.Find("_Check/Label").GetComponent<UILabel>();
                var checked1 = childTF.Find("_Checked/Label").GetComponent<UILabel>();
                //设置label标签文字
                check.text = checked1.text = tabs[i];
                //标签开关
                check.transform.parent.gameObject.SetActive(true);
                checked1.transform.parent.gameObject.SetActive(false);

                TabsTrans.Add(childTF);
            }
            // Removes surplus children from the end: with 5 children and 3 tabs, children 4 and 3
            // are destroyed.
            for (int i = TabGrid.transform.childCount-1; i > tabs.Length - 1; i--)
            {
                Destroy(TabGrid.transform.GetChild(i).gameObject);
            }
            TabGrid.Reposition();
        }

        public void InitPopList(KeyValuePair<object, string>[] KVS)
        {
            if (poplist != null)
            {
                poplist.InitList(KVS);
            }
        }

        public void SetPopListActive(bool flag)
        {
            poplist.gameObject.SetActive(flag);
        }
        //------------

        //刷新所有的wrapcontent里的数据
        public void RefreshWrapChildData()
        {
            InitData();
            Debug.Log("RefreshWrapChildData initData over");
            // The self-assignment re-runs the setter, which re-clamps the index against the
            // rebuilt data and refreshes item.SheepFashion; dis is 0, so no tween plays.
            ProductCur = ProductCur;
            Debug.Log("ProductCur set over");
            // Writes the current limit back, which only has an effect through a setter on
            // ShopItem.
            item.CurLimit = item.CurLimit;
            Debug.Log("CurLimit set over");
            wrap.RefreshChildData();
        }

        private void onInitlizeMsgItem(GameObject obj, int index, int realIndex)
        {
            // For colum 3 and realIndex 4, the row's children receive data indices 12, 13 and 14;
            // a missing IMsg is added as Shop_HeadItemMsg once and reused afterwards.
            for (int i = 0; i < colum; i++)
            {
                IMsg msg = obj.transform.GetChild(i).GetComponent<IMsg>();
                if (msg == null)
                {
                    msg = obj.transform.GetChild(i).gameObject.AddComponent<Shop_HeadItemMsg>();
                }
                ctrl.setMsgToItem(realIndex * colum + i, msg);
            }
        }
    }

}
