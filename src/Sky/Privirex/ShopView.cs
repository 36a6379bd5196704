/*
 * Runs the shop screen as a singleton that locates its tabs, popup list, scroll view and wrap grid
 * by fixed paths in Awake. Clicks are forwarded to ShopCtrl, and ShopCtrl calls back into this
 * class to draw tabs, have/unhave toggles, popup entries and rows of colum cells. Enter and Exit
 * only notify ShopCtrl. setWrapLimit, ResetScrollView and RefreshWrapChildData control the wrap
 * grid's range, position and contents, and a refresh also updates the detail panel when it is
 * active.
 */
using UnityEngine;
using System.Collections.Generic;
using Sky.Privirex;

namespace Sky.Privirex {
    public class ShopView : IView {
        public static readonly string PrefabName = "Shop"; //预制体和类名对应)


        #region properties

        private static ShopView instance;

        public int colum = 3;

        private PopupList poplist;
        /// <summary>
        /// tab_fashion/tab_pet/tab_prop
        /// </summary>
        private UIGrid TabGrid;
        /// <summary>
        /// 所有分页按钮的缓存
        /// </summary>
        private List<Transform> TabsTrans;
        /// <summary>
        ///  dynamic current checked Tab
        /// </summary>
        Transform curTab; //动态切换的判断

        /// <summary>
        /// 当前选中的子页面
        /// </summary>
        private IView curView;

        private UIScrollView scroll;
        private UIWrapContent wrap;

        /// <summary>
        /// 商店页面类型选项卡
        /// </summary>
        private Transform HavTab;
        
        /// <summary>
        /// 商店页面类型选项卡
        /// </summary>
        private Transform unHavTab;

        public GameObject shopEmpty;

        #endregion

        #region 基础方法

        public static ShopView Instance {
            get {
                if (instance == null) {
                    // Created on first access from the prefab named by PrefabName.
                    instance = InitInstance<ShopView>(PrefabName);
                }
                return instance;
            }
        }

        private ShopCtrl ctrl {
            get { return ShopCtrl.Instance; }
        }

        protected override void Awake() {
            base.Awake();

            // Each fixed path must exist, since the Find results are used with no null check.
            poplist = transform.Find("content/Container/PopupList").GetComponent<PopupList>();
            TabGrid = transform.Find("content/Tabs").GetComponent<UIGrid>();
            scroll = transform.Find("content/Container/buyHead/ScrollView").GetComponent<UIScrollView>();
            wrap = scroll.GetComponentInChildren<UIWrapContent>();

            HavTab = transform.Find("content/Container/havTab/HavTab");
            unHavTab = transform.Find("content/Container/havTab/unHavTab");

            shopEmpty = transform.Find("content/Container/buyHead/shop_empty").gameObject;

            // Wires the popup and wrap callbacks so selection changes and row setup reach the
            // controller.
            poplist.onValueChanged = onPopListChanged;
            wrap.onInitializeItem = onInitlizeMsgItem;
        }

        public override void Enter() {
            ctrl.ShowView();
        }

        public override void Exit() {
            Debug.Log("Shopviwe Exit");
            ctrl.OutView();
        }

        /// <summary>
        ///  显示界面
        /// </summary>
        public override void Show() {
            UmengHelper.HeadShopEnter();
            base.Show();
        }

        public override void Out() { //ShopVIew Out！
            base.Out();

        }

        #endregion

        #region 事件方法

        /// <summary>
        /// exit button
        /// </summary>
        public void onClickBtn_Exit() {
            Debug.Log("ShopBackView");
            BackView();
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
            IMsg msg = UIButton.current.gameObject.GetComponent<IMsg>();
            // Only buttons carrying an IMsg component are forwarded to the controller.
            if (msg != null) {
                ctrl.onTapProductBg(msg);
            }
        }
        #endregion

        #region switchTabs

        public void ShowDetailPanel() {
            Shop_DetailInfoHandler.Instance.Enter();
        }

        public void SwitchHavTab(bool onlyHav) {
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
            // Unchecks the previous tab before checking the new one. index must lie within
            // TabsTrans.
            if (curTab != null) {
                curTab.Find("_Check").gameObject.SetActive(true);
                curTab.Find("_Checked").gameObject.SetActive(false);
            }
            curTab = TabsTrans[index];
            curTab.Find("_Check").gameObject.SetActive(false);
            curTab.Find("_Checked").gameObject.SetActive(true);
        }

        public void resetPoplist(bool autoCallback) {
            poplist.resetValue(autoCallback);
        }
        #endregion

        #region Ui元素初始化

        public void InitAndCacheTabs(string[] tabs) {



            if (tabs == null) {//防止空列表为空
                return;
            }

            if (TabsTrans == null) {
                TabsTrans = new List<Transform>();
            }

            TabsTrans.Clear();
            // The grid's first child is the template, so the grid needs at least one child.
            // Existing children are reused, extra tabs are cloned from the template and surplus
            // children are removed from the end. For example, 5 children and 3 tabs destroy
            // indices 4 and 3.
            int localNum = TabGrid.transform.childCount;
            Transform template = TabGrid.transform.GetChild(0);
            for (int i = 0, max = tabs.Length; i < max; i++) {
                Transform temp;
            if (i >= localNum)
                {
                    temp = NGUITools.AddChild(TabGrid.gameObject, template.gameObject).transform;
                }
                else
                {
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
            for (int i = TabGrid.transform.childCount - 1; i > tabs.Length - 1; i--)
            {
                Destroy(TabGrid.transform.GetChild(i).gameObject);
            }
            TabGrid.Reposition();
    }

    public void InitPopList(KeyValuePair<object, string>[] KVS) {
            poplist.InitList(KVS);
        }
        public void SetPopListActive (bool flag) {
    poplist.gameObject.SetActive(flag);
}

#endregion

#region wrapContent元素初始化

/// <summary>
/// reset child count using for some-item list that not needed reCreateItem
/// Tips:notice index not to exceed wrapContentSpan which get modValue
/// </summary>
public void setWrapLimit(int min, int max) {
            wrap.minIndex = min;
            // Converts an item count into rows by rounding up, e.g. max 7 with colum 3 gives 3.
            wrap.maxIndex = Mathf.CeilToInt((float)max / (float)colum); //向上取整加1 的余集
        }


/// <summary>
/// reset itemData not kuai
/// </summary>
public void RefreshWrapChildData() {
    wrap.RefreshChildData();

    // The detail panel is refreshed only while it is active in the hierarchy.
    if (Shop_DetailInfoHandler.Instance.gameObject.activeInHierarchy) {
        Shop_DetailInfoHandler.Instance.RefreshData();
    }
}

#endregion

#region wrapContenItem初始化流程

public void ResetScrollView() {
    // Moves the scroll view back to the origin and zeroes the clip offset before repositioning the
    // wrap children, so the grid is shown from its start.
    scroll.transform.localPosition = Vector3.zero;
    scroll.panel.clipOffset = Vector3.zero;
    wrap.ResetChildPositions();
}

private void onInitlizeMsgItem(GameObject obj, int index, int realIndex) {
    // Each row object holds colum cells; a cell without an IMsg gets a Shop_HeadItemMsg. For
    // example, realIndex 2 with colum 3 fills data indices 6, 7 and 8.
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
