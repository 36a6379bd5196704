/*
 * Drives the fashion shop screen. When shown, it registers for manager notifications, builds the
 * tab labels and the filter popup, and turns the shop catalogue for the current tab into the
 * filtered, sorted productList that the view pulls item by item through setMsgToItem. A tap on an
 * item becomes a buy request or a wear/remove request, depending on whether the matching prop has
 * expired. Server replies come back through the registered callbacks, which show feedback and
 * rebuild the list. The target tab, the popup filter key, the owned-only flag and the product
 * lists are shared across calls. OutView detaches the handlers that ShowView attached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;

namespace Sky.Privirex
{
    /// <summary>
    /// Singleton controller whose private constructor leaves creation to the QSingleton base, so
    /// every caller shares one instance and its list state outlives a single visit.
    /// </summary>
    public class sheepFashionShopCtrl : QFramework.QSingleton<sheepFashionShopCtrl>
    {
        /// <summary>
        /// View and shop manager are read through their singletons on each access, so these
        /// properties hold no reference of their own.
        /// </summary>
        static ShopFashionView view { get { return ShopFashionView.Instance; } }
        static ShopMgr mgr { get { return ShopMgr.Instance; } }
        PropManager propMgr { get { return PropManager.Instance; } }

        /// <summary>
        /// Tab the screen opens on, and the only tab onCheckTab(ProductEnum) will act on; it
        /// changes only through SetTargetTab and defaults to skin.
        /// </summary>
        ShopMgr.ProductEnum targetTab = ShopMgr.ProductEnum.skin;
        /// <summary>
        /// Key of the selected filter popup entry, cast to ShopMgr.PopEnum when the list is built;
        /// onCheckTab writes 0 here on every tab refresh.
        /// </summary>
        public int curPopType { get; private set; }

        public ShopMgr.ProductEnum curTab { get { return targetTab; } }
        /// <summary>
        /// Owned props keyed by prop id. Product rows index into it by their prop_id, and the
        /// dictionary indexer throws KeyNotFoundException if a product's prop is absent.
        /// </summary>
        public Dictionary<long, PropInv> AllHavPropList { get { return PropManager.Instance.PropsDic; } }

        /// <summary>
        /// Last tapped list item and its product id, both set by onTapProductItem before any
        /// request goes out.
        /// </summary>
        public IMsg curItem { get; private set; }
        public int curProductId { get; private set; }

        /// <summary>
        /// 所有*按Tab签区分的*商品列表
        /// </summary>
        public List<object> AllProductList;
        /// <summary>
        /// Filtered and sorted subset of AllProductList that the view displays. For the 'all'
        /// filter it is the same list object, so sorting it also reorders AllProductList.
        /// </summary>
        public List<object> productList;
        /// <summary>
        /// Products of the current tab grouped by sheep type and then by prop id; CheckProductList
        /// cleans and refills it on every rebuild.
        /// </summary>
        public sheepFashionRoot productRoot = new sheepFashionRoot();

        private sheepFashionShopCtrl()
        {
        }

        /// <summary>
        /// 展示入口
        /// </summary>
        public void ShowView()
        {
            // Handlers are attached before the view shows and are removed in OutView with the same
            // method references.
            RegisterNotify();

            view.Show();

            // Tab labels are set up before onCheckTab, which switches the view to a tab index that
            // must already exist.
            InitTabContent();
            // Builds popup and product list for the tab chosen by SetTargetTab, or for skin by
            // default.
            onCheckTab(targetTab);
        }

        /// <summary>
        /// 退出入口
        /// </summary>
        public void OutView()
        {
            // The owned-only flag is cleared so the next visit starts without it, while targetTab
            // is kept.
            onlyHav = false;
            RemoveNotify();

            view.Out();
        }

        /// <summary>
        /// BDC
        /// </summary>
        void RegisterNotify()
        {
            // Each of these refresh handlers ends in RefreshShopContent, so user info, clothing
            // and inventory changes all rebuild the visible list while the screen is open.
            NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", (OnNotification)RefreshUserInfoBDC);

            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshFashionBDC);
            PropManager.Instance.RegisterUpdateNotify(this.PropRefreshBDC);

            // Head changes and clothing changes share one response handler, which tells them apart
            // by whether changeClothesResp is present.
            ChangeHeadMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_changeCloth, UseOrUnUseProductResp);

            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        /// <summary>
        /// 移除监听、notify
        /// </summary>
        void RemoveNotify()
        {
            // The casts build new delegate objects, but delegate equality compares target and
            // method, so these match the ones added in RegisterNotify.
            NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", (OnNotification)RefreshUserInfoBDC);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshFashionBDC);
            PropManager.Instance.RemoveUpdateNotify(this.PropRefreshBDC);

            ChangeHeadMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_changeCloth, UseOrUnUseProductResp);
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        #region  TAB 

        /// <summary>
        /// 是否只看已拥有
        /// </summary>
        bool onlyHav;
        /// <summary>
        /// Toggling owned-only re-runs the current tab so that the popup options and the list are
        /// rebuilt under the new flag.
        /// </summary>
        public void onCheckHavTab(bool onlyHav)
        {
            this.onlyHav = onlyHav;
            onCheckTab(curTab);
        }
        /// <summary>
        /// 切换到某种类型的TAB_NAME==PROP_TYPE 
        /// </summary>
        /// <param name="index"></param>
        public void onCheckTab(int index)
        {
            // Tab entries are boxed dictionaries whose tab_id holds a boxed long; unboxing needs
            // the exact type, hence (long) before (int). The index must lie within mgr.Tabs or the
            // list indexer throws.
            ShopMgr.ProductEnum tab = (ShopMgr.ProductEnum)(int)(long)(mgr.Tabs[index] as Dictionary<string, object>)["tab_id"];
            // Picking a tab by index always clears the owned-only flag.
            onlyHav = false;
            onCheckTab(tab);
        }

        /// <summary>
        /// Returns without doing anything unless tab equals curTab, which only SetTargetTab
        /// changes; for example, with curTab at skin, a request for the head tab stops here.
        /// </summary>
        private void onCheckTab(ShopMgr.ProductEnum tab)
        {
            if (curTab != tab)
            {
                return;
            }

            //点击 Tab标签
            //  switch Tab内容
            int index = mgr.Tabs.FindIndex((c) => { return (int)(long)(c as Dictionary<string, object>)["tab_id"] == (int)tab; });

            // The filter resets to key 0 on every tab refresh, so a popType passed to SetTargetTab
            // is replaced here before the list is built.
            curPopType = 0;
            // FindIndex gives -1 when no tab entry carries this tab_id, and the view's tab
            // selection is then left as it was.
            if (index >= 0)
            {
                view.SwitchTab(index);
            }
            // Popup options depend on curTab and onlyHav but not on curPopType, so they can be
            // computed before the list.
            InitPopListContent();

            // Popup reset and owned toggle reach the view before RefreshShopContent rebuilds
            // productList and schedules the redraw.
            view.resetPoplist(false);
            view.SwitchHavTab(onlyHav);
            RefreshShopContent();
        }

        #endregion

        #region PopLIST

        /// <summary> 筛选弹窗内容
        /// </summary>
        /// <param name="val"></param>
        public void onPopListValueChanged(KeyValuePair<object, string> val)
        {
            // A null key leaves the filter untouched; otherwise the key must be a boxed int, which
            // is how InitPopListContent builds the options.
            if (val.Key != null)
            {
                int Key = (int)val.Key;
                // Reselecting the current filter skips the rebuild.
                if (Key != curPopType)
                {
                    curPopType = (int)val.Key;
                    //产出过滤后的新列表
                    RefreshShopContent();
                }
            }
        }

        #endregion

        #region ProtuctList Data

        /// <summary>
        /// 刷新或重建 商品列表
        /// </summary>
        private void RefreshShopContent()
        {
            // productList is rebuilt synchronously, while the view redraw is scheduled by name
            // through Unity's Invoke after 0.01 seconds, so it runs later against the new list.
            CheckProductList();

            view.Invoke("RefreshWrapChildData", 0.01f);
        }

        #endregion

        #region 处理点击事件

        /// <summary>
        /// 外部通过这个方法 跳转到 界面
        /// </summary>
        /// <param name="tab"></param>
        /// <param name="popType"></param>
        public void SetTargetTab(ShopMgr.ProductEnum tab, bool onlyhav = false, ShopMgr.PopEnum popType = ShopMgr.PopEnum.all)
        {
            // Only stores the state; nothing is rebuilt until ShowView or onCheckTab runs.
            targetTab = tab;
            onlyHav = onlyhav;
            curPopType = (int)popType;
        }

        public void onTapProductBg(IMsg im)
        {
        }
        /// <summary>
        /// 商店点击商品触发
        /// 1、已经拥有
        ///     装备拥有          判断是否过期、购买or重选
        ///     1.1 判断是否过期
        ///     非装备拥有，判断是否过期、购买or重选
        /// 2、没有拥有,  判断类型、分发请求
        /// 2.1 判断类型
        /// </summary>
        /// <param name="im"></param>
        public void onTapProductItem(IMsg im)
        {
            // The item's index points into productList, so the list seen at tap time decides which
            // product is used.
            curItem = im;
            
            //找商品id

            Dictionary<string, object> product = productList[im.index] as Dictionary<string, object>;
            // Example: a row with id 30 and prop_id 500 sets curProductId to 30 and looks up owned
            // prop 500, which must exist in PropsDic.
            curProductId = (int)(long)product["id"];
            PropInv propInv = AllHavPropList[(int)(long)product["prop_id"]];
            // prop_type 6 and every other type go through the same expiry test: an expired prop is
            // bought again by product id, otherwise it is worn or removed by prop id.
            int proptype = (int)(long)PropHelper.Instance.GetPropInfoWithPropId(propInv.PropId)["prop_type"];
            if (proptype == 6)
            {
                //点击拥有的项、-》判断过期
                if (propMgr.CheckExpire(propInv.PropId))
                {

                    BuyProductReq(curProductId);
                }
                else
                {
                    UseOrUnUseProductReq(propInv.PropId);
                }
            }
            else
            {
                if (propMgr.CheckExpire(propInv.PropId))
                {

                    //点击拥有的-》判断过期
                    //过期-》重新购买
                    BuyProductReq(curProductId);
                }
                else
                {
                    //未过期-》 换装
                    UseOrUnUseProductReq(propInv.PropId);
                }
            }
        }


        #endregion

        #region 请求方法

        /// <summary>
        /// 买皮肤等换装
        /// </summary>
        /// <param name="productId"></param>
        public void BuyProductReq(int productId)
        {
            // Wraps the single id in an array; the answer returns to BuyProductResp through the
            // ShopMgr_buyProduct notification.
            mgr.BuyProductReq(new int[] { productId });
        }
        /// <summary>
        /// 换装
        /// </summary>
        /// <param name="propId"></param>
        public void UseOrUnUseProductReq(int propId)
        {
            // Routes by prop_type: 5 goes to FashionMgr as a clothing toggle and 6 to
            // ChangeHeadMgr as a head change; any other type sends nothing.
            Dictionary<string, object> prop = PropHelper.Instance.GetPropInfoWithPropId(propId);
            int proptype = (int)(long)prop["prop_type"];
            if (proptype == 5)
            {
                FashionMgr.Instance.UseOrUnUseClothes(propId);
            }
            else if (proptype == 6)
            {
                ChangeHeadMgr.Instance.ChangeHeadReq(propId);
            }
        }

        #endregion

        #region 请求回调处理


        /// <summary>
        /// 服务器unity互相监听的事件，通过UI反馈出去的时候是最新的数据，不必刷UI。客户端发起的数据服务器响应之后，再根据需要刷新UI
        /// </summary>
        /// <param name="notifyPro"></param>
        void BuyProductResp(object notifyPro)
        {
            // Replies are ignored unless this shop view is the current view, so a purchase
            // answered while another view is on top brings no feedback and no automatic wear here.
            if (ViewManager.GetCurView().view != view)
            {
                return;
            }

            NotifyProtocol notify = notifyPro as NotifyProtocol;

            BuyMallPropResp resp = notify.buyMallPropResp;

            if (notify.result == 200)
            {
                //购买成功
                view.ShowFlyLbl("购买成功");
                // After a successful purchase the first returned prop is worn at once through
                // UseOrUnUseProductReq, so one buy leads to a second request and a second
                // response.
                int propId = resp.props[0].id;
                UseOrUnUseProductReq(propId);
            }
            else if (notify.result == 11014)
            {
                // Results 11014 and 11015 open the view's ads tips popup with ids 1001 and 1002;
                // result codes not handled in this chain show nothing.
                view.AdsPopupTips(1001);
            }
            else if (notify.result == 11015)
            {
                view.AdsPopupTips(1002);
            }
            else if (notify.result == 11016)
            {
                //碎片不足
                view.PopupTips("碎片不足", "获取途径\n宝箱开碎片，战斗可掉落", "去开宝箱", null
                , delegate ()
                {
                    // The confirm action opens ChestView as a levitate-type view.
                    ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
                }
                , null);
            }
        }

        /// <summary>
        /// 换装 响应 换完一起刷 所以 要监听多个 MANAGER来更新所有的数据
        /// 
        /// </summary>
        /// <param name="notifyPro"></param>
        void UseOrUnUseProductResp(object notifyPro)
        {
            // Unlike BuyProductResp this handler has no current-view check, so it reacts to every
            // head or clothing change while registered.
            NotifyProtocol np = notifyPro as NotifyProtocol;
            if (np.result == 200 && np.changeClothesResp != null)
            {
                // clothesState 1 reports wearing and 2 reports removing; any other state shows no
                // label but still redraws.
                if (np.changeClothesResp.clothesState == 1)
                {
                    Debug.Log("装扮成功");
                    view.ShowFlyLbl("装扮成功");
                }
                else if (np.changeClothesResp.clothesState == 2)
                {
                    Debug.Log("卸下成功");
                    view.ShowFlyLbl("卸下成功");
                }
                // Only clothing replies redraw the items here; the broadcast handlers below
                // rebuild the list separately.
                view.RefreshWrapChildData();
            }
            else if (np.result == 200)
            {
                //还会有换头像
                Debug.Log("装扮成功");
                // A success without changeClothesResp comes from the head-change path and shows
                // the same dressed label without a redraw here.
                view.ShowFlyLbl("装扮成功");
            }
            else
            {
                Debug.Log("更换皮肤失败 " + np.result + " " + np.msg);
                // Failures pass the server message to a popup with an empty title.
                view.PopupTips(string.Empty, np.msg);
            }
        }

        #region 各种BDC

        /// <summary>
        /// The three broadcast handlers differ only in log text; each fully rebuilds the list and
        /// schedules a redraw.
        /// </summary>
        void RefreshUserInfoBDC(Notification notific)
        {
            Debug.Log("HeadChangeBDC");

            RefreshShopContent();
        }



        void RefreshFashionBDC(System.Object notify)
        {
            Debug.Log("FashionRefreshBDC");

            RefreshShopContent();
        }

        void PropRefreshBDC(List<PropInv> props)
        {
            Debug.Log("PropRefreshBDC");

            RefreshShopContent();
        }

        #endregion

        #endregion

        bool tabInited = false;
        /// <summary>
        /// Collects each tab's name in mgr.Tabs order, so view tab indices equal indices into
        /// mgr.Tabs, which both onCheckTab overloads rely on.
        /// </summary>
        void InitTabContent()
        {
            if (tabInited) return;
            List<object> tabs = mgr.Tabs;

            string[] myTabs = new string[tabs.Count];
            for (int i = 0, imax = tabs.Count; i < imax; i++)
                myTabs[i] = (string)(tabs[i] as Dictionary<string, object>)["name"];

            view.InitAndCacheTabs(myTabs);
        }

        /// <summary>
        /// 为  popup 装载数据
        /// </summary>
        void InitPopListContent()
        {
            // A filter option is kept only if at least one product in the candidate list matches
            // it; 'all' is always kept and 'hav' never is.
            List<KeyValuePair<object, string>> pops = new List<KeyValuePair<object, string>>();
            #region CheckList
            List<object> curProductList = null;
            List<object> allProductList = mgr.GetShopContentWithTabId((int)curTab);
            // The candidate list depends on onlyHav: when set, products whose prop CheckExpire
            // reports as not expired; otherwise, products it reports as expired.
            if (onlyHav)
            {
                curProductList = allProductList.FindAll(
                   (c) => { return !propMgr.CheckExpire((int)(long)(c as Dictionary<string, object>)["prop_id"]); }
                   );

            }
            else
            {
                curProductList = allProductList.FindAll(
                    (c) => { return propMgr.CheckExpire((int)(long)(c as Dictionary<string, object>)["prop_id"]); }
                    );
            }

            #endregion

            for (int i = 0, imax = mgr.Pops.Count; i < imax; i++)
            {
                // pop_key is a boxed long in the config and is stored in the option as a boxed
                // int, which onPopListValueChanged unboxes again.
                int popkey = (int)(long)(mgr.Pops[i] as Dictionary<string, object>)["pop_key"];
                string popvalue = (string)(mgr.Pops[i] as Dictionary<string, object>)["pop_value"];

                int findIndex = -1;


                // The head tab offers price-based filters and other tabs offer sheep-type filters;
                // a key not handled in the active switch keeps findIndex at -1 and is dropped.
                if (curTab == ShopMgr.ProductEnum.head)
                {
                    //筛选 条件 不一样
                    switch ((ShopMgr.PopEnum)popkey)
                    {
                        case ShopMgr.PopEnum.all://默认选项
                            findIndex = 0;
                            break;

                        case ShopMgr.PopEnum.hav:
                            findIndex = -1;
                            break;
                        case ShopMgr.PopEnum.gold:
                            // Example: if one candidate has price_type 1001, FindIndex returns its
                            // position, which is at least 0, so the gold option is added.
                            findIndex = curProductList.FindIndex((c) => { return (int)(long)(c as Dictionary<string, object>)["price_type"] == 1001; });
                            break;
                        case ShopMgr.PopEnum.grass:
                            findIndex = curProductList.FindIndex((c) => { return (int)(long)(c as Dictionary<string, object>)["price_type"] == 1002; });
                            break;
                        case ShopMgr.PopEnum.pices:
                            findIndex = curProductList.FindIndex((c) =>
                            {
                                int proType = (int)(long)(c as Dictionary<string, object>)["price_type"];
                                // The price_type value is itself looked up as a prop id, and the
                                // filter matches when that prop's prop_type is 7.
                                Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(proType);
                                return ((int)(long)propInfo["prop_type"]) == 7;
                            });
                            break;
                    }
                }
                else
                {
                    switch ((ShopMgr.PopEnum)popkey)
                    {
                        case ShopMgr.PopEnum.all://默认选项
                            findIndex = 0;
                            break;

                        case ShopMgr.PopEnum.hav:
                            findIndex = -1;
                            break;
                        case ShopMgr.PopEnum.sheep_1:
                            findIndex = curProductList.FindIndex((c) =>
                            {
                                int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                                // Sheep-type filters read the sheeptype attribute of the owned
                                // prop; a product whose prop lacks that attribute matches none of
                                // them.
                                PropInv pi = AllHavPropList[propId];
                                
                                return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_2:
                            findIndex = curProductList.FindIndex((c) => {
                                int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                                PropInv pi = AllHavPropList[propId];
                                return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 2; });
                            break;
                        case ShopMgr.PopEnum.sheep_3:
                            findIndex = curProductList.FindIndex((c) => {
                                int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                                PropInv pi = AllHavPropList[propId];

                                return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 3; });
                            break;
                        case ShopMgr.PopEnum.sheep_4:
                            findIndex = curProductList.FindIndex((c) => {
                                int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                                PropInv pi = AllHavPropList[propId];

                                return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 4; });
                            break;
                        case ShopMgr.PopEnum.sheep_5:
                            findIndex = curProductList.FindIndex((c) =>
                            {
                                int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                                PropInv pi = AllHavPropList[propId];

                                return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                            });
                            break;
                    }
                }

                if (findIndex >= 0)
                {
                    pops.Add(new KeyValuePair<object, string>(popkey, popvalue));
                }
            }

            // Options reach the view in mgr.Pops order.
            view.InitPopList(pops.ToArray());
        }

        /// <summary>
        /// 为 productList 的某个index的项 装载数据id/key/value
        /// </summary>
        /// <param name="index"></param>
        /// <param name="im"></param>
        public void setMsgToItem(int index, IMsg im)
        {
            // Out-of-range indexes, including any index while productList is still null, hide the
            // item, so the view can hold more slots than there are products.
            if (index < 0 || null == productList || index >= productList.Count)
            {
                im.gameObject.SetActive(false);
                return;
            }

            im.gameObject.SetActive(true);
            object data = productList[index];
            int propId = (int)(long)(data as Dictionary<string, object>)["prop_id"];
            PropInv invInfo = AllHavPropList[propId];

            // The tap handler is attached only once per item, however often the item is refilled.
            if (null == im.Notify)
                im.Notify = onTapProductItem;


            // The item gets both the product row and the owned prop record for display.
            im.setMsgToView(index, new object[] { data, invInfo });
        }

        #region 检查过期与是否拥有


        /// <summary>
        /// 按当前Tab与筛选条件生成商品列表
        /// </summary>
        void CheckProductList()
        {
            Debuger.LogError("Fashion CheckProductList");
            // Products are read from ShopMgr again on every rebuild.
            List<object> products = mgr.GetShopContentWithTabId((int)curTab);
            AllProductList = products;

            //生成 各种 商品组 便于查找
            productRoot.clean();
            // Each product is wrapped in shopItemInfo and grouped into productRoot; products with
            // sheepType -1 stay out of the grouping but can still reach productList.
            for (int i = 0; i < AllProductList.Count; i++)
            {
                shopItemInfo item = new shopItemInfo(AllProductList[i] as Dictionary<string, object>);
                int propId = item.propId;
                if (item.attr.sheepType == -1)
                {
                    //-1的不进这里
                    continue;
                }

                // When upgrade_to is set, the product is grouped under the upgrade target's prop
                // id, so a base item and its upgrade share one union; for example, prop 501 with
                // upgrade_to 502 and prop 502 itself both land under key 502.
                if (item.attr.upgrade_to != -1)
                {
                    //使用 升级道具
                    propId = item.attr.upgrade_to;
                }

                shopItemUnion union;
                // The sheepType value indexes productRoot.sheepType directly, so it must be within
                // that collection's range.
                if (productRoot.sheepType[item.attr.sheepType].fashion.TryGetValue(propId, out union))
                {

                }
                else
                {
                    union = new shopItemUnion();
                    productRoot.sheepType[item.attr.sheepType].fashion.Add(propId, union);
                }

                union.union.Add(item);
            }

            // Filtering uses curPopType only; onlyHav does not narrow productList here.
            switch ((ShopMgr.PopEnum)curPopType)
            {
                case ShopMgr.PopEnum.all://默认选项
                    productList = AllProductList;
                    break;

                // The 'hav' key leaves productList as the previous build left it, or null before
                // any build.
                case ShopMgr.PopEnum.hav:
                    break;
                case ShopMgr.PopEnum.gold:
                    productList = AllProductList.FindAll((c) => { return (int)(long)(c as Dictionary<string, object>)["price_type"] == 1001; });
                    break;
                case ShopMgr.PopEnum.grass:
                    productList = AllProductList.FindAll((c) => { return (int)(long)(c as Dictionary<string, object>)["price_type"] == 1002; });
                    break;
                case ShopMgr.PopEnum.pices:
                    productList = AllProductList.FindAll((c) =>
                    {

                        int proType = (int)(long)(c as Dictionary<string, object>)["price_type"];
                        Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(proType);
                        return ((int)(long)propInfo["prop_type"]) == 7;
                    });
                    break;

                case ShopMgr.PopEnum.sheep_1:
                    productList = AllProductList.FindAll((c) =>
                    {
                        int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                        PropInv pi = AllHavPropList[propId];
                        return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_2:
                    productList = AllProductList.FindAll((c) =>
                    {
                        int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                        PropInv pi = AllHavPropList[propId];
                        return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 2;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_3:
                    productList = AllProductList.FindAll((c) =>
                    {
                        int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                        PropInv pi = AllHavPropList[propId];
                        return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 3;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_4:
                    productList = AllProductList.FindAll((c) =>
                    {
                        int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                        PropInv pi = AllHavPropList[propId];
                        return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 4;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_5:
                    productList = AllProductList.FindAll((c) =>
                    {
                        int propId = (int)(long)(c as Dictionary<string, object>)["prop_id"];
                        PropInv pi = AllHavPropList[propId];
                        return pi.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)pi.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                    });
                    break;
                default:
                    productList = AllProductList;
                    break;

            }


            // Sorts in place, which for 'all' and unknown keys also reorders AllProductList.
            // Order: the product whose prop id equals the user's headId comes first, then unlocked
            // props before locked ones, then products by ascending product id.
            productList.Sort((left, right) =>
            {

                Dictionary<string, object> a = left as Dictionary<string, object>;
                Dictionary<string, object> b = right as Dictionary<string, object>;
                PropInv propInvA = AllHavPropList[(int)(long)a["prop_id"]];
                PropInv propInvB = AllHavPropList[(int)(long)b["prop_id"]];
                //当前正在使用的置前
                int usingId = NetworkGameData.Users.headId;
                // Example: with headId 500, products with prop ids 500, 510 (unlocked) and 520
                // (locked) sort as 500, 510, 520, whatever their product ids.
                if (propInvA.PropId == usingId && propInvB.PropId != usingId)
                {
                    return -1;
                }
                if (propInvB.PropId == usingId && propInvA.PropId != usingId)
                {
                    return 1;
                }

                //拥有的置前
                if (!propInvA.isLock && propInvB.isLock)
                {
                    return -1;
                }
                if (propInvA.isLock && !propInvB.isLock)
                {
                    return 1;
                }

                //否则按id 递增排
                return (long)a["id"] < (long)b["id"] ? -1 : 1;
            });
        }

        #endregion
    }
}
