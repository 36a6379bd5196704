/*
 * Shows the shop's fashion items one at a time and lets the player step through them by releasing
 * a scroll bar. Enter loads the items from the controller's product root into fashionViewData and
 * selects the middle index. Each step goes through the ProductCur setter, which clamps the index,
 * starts a horizontal tween for one-step moves and pushes the chosen item to the item display.
 * Tab, have/unhave, popup and product clicks are forwarded to HeadIconShopCtrl, which calls back
 * into the switch and init methods here. Show registers for shop renew notifications and Out
 * removes that registration.
 */
using UnityEngine;
using System.Collections.Generic;
using Sky.Privirex;

namespace Sky.Privirex {
    public class ShopHeadIconView : IView {
        public List<shopItemUnion> fashionViewData = new List<shopItemUnion>();

        /// <summary>
        /// Horizontal distance of one step's tween, in local units: GoLeft adds it to the start
        /// position and GoRight subtracts it.
        /// </summary>
        private const int TweenDisX = 720; //操作间隔

        [SerializeField]
        private float preVaule;
        public UIScrollBar scrollVaule;

        [SerializeField]
        private int productMin = 0, productMax = 0, productCur = 0; //界面范围

        public TweenPosition ani;
        public Vector3 aniInitPos;
        public static readonly string PrefabName = "ShopHeadIconView";

        public ShopItem item;
        public UIWrapContent wrap;

        //==============================================================
        public void scrollReleaseLeft() {
            // Advances the index by one; the setter clamps it and starts the tween. The item's
            // limit is then set to Limit_Null.
            this.ProductCur = this.ProductCur + 1;
            item.CurLimit = LimitShopItem.Limit_Null;
        }

        public void scrollReleaseRight() {
            this.ProductCur = this.ProductCur - 1;
            item.CurLimit = LimitShopItem.Limit_Null;
        }

        public void scrollRelease() {
            Debuger.Log("scrollRelease");
            // A bar value above the reference, such as 0.7 against 0.5, moves forward one item and
            // a lower value moves back one; an equal value changes nothing.
            if (scrollVaule.value > preVaule) {
                scrollReleaseLeft();
            }
            else if (scrollVaule.value < preVaule) {
                scrollReleaseRight();
            }
            // Recentres the bar so the next drag is measured from the middle in either direction.
            scrollVaule.value = .5f;
            preVaule = scrollVaule.value;
        }

        //======================================================

        /// <summary>
        /// 动画左移
        /// </summary>
        void GoLeft() {
            Debuger.Log("GoLeft");
            // Snaps the tween to its target before building a new one, so a quick second step
            // starts where the previous one would end; e.g. from 0 with to at 720, a second GoLeft
            // snaps to 720 and then tweens to 1440.
            ani.value = ani.to;
            ani.enabled = false;
            ani.SetStartToCurrentValue();
            ani.to = ani.from + new Vector3(TweenDisX, 0, 0);
            ani.ResetToBeginning();
            ani.Play(true);
        }

        /// <summary>
        /// 动画右移
        /// </summary>
        void GoRight() {
            Debuger.Log("GoRight");
            // Same snapping as GoLeft, but the new target is 720 units to the left of the current
            // position.
            ani.value = ani.to;
            ani.enabled = false;
            ani.SetStartToCurrentValue();
            ani.to = ani.from + new Vector3(-TweenDisX, 0, 0);
            ani.ResetToBeginning();
            ani.Play(true);

        }
        /// <summary>
        /// 重置动画位置
        /// </summary>
        private void reSetPos() {
            // Acts only at the middle of the range, computed by integer division, e.g. productMax
            // 5 gives 2. It puts the tween back at the position captured in Awake.
            if (productCur == productMax / 2) {
                ani.from = aniInitPos;
                ani.to = aniInitPos;
                ani.value = aniInitPos;
            }
        }
        /// <summary>
        /// 当前产品
        /// </summary>
        public int ProductCur {
            get { return this.productCur; }
            set {
                Debuger.Log("value = " + value);
                // Clamping means a step past either end keeps the same index. For example, with a
                // range of 0..4 and current 4, setting 5 gives 4 and a difference of 0, so there
                // is no tween, but the item is still re-assigned.
                value = Mathf.Max(value, this.productMin);
                value = Mathf.Min(value, this.productMax);
                Debuger.Log("value = " + value);
                Debuger.Log("productCur = " + productCur);
                // The difference is old minus new. A drop of exactly one calls GoLeft and a rise
                // of exactly one calls GoRight; larger jumps change the index with no tween.
                int dValue = productCur - value;
                if (dValue > 0) {
                    if (dValue == 1)
                        GoLeft();
                } else if (dValue < 0) {
                    if (dValue == -1)
                        GoRight();
                }
                this.productCur = value;
                // Reads the list at the clamped index, so InitData must have filled
                // fashionViewData first.
                item.SheepFashion = fashionViewData[productCur];
            }
        }

