/*
 * Lists the player's renewable items three per row in a wrapped scroll view and sends renew or
 * remove requests for one item or for all of them. Show has ShopMgr check the renew data, resets
 * the scroll view, then rebuilds the page data from ShopMgr's renew dictionary, sorted newest time
 * first. The wrap content calls onInitRenewItemMsg for each row, which binds each child to one
 * list entry and its product. Change notifications registered in Enter either rebuild the list or
 * show an error tip. curIndex and maxIndex track the visible page that ScrollRelease and the arrow
 * buttons move through.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{   
    /// <summary>续费中心</summary>
    public class RenewHandler: IView
    {
        public static readonly string PrefabName = "Renew";

        UIPanel               panel;
        UIScrollView          scroll;
        UIWrapContent         wrap;
        /// <summary>
        /// Items in display order; row r shows entries 3r to 3r+2, and the click handlers index
        /// into this list directly.
        /// </summary>
        List<ShopMgr.RenewItem> renews;

        public UIButton         leftButton;
        public UIButton         rightButton;
        public UIScrollBar      scrollBar;
        /// <summary>
        /// Scroll bar value at the last release; after each page step the bar goes back to 0.5, so
        /// the next drag is judged by which side of the middle it stops on.
        /// </summary>
        private float    preVaule = 0.5f;
        /// <summary>
        /// Page now shown, counted from 1; it is 0 when the list is empty.
        /// </summary>
        private int      curIndex;
        /// <summary>
        /// Number of pages of three items, which is also the last valid curIndex.
        /// </summary>
        private int      maxIndex;

        static  RenewHandler    instance;
        public  static RenewHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<RenewHandler>(PrefabName);
                return instance;
            }
        }
    
        ShopMgr mgr
        {
            get
            {
                return ShopMgr.Instance;
            }
        }
        private Vector3         defaultPos;

        protected override void Awake()
        {
            base.Awake();
            panel       = transform.Find("content/Scroll View").GetComponent<UIPanel>();
            scroll      = transform.Find("content/Scroll View").GetComponent<UIScrollView>();
            wrap        = transform.Find("content/Scroll View/grid").GetComponent<UIWrapContent>();
            // The hook is set before any refresh, so every row the wrap content lays out goes
            // through onInitRenewItemMsg.
            wrap.onInitializeItem = new UIWrapContent.OnInitializeItem(onInitRenewItemMsg);
            // Kept so ResetScrollView can return to the starting position on every Show.
            defaultPos  = new Vector3(scroll.transform.localPosition.x,scroll.transform.localPosition.y,scroll.transform.localPosition.z);
        }
        public override void Enter()
        {
            RegisterNotify();
            base.Enter();
            Show();
        }
        public override void Exit()
        {
            RemoveNotify();
            base.Exit();
            Out();
        }
        public override void Show()
        {
            base.Show();
            mgr.CheckRenewsData();
            mgr.SetRenewsRed();
            // The reset runs before the rebuild, so the wrap range is cleared first;
            // RefreshWrapData(true) then puts curIndex back on page 1.
            ResetScrollView();
            RefreshWrapData(true);
        }
        public override void Out()
        {
            base.Out();
        }
        private void RegisterNotify()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChangeedBDC);
        }
        private void RemoveNotify()
        {
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_renewChangeed, RenewChangeedBDC);
        }
        /// <summary>缓存续费数据</summary>
        private void CacheRenewsData()
        {
            if (renews == null)
            {
                renews      = new List<ShopMgr.RenewItem>();
            }
            renews.Clear();
            foreach (KeyValuePair<string, ShopMgr.RenewItem> kv in mgr.renews.renews)
            {
                renews.Add(kv.Value);
            }
            //开始排序续费列表
            renews.Sort((left, right) => {
                if (left.time > right.time)
                    return -1;
                else if (left.time < right.time)
                    return 1;
                else
                    return 0;
            });
            maxIndex = Mathf.RoundToInt(renews.Count / 3.0f) - 1;
        }
        private void RenewChangeedBDC(object notify)
        {
            // A payload that is not a NotifyProtocol, null included, just rebuilds the list.
            NotifyProtocol notifyProtocol = notify as NotifyProtocol;
            if(notifyProtocol != null)
            {
                // Only 200 rebuilds; the two listed codes show AdsPopupTips with 1001 or 1002, and
                // any other code shows the server message.
                if (notifyProtocol.result == 200)
                {
                    RefreshWrapData();
                }
                else if (notifyProtocol.result == 11014)
                {
                     AdsPopupTips(1001);
                }
                else if (notifyProtocol.result == 11015)
                {
                    AdsPopupTips(1002);
                }else
                {
                    PopupTips(string.Empty, notifyProtocol.msg);
                }
            }else
            {
                RefreshWrapData();
            }
        }

        public void onClickRenewAll()
        {
            // Every cached item goes out in one request; renews itself is only rebuilt when the
            // change notification arrives.
            int count    = renews.Count;
            int[] pids   = new int[count];
            for (int i = 0; i < count; i++)
            {
                pids[i]  = renews[i].propId;
            }
            mgr.RenewProduct(pids);
            // Until the next rebuild recomputes maxIndex, ScrollRelease refuses to page right.
            maxIndex = 0;
        }
        public void onClickRemoveAll()
        {
            int count    = renews.Count;
            int[] pids   = new int[count];
            for (int i = 0; i < count; i++)
            {
                pids[i]  = renews[i].propId;
            }
            mgr.RemoveRenewItem(pids);
            maxIndex = 0;
        }
        public void onClickRemoveItem(IMsg im)
        {
            // im.index is used as a position in renews, so it has to match the list as last
            // cached; a rebuild can reorder the entries.
            ShopMgr.RenewItem item = renews[im.index];
            mgr.RemoveRenewItem(new int[1]{ item.propId });

        }
        public void onClickRenewItem(IMsg im)
        {
            ShopMgr.RenewItem item = renews[im.index];
            mgr.RenewProduct(new int[1] { item.propId });
        }
        /// <summary>
        /// Called when a drag on the bar ends. A value above the last centre steps one page right
        /// and a value below steps one page left, but only inside 1..maxIndex. When a step is
        /// refused, the method returns before re-centring the bar.
        /// </summary>
        public void ScrollRelease()
        {
            if (scrollBar.value > preVaule)
            {//向右查看
                if (curIndex >= maxIndex)
                    return;
                this.GoRight();
            }
            else if (scrollBar.value  < preVaule)
            {//向左查看
                if (curIndex <= 1)
                    return;
                this.GoLeft();
                
            }
            scrollBar.value = 0.5f;
            preVaule = scrollBar.value;
        }
        public void GoLeft()
        {
            //向右移动
            leftButton.transform.gameObject.GetComponent<ShopViewScrollReset>().ShowRight();
            curIndex--;
            // The left arrow shows only when an earlier page exists, and the right arrow only
            // before the last page; with 7 items maxIndex is 3, so page 1 hides the left arrow and
            // page 3 hides the right one.
            leftButton.gameObject.SetActive(curIndex > 1);
            rightButton.gameObject.SetActive(curIndex < maxIndex);
        }
        public void GoRight()
        {
            //向左移动
            leftButton.transform.gameObject.GetComponent<ShopViewScrollReset>().ShowLeft();
            curIndex++;
            leftButton.gameObject.SetActive(curIndex > 1);
            rightButton.gameObject.SetActive(curIndex < maxIndex);
        }
        public void onClickExit()
        {
            BackView();
        }
        /// <summary>重置ScrollView /// </summary>
        private void ResetScrollView()
        {
            // Position and clip offset both return to their Awake state, and the wrap range
            // collapses to 0 before ResetChildPositions; RefreshWrapData sets the real range
            // afterwards.
            scroll.transform.localPosition = defaultPos;
            panel.clipOffset = Vector3.zero;
            wrap.minIndex = wrap.maxIndex = 0;
            wrap.ResetChildPositions();
        }
        /// <summary>对视角下的wrapData重组 /// </summary>
        private void RefreshWrapData(bool isRefresh = false)
        {
            CacheRenewsData();
            // This is the ceiling of count / 3: 7 items give (6/3)+1 = 3 pages, 3 items give 1,
            // and none give 0.
            maxIndex        = (renews.Count <= 0) ? 0 : ((renews.Count - 1)/3 + 1);
            // Only a full refresh jumps back to page 1; a notification refresh keeps the current
            // page.
            if(isRefresh) curIndex   = (renews.Count <= 0) ? 0 : 1;
            wrap.minIndex   = 0;
            wrap.maxIndex   = maxIndex;
            wrap.RefreshChildData();
            
            // After removals the current page can lie past the end. For example, on page 2 with 4
            // items, removing one gives maxIndex 1, so the view steps back one page and scrolls
            // the content.
            if(curIndex > maxIndex) {
                curIndex--;
                leftButton.transform.gameObject.GetComponent<ShopViewScrollReset>().ShowRight();
            }
            leftButton.gameObject.SetActive(curIndex > 1);
            rightButton.gameObject.SetActive(curIndex < maxIndex);
        }
        /// <summary>确保滚动时 正确定位valueBar位置 /// </summary>
        public void RoundScrollPos()
        {
            // When RoundSpringLimit changes the position, the transform moves, the same position
            // goes into clipOffset with y negated, and the rows are refreshed; otherwise nothing
            // happens.
            Vector3 cachePos = scroll.transform.localPosition;
            Vector3 changePos = cachePos;
            wrap.RoundSpringLimit(ref changePos);
            if(changePos != cachePos)
            {
                scroll.transform.localPosition      = changePos;
                changePos.y                         = -changePos.y;
                panel.clipOffset                    = changePos;
                wrap.RefreshChildData();
            }
        }
        /// <summary>初始化续费物品界面 /// </summary>
        private void onInitRenewItemMsg(GameObject obj,int index, int realIndex)
        {
            // Converts the row index to the first item index: row 2 starts at item 6.
            realIndex *= 3;
            if(realIndex < 0 || realIndex >= renews.Count)
            {
                obj.SetActive(false);
                return;
            }
            else
            {
                obj.gameObject.SetActive(true);
            }
            //对Item中每个物品赋予属性 
            for(int i = 0, count = obj.transform.childCount; i < count; i ++)
            {
                //获取对应RenewItemMsg组件 赋予界面改变事件
                Transform children = obj.transform.GetChild(i);
                RenewItemMsg msg   = children.GetComponent<RenewItemMsg>();
                if (msg == null) msg = children.gameObject.AddComponent<RenewItemMsg>();
                // Handlers are attached only when unset, so reused rows keep the ones they already
                // have.
                msg.Notify         = msg.Notify ?? onClickRenewItem;
                msg.RemoveNotify   = msg.RemoveNotify ?? onClickRemoveItem;
                int relIndex       = realIndex + i;
                if(relIndex >= 0 && relIndex < renews.Count )
                {
                    children.gameObject.SetActive(true);
                    // An item with no product entry keeps its child visible but is not rebound, so
                    // the child may still show the data it last held.
                    if (!mgr.PropId2Product.ContainsKey(renews[relIndex].propId)) continue;
                    Dictionary<string, object> product = mgr.PropId2Product[renews[relIndex].propId];
                    msg.setMsgToView(relIndex, product);

                }
                else
                {
                    children.gameObject.SetActive(false);
                }
            }
        }
    }
}