        private static ShopHeadIconView instance;

        public static ShopHeadIconView Instance {
            get {
                if (instance == null) {
                    // Created on first access from the prefab named by PrefabName.
                    instance = InitInstance<ShopHeadIconView>(PrefabName);
                }
                return instance;
            }
        }

        private HeadIconShopCtrl ctrl {
            get { return HeadIconShopCtrl.Instance; }
        }

        #region properties

        /// <summary>
        /// Number of cells per wrap row; onInitlizeMsgItem maps row realIndex and cell i to data
        /// index realIndex * colum + i.
        /// </summary>
        public int colum = 3;

        public PopupList poplist;
        /// <summary>
        /// tab_fashion/tab_pet/tab_prop
        /// </summary>
        public UIGrid TabGrid;
        /// <summary>
        /// 所有分页按钮的缓存
        /// </summary>
        public List<Transform> TabsTrans;
        /// <summary>
        ///  dynamic current checked Tab
        /// </summary>
        Transform curTab; //动态切换的判断

        /// <summary>
        /// 当前选中的子页面
        /// </summary>
        private IView curView;

        /// <summary>
        /// 商店页面类型选项卡
        /// </summary>
        private Transform HavTab;

        /// <summary>
        /// 商店页面类型选项卡
        /// </summary>
        private Transform unHavTab;

        #endregion

        #region 基础方法

        protected override void Awake() {
            base.Awake();

            HavTab = transform.Find("content/Container/havTab/HavTab");
            unHavTab = transform.Find("content/Container/havTab/unHavTab");

            // Captures the tween's starting value before any step, for reSetPos to return to. ani,
            // scrollVaule and wrap are used without null checks here, while poplist is optional.
            aniInitPos = ani.value;
            if (poplist != null) {
                poplist.onValueChanged = onPopListChanged;
            }
            preVaule = scrollVaule.value;
            wrap.onInitializeItem = onInitlizeMsgItem;
        }

        public void InitData() {
            // Rebuilds the list from the values of the fashion dictionary in its enumeration
            // order; earlier entries are discarded.
            fashionViewData.Clear();
            shopItemType sShopItemType = ctrl.productRoot;
            foreach (KeyValuePair<int, shopItemUnion> kvp in sShopItemType.fashion) {
                fashionViewData.Add(kvp.Value);
            }
        }

        public override void Enter() {
            base.Enter();
            ctrl.ShowView();
            // The list must be loaded before ProductCur is set, because the setter indexes it.
            // reSetPos runs after the setter because the setter may have started a tween that
            // reSetPos then overrides, since the index is now the middle.
            InitData();
            ProductCur = productMax / 2;
            reSetPos();
            item.CurLimit = LimitShopItem.Limit_Null;
        }

        public override void Exit() {
            Debug.Log("Shopviwe Exit");
            ctrl.OutView();
            base.Exit();
        }

        private void RenewChanged_BDC(object notify) {
            ShopMgr.Renews renewsData = ShopMgr.Instance.renews;
            Debug.Log("RenewChanged_BDC~~~~~~~~~~~~~~~~~~~" + renewsData.renews.Count);
            // The renew view opens only if there are new renews, the send flag is set and that
            // view is not already current. The flag is cleared in every case, so one notification
            // causes at most one jump.
            if (renewsData.isNew && renewsData.renews.Count > 0) {
                if (ShopMgr.Instance.BSendShowRenew) {
                    if (!ViewManager.GetCurView().name.Equals(RenewHandler.PrefabName)) {
                        ViewManager.JumpTo(RenewHandler.PrefabName, ViewType.levitate);
                    }

                }
            }
            ShopMgr.Instance.BSendShowRenew = false;
        }


        /// <summary>
        ///  显示界面
        /// </summary>
        public override void Show() {
            base.Show();
            // Registered on Show and removed in Out with a new delegate for the same method.
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, new System.Action<object>(RenewChanged_BDC));
            UmengHelper.FashionShopEnter();
        }

        public override void Out() {
            base.Out();
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, new System.Action<object>(RenewChanged_BDC));
        }

        #endregion

        #region 事件方法

        /// <summary>
        /// exit button
        /// </summary>
        public void onClickBtn_Exit() {
            Debug.Log("ShopHeadIconView");
            BackView();
        }

        public void onClickBtn_Box() {
            ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
        }

        /// <summary>
        /// just tab button
        /// </summary>
        public void onClickBtn_Tab() {
            // The tab index is the position of the button's parent among its siblings, which
            // matches the order InitAndCacheTabs builds into TabsTrans.
            int index = UIButton.current.transform.parent.GetSiblingIndex();
            ctrl.onCheckTab(index);
        }

        public void onClickTab_Hav() {
            ctrl.onCheckHavTab(true);
        }

        public void onClickTab_unHav() {
            ctrl.onCheckHavTab(false);
        }

        public void onPopListChanged() {
            ctrl.onPopListValueChanged(poplist.Value);
        }

        public void onClickProductBg() {
            // Only buttons carrying an IMsg component are forwarded to the controller.
            IMsg msg = UIButton.current.gameObject.GetComponent<IMsg>();
            if (msg != null) {
                ctrl.onTapProductBg(msg);
            }
        }

        #endregion

        #region switchTabs

        public void SwitchHavTab(bool onlyHav) {
            if (HavTab == null) {
                return;
            }
            // Each toggle has a _Check and a _Checked child with exactly one active. HavTab shows
            // checked when onlyHav is true and unHavTab shows the opposite.
            HavTab.Find("_Check").gameObject.SetActive(!onlyHav);
            HavTab.Find("_Checked").gameObject.SetActive(onlyHav);


            unHavTab.Find("_Check").gameObject.SetActive(onlyHav);
            unHavTab.Find("_Checked").gameObject.SetActive(!onlyHav);
        }

        /// <summary>
        ///  switch type switch wrapContent and Popuplist's clear
        /// </summary>
        public void SwitchTab(int index) {
            if (TabsTrans == null || TabsTrans.Count == 0) {
                return;
            }
            // Unchecks the previously selected tab before checking the new one. index must lie
            // within TabsTrans.
            if (curTab != null) {
                curTab.Find("_Check").gameObject.SetActive(true);
                curTab.Find("_Checked").gameObject.SetActive(false);
            }
            curTab = TabsTrans[index];
            curTab.Find("_Check").gameObject.SetActive(false);
            curTab.Find("_Checked").gameObject.SetActive(true);
        }

        public void resetPoplist(bool autoCallback) {
            if (poplist != null) {
                poplist.resetValue(autoCallback);
            }
        }

        #endregion

        #region Ui元素初始化

        public void InitAndCacheTabs(string[] tabs) {


            if (tabs == null) {//防止空列表为空
                return;
            }

            if (TabGrid == null) {
                return;
            }

            if (TabsTrans == null) {
                TabsTrans = new List<Transform>();
            }

            TabsTrans.Clear();
            int localNum = TabGrid.transform.childCount;
            // The grid's first child is the template, so the grid needs at least one child.
            // Existing children are reused, the template is cloned for extra tabs and surplus
            // children are destroyed from the end. For example, 2 children and 4 tabs clone 2,
            // while 5 children and 3 tabs destroy indices 4 and 3.
            Transform template = TabGrid.transform.GetChild(0);
            for (int i = 0, max = tabs.Length; i < max; i++) {
                Transform temp;
                if (i >= localNum) {
                    temp = NGUITools.AddChild(TabGrid.gameObject, template.gameObject).transform;
                } else {
                    temp = TabGrid.transform.GetChild(i);
                }
                UILabel labelFalse = temp.Find("_Check/Label").GetComponent<UILabel>();  //  Label_All
                UILabel labelTrue = temp.Find("_Checked/Label").GetComponent<UILabel>();
                labelFalse.text = labelTrue.text = tabs[i];
                // Every tab starts unchecked; SwitchTab marks the selected one.
                labelFalse.transform.parent.gameObject.SetActive(true);
                labelTrue.transform.parent.gameObject.SetActive(false);
                TabsTrans.Add(temp);
            }
            for (int i = TabGrid.transform.childCount - 1; i > tabs.Length - 1; i--) {
                Destroy(TabGrid.transform.GetChild(i).gameObject);
            }
            TabGrid.Reposition();
        }

        public void InitPopList(KeyValuePair<object, string>[] KVS) {
            if (poplist != null) {
                poplist.InitList(KVS);
            }
        }
        public void SetPopListActive(bool flag) {
            poplist.gameObject.SetActive(flag);
        }

        #endregion

        #region wrapContent元素初始化

        /// <summary>
        /// reset itemData not ku
        /// </summary>
        public void RefreshWrapChildData() {
            InitData();
            Debug.Log("RefreshWrapChildData initData over");
            // Re-running the setter with the same index re-clamps it against the reloaded list and
            // re-pushes the selected item without starting a tween.
            this.ProductCur = this.ProductCur;
            Debug.Log("ProductCur set over");
            item.CurLimit = item.CurLimit;
            Debug.Log("CurLimit set over");
            wrap.RefreshChildData();
        }

        #endregion

        #region wrapContenItem初始化流程

        private void onInitlizeMsgItem(GameObject obj, int index, int realIndex) {
            // Each row object holds colum cells; a cell without an IMsg gets a Shop_HeadItemMsg.
            // For example, realIndex 2 with colum 3 fills data indices 6, 7 and 8.
            for (int i = 0; i < colum; i++) {
                IMsg msgItem = obj.transform.GetChild(i).GetComponent<IMsg>();
                if (msgItem == null) {
                    msgItem = obj.transform.GetChild(i).gameObject.AddComponent<Shop_HeadItemMsg>();
                }
                ctrl.setMsgToItem(realIndex * colum + i, msgItem);
            }
        }

        #endregion

    }
}
