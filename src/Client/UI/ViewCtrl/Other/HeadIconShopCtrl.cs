/*
 * Runs the head icon shop screen as a singleton controller that sits between the view, the shop
 * manager's tab, pop and product tables, and the player's prop inventory. ShowView subscribes to
 * user-info, prop, head-change and purchase notifications, fills the tab names, then selects
 * targetTab; OutView clears onlyHav and unsubscribes. Selecting that tab rebuilds the filter
 * options and then the product list, which is filtered by curPopType, sorted with unlocked entries
 * first and then by id, and redrawn; the view pulls each row through setMsgToItem. Tapping a row
 * sends a buy request if its prop has expired and a change-head request if it has not, and a
 * successful purchase goes straight on to the change-head request. Product rows are
 * Dictionary<string, object> whose numeric fields are boxed longs.
 */
using System.Collections.Generic;
using QFramework;
using UnityEngine;
using System;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class HeadIconShopCtrl : QSingleton<HeadIconShopCtrl>
    {
        /// <summary>
        /// Every product row of curTab as returned by mgr; CheckProductList replaces it on each
        /// rebuild.
        /// </summary>
        public List<object> AllProductList;
        /// <summary>
        /// Rows the view shows. setMsgToItem and onTapProductItem index it by item position, so it
        /// must match the last rebuild. It is either the same list object as AllProductList or a
        /// FindAll copy.
        /// </summary>
        public List<object> productList;
        /// <summary>
        /// Groups of shopItemInfo keyed by the prop id each entry upgrades to. Cleared and refilled
        /// on every CheckProductList.
        /// </summary>
        public shopItemType productRoot = new shopItemType();
        /// <summary>
        /// 默认进入类型
        /// </summary>
        private ShopMgr.ProductEnum targetTab = ShopMgr.ProductEnum.head;
        //当前选中类型
        public int curPopType { get; private set; }
        //当前选中tab
        public ShopMgr.ProductEnum curTab
        {
            // Returns targetTab, so the current tab changes only through SetTargetTab.
            get { return targetTab; }
        }
        //已拥有的所有道具
        public Dictionary<long, PropInv> AllHavPropList
        {
            // The indexer lookups on this dictionary in this class throw KeyNotFoundException when
            // a shop row's prop_id has no entry.
            get { return PropManager.Instance.PropsDic; }
        }
        //当前选中的object
        public IMsg curItem { get; private set; }
        //选中的商品ID
        public int curProductId { get; private set; }

        /// <summary>
        /// Private, so the class cannot be built with new from outside; the instance comes from the
        /// QSingleton base.
        /// </summary>
        private HeadIconShopCtrl()
        {
        }

        #region fuck
        /// <summary>
        /// Static accessors that read each singleton's Instance again on every use.
        /// </summary>
        private static ShopHeadIconView view
        {
            get
            {
                return ShopHeadIconView.Instance;
            }
        }

        private static ShopMgr mgr
        {
            get
            {
                return ShopMgr.Instance;
            }
        }
        private PropManager propMgr
        {
            get
            {
                return PropManager.Instance;
            }
        }
        #endregion
        #region public fun
        /// <summary>
        /// InitTabContent runs before onCheckTab because the tab index passed to view.SwitchTab
        /// assumes the view's tabs are in mgr.Tabs order.
        /// </summary>
        public void ShowView()
        {
            RegisterNotify();
            view.Show();
            InitTabContent();
            onCheckTab(targetTab);
           
        }

        /// <summary>
        /// Resetting onlyHav means the next ShowView starts unfiltered unless SetTargetTab sets it
        /// again. The removals mirror RegisterNotify, so no handler fires after the view is gone.
        /// </summary>
        public void OutView()
        {
            onlyHav = false;
            RemoveNotify();
            view.Out();
        }

        /// <summary>
        /// Each subscription here has a matching removal in RemoveNotify. Adding one without the
        /// other leaves a handler attached after OutView.
        /// </summary>
        private void RegisterNotify()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", RefreshUserInfoBDC);
            PropManager.Instance.RegisterUpdateNotify(PropRefreshBDC);
            ChangeHeadMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }
        private void RemoveNotify()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", RefreshUserInfoBDC);
            PropManager.Instance.RemoveUpdateNotify(PropRefreshBDC);
            ChangeHeadMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        #endregion
        #region 按钮事件

        /// <summary>
        /// Stores the owned-only flag and reruns selection for curTab. curTab always passes the tab
        /// check, so the pop list and products are always rebuilt.
        /// </summary>
        public void onCheckHavTab(bool onlyHav)
        {
            this.onlyHav = onlyHav;
            onCheckTab(curTab);
        }
        bool onlyHav = false;
        /// <summary>
        /// index is a position in mgr.Tabs. tab_id is unboxed as long first because a boxed long
        /// cannot be unboxed straight to int. Because curTab is targetTab, any tab other than
        /// targetTab stops in the overload's check after onlyHav has been cleared.
        /// </summary>
        public void onCheckTab(int index)
        {
            ShopMgr.ProductEnum tab = (ShopMgr.ProductEnum)((long)(mgr.Tabs[index] as Dictionary<string, object>)["tab_id"]);
            onlyHav = false;
            onCheckTab(tab);
        }
        private void onCheckTab(ShopMgr.ProductEnum tab)
        {
            if (curTab != tab)
                return;
            // The long tab_id is compared with the int enum value. If the tab is not found, pos is
            // -1 and the view's tab selection stays as it was.
            int pos = mgr.Tabs.FindIndex(c => ((long)(c as Dictionary<string, object>)["tab_id"] == (int)tab));
            // This replaces any pop type set by SetTargetTab, so the list always opens with pop
            // key 0.
            curPopType = 0;

            if (pos >= 0)
                view.SwitchTab(pos);
            // The pop options are rebuilt before the products, and resetPoplist and SwitchHavTab
            // set the view's controls before the refresh.
            InitPopListContent();
            view.resetPoplist(false);
            view.SwitchHavTab(onlyHav);
            RefreshShopContent();
        }

        /// <summary>
        /// The key is the boxed int that InitPopListContent stores, so unboxing it as int works. A
        /// null key is ignored, and picking the key already active skips the rebuild.
        /// </summary>
        public void onPopListValueChanged(KeyValuePair<object, string> val)
        {
            if (val.Key == null)
                return;
            int pk = val.Key != null ? (int)val.Key : 0;
            if (pk != curPopType)
            {
                curPopType = val.Key != null ? (int)val.Key : 0;
                RefreshShopContent();
            }
        }

        /// <summary>
        /// The list is rebuilt at once. The redraw is scheduled by method name through Unity's
        /// Invoke 0.01 seconds later, so renaming RefreshWrapChildData on the view breaks this call
        /// without a compile error.
        /// </summary>
        void RefreshShopContent()
        {
            CheckProductList();
            view.Invoke("RefreshWrapChildData", 0.01f);
        }

        #endregion
        /// <summary>
        /// Sets the state the next ShowView uses, so call it before ShowView. ShowView's tab
        /// selection then resets the popType to 0.
        /// </summary>
        public void SetTargetTab(ShopMgr.ProductEnum tab, bool onlyhav = false, ShopMgr.PopEnum popType = ShopMgr.PopEnum.all)
        {
            this.targetTab = tab;
            this.onlyHav = onlyhav;
            this.curPopType = (int)popType;
        }
        public void onTapProductBg(IMsg im)
        {

        }
        /// <summary>
        /// 点击item
        /// </summary>
        /// <param name="im"></param>
        public void onTapProductItem(IMsg im)
        {
            // im.index must be a valid position in productList as of the last CheckProductList.
            this.curItem = im;
            Dictionary<string, object> product = productList[im.index] as Dictionary<string, object>;
            curProductId = (int)(long)product["id"];
            PropInv prop = AllHavPropList[(int)(long)product["prop_id"]];
            // propType is read, but both branches below do the same thing: an expired prop buys
            // the product and any other prop goes to UseOrUnUseProductReq.
            int propType = (int)(long)PropHelper.Instance.GetPropInfoWithPropId(prop.PropId)["prop_type"];
            //如果是头像装备过期 属于购买
            if (propType == 6)
            {
                bool expire = PropManager.Instance.CheckExpire(prop.PropId);
                if (expire)
                    BuyProductReq(curProductId);
                else
                    UseOrUnUseProductReq(prop.PropId);
            }
            else
            {
                //如果道具过期则属于购买否则属于使用与卸载
                bool expire = PropManager.Instance.CheckExpire(prop.PropId);
                if (expire)
                    BuyProductReq(curProductId);
                else
                    UseOrUnUseProductReq(prop.PropId);
            }
        }

        public void BuyProductReq(int productId)
        {
            // Wraps the single product id in a one-element array for the manager's batch request.
            mgr.BuyProductReq(new int[] { productId });
        }

        /// <summary>
        /// Only prop type 6 sends a change-head request. Any other type does nothing and shows no
        /// message.
        /// </summary>
        public void UseOrUnUseProductReq(int propId)
        {
            Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(propId);
            int propType = (int)(long)propInfo["prop_type"];
            //更换头像
            if (propType == 6)
            {
                ChangeHeadMgr.Instance.ChangeHeadReq(propId);
            }
        }
        #region event response handle

        private void BuyProductResp(object notifyPro)
        {
            // The response is ignored unless this shop is the view currently on top.
            if (ViewManager.GetCurView().view != view)
                return;
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            BuyMallPropResp buyResp = notify.buyMallPropResp;
            if (notify.result == 200)
            {
                view.ShowFlyLbl("购买成功");
                // Expects at least one prop in the response. The first one is equipped at once, so
                // a successful purchase chains into a change-head request.
                int propId = buyResp.props[0].id;
                UseOrUnUseProductReq(propId);
                return;
            }
            else if (notify.result == 11014)
            {
                view.AdsPopupTips(1001);
            }
            else if (notify.result == 11015)
            {
                view.AdsPopupTips(1002);
            }
            else if (notify.result == 11016)
            {
                // The popup's action button opens ChestView as a levitate view.
                view.PopupTips("碎片不足", "获取途径\n宝箱开碎片，战斗可掉落", "去开宝箱", null, () =>
                {
                    ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate);
                });
            }
        }

        /// <summary>
        /// Unlike BuyProductResp, this does not check which view is on top. It reacts only to
        /// result 200 that carries a changeHeadResp.
        /// </summary>
        private void UseOrUnUseProductResp(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            if (notify.result == 200 && notify.changeHeadResp != null)
            {
                // When the new headId equals 6901, the unequip text is shown; otherwise the equip
                // text.
                if (NetworkGameData.Users.headId == 6901)
                {
                    view.ShowFlyLbl("卸下成功");
                }
                else
                {
                    view.ShowFlyLbl("装扮成功");
                }
                // Redraws the rows directly without CheckProductList, so productList and its order
                // stay as they were.
                view.RefreshWrapChildData();
                return;
            }
        }

        /// <summary>
        /// A user-info refresh rebuilds and redraws the product list.
        /// </summary>
        private void RefreshUserInfoBDC(UniEventDispatcher.Notification notific)
        {
            Debug.Log("HeadChangeBDC");
            RefreshShopContent();
        }

        private void RefreshFashionBDC(object notify)
        {
            Debug.Log("FashionRefreshBDC");
            RefreshShopContent();
        }

        /// <summary>
        /// The changed props are not used; any prop update triggers a full rebuild.
        /// </summary>
        private void PropRefreshBDC(List<PropInv> props)
        {
            Debug.Log("PropRefreshBDC");
            RefreshShopContent();
        }
        #endregion
        #region view content
        bool tabInited = false;
        /// <summary>
        /// Tab names are passed in mgr.Tabs order, so a view tab index equals a mgr.Tabs index,
        /// which both onCheckTab overloads rely on.
        /// </summary>
        private void InitTabContent()
        {
            if (tabInited)
                return;
            List<object> tabs = mgr.Tabs;
            string[] names = new string[tabs.Count];
            for (int i = 0, max = tabs.Count; i < max; i++)
            {
                names[i] = (string)(tabs[i] as Dictionary<string, object>)["name"];
            }
            view.InitAndCacheTabs(names);
        }

        /// <summary>
        /// Builds the pop filter options for curTab and offers only options that would match at
        /// least one row in element. The onlyHav flag affects only this option check;
        /// CheckProductList filters the whole tab list.
        /// </summary>
        private void InitPopListContent()
        {
            List<KeyValuePair<object, string>> contents = new List<KeyValuePair<object, string>>();
            List<object> element = null;
            List<object> allProducts = mgr.GetShopContentWithTabId((int)curTab);
            //根据当前选中的pic来查找
            if (onlyHav)
            {
                // With onlyHav the check uses rows whose prop has not expired; otherwise it uses
                // rows whose prop has expired.
                element = allProducts.FindAll(c =>
                {
                    Dictionary<string, object> dic = c as Dictionary<string, object>;
                    return !propMgr.CheckExpire((int)(long)dic["prop_id"]);
                });
            }
            else
            {
                element = allProducts.FindAll(c =>
                {
                    Dictionary<string, object> dic = c as Dictionary<string, object>;
                    return propMgr.CheckExpire((int)(long)dic["prop_id"]);
                });
            }

            // Options keep mgr.Pops order, and any pop key without a case below keeps index -1 and
            // is left out.
            for (int i = 0, max = mgr.Pops.Count; i < max; i++)
            {
                int pk = (int)((long)(mgr.Pops[i] as Dictionary<string, object>)["pop_key"]);
                string pv = (string)(mgr.Pops[i] as Dictionary<string, object>)["pop_value"];
                int index = -1;
                // The head tab offers price filters; every other tab offers sheeptype filters.
                if (curTab == ShopMgr.ProductEnum.head)
                {
                    switch ((ShopMgr.PopEnum)pk)
                    {
                        case ShopMgr.PopEnum.all:
                            //如果是全部类型则默认可以选
                            index = 0;
                            break;
                        case ShopMgr.PopEnum.hav:
                            //默认不可选
                            index = -1;
                            break;
                        case ShopMgr.PopEnum.gold:
                            //满足可选条件才可以选择
                            index = element.FindIndex(c =>
                            {
                                int priceType = (int)((long)(c as Dictionary<string, object>)["price_type"]);
                                return priceType == 1001;
                            });
                            break;
                        case ShopMgr.PopEnum.grass:
                            //满足可选条件才可以选择
                            index = element.FindIndex(c =>
                            {
                                int priceType = (int)((long)(c as Dictionary<string, object>)["price_type"]);
                                return priceType == 1002;
                            });
                            break;
                        // price_type is looked up as a prop id here, and the option is offered
                        // when that prop's prop_type is 7.
                        case ShopMgr.PopEnum.pices:
                            //满足可选条件才可以选择
                            index = element.FindIndex(c =>
                            {
                                int priceType = (int)((long)(c as Dictionary<string, object>)["price_type"]);
                                Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(priceType);
                                return (int)(long)propInfo["prop_type"] == 7;
                            });
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch ((ShopMgr.PopEnum)pk)
                    {
                        case ShopMgr.PopEnum.all:
                            //如果是全部类型则默认可以选
                            index = 0;
                            break;
                        case ShopMgr.PopEnum.hav:
                            //默认不可选
                            index = -1;
                            break;
                        // Offered when some row's owned prop has a sheeptype attribute equal to
                        // the option's number; props without that attribute never match.
                        case ShopMgr.PopEnum.sheep_1:
                            index = element.FindIndex(c =>
                            {
                                int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                                PropInv prop = AllHavPropList[id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_2:
                            index = element.FindIndex(c =>
                            {
                                int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                                PropInv prop = AllHavPropList[id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 2;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_3:
                            index = element.FindIndex(c =>
                            {
                                int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                                PropInv prop = AllHavPropList[id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 3;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_4:
                            index = element.FindIndex(c =>
                            {
                                int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                                PropInv prop = AllHavPropList[id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 4;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_5:
                            index = element.FindIndex(c =>
                            {
                                int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                                PropInv prop = AllHavPropList[id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                            });
                            break;
                        default:
                            break;
                    }

                }

                // Example: on the head tab, if element holds only rows priced 1001, the list gets
                // all and gold and leaves out hav, grass and pices.
                if (index >= 0)
                {
                    contents.Add(new KeyValuePair<object, string>((object)pk, pv));
                }
            }
            view.InitPopList(contents.ToArray());
        }

        /// <summary>
        /// Out-of-range or null lists hide the item instead of throwing, so the view can ask for
        /// more slots than there are products.
        /// </summary>
        public void setMsgToItem(int index, IMsg im)
        {
            if (index < 0 || productList == null || index >= productList.Count)
            {
                im.gameObject.SetActive(false);
                return;
            }
            im.gameObject.SetActive(true);

            object product = productList[index];
            int id = (int)(long)(product as Dictionary<string, object>)["prop_id"];
            PropInv value = AllHavPropList[id];
            // The tap handler is set only when the slot has none, so a handler already assigned is
            // kept.
            if (im.Notify == null)
            {
                im.Notify = onTapProductItem;
            }
            im.setMsgToView(index, product, value);
        }
        #endregion
        #region 加载产品
        /// <summary>
        /// Rebuilds productRoot and productList from mgr's rows for curTab. Every rebuild path must
        /// run this before the view redraws.
        /// </summary>
        private void CheckProductList()
        {
            Debuger.LogError("head CheckProductList");
            List<object> allProducts = mgr.GetShopContentWithTabId((int)curTab);
            AllProductList = allProducts;
            productRoot.clean();
            for (int i = 0; i < AllProductList.Count; i++)
            {
                var dic = AllProductList[i] as Dictionary<string, object>;
                shopItemInfo info = new shopItemInfo(dic);
                int propId = info.propId;
                // Example: a row for prop 101 whose upgrade_to is 102 and a row for prop 102 whose
                // attr is null both land in the group under key 102.
                if (info.attr != null && info.attr.upgrade_to != -1)
                {
                    propId = info.attr.upgrade_to;
                }
                shopItemUnion i_union = null;
                //商品堆，所有的，普通的，进阶的，归到一堆里
                if (!productRoot.fashion.TryGetValue(propId, out i_union))
                {
                    i_union = new shopItemUnion();
                    productRoot.fashion.Add(propId, i_union);
                }
                //（商品）进阶信息归到商品堆里
                i_union.union.Add(info);
            }
            //归到当前使用的类型里
            switch ((ShopMgr.PopEnum)curPopType)
            {
                // productList becomes the same list object, so the Sort below also reorders
                // AllProductList.
                case ShopMgr.PopEnum.all:
                    productList = AllProductList;
                    break;
                // productList is left as the previous call built it, and the Sort below then runs
                // on that list.
                case ShopMgr.PopEnum.hav:
                    break;
                case ShopMgr.PopEnum.gold:
                    productList = AllProductList.FindAll(c =>
                    {
                        int priceType = (int)((long)(c as Dictionary<string, object>)["price_type"]);
                        return priceType == 1001;
                    });
                    break;
                case ShopMgr.PopEnum.grass:
                    productList = AllProductList.FindAll(c =>
                    {
                        int priceType = (int)((long)(c as Dictionary<string, object>)["price_type"]);
                        return priceType == 1002;
                    });
                    break;
                // Same rule as the pices option check: price_type is looked up as a prop id and
                // must have prop_type 7.
                case ShopMgr.PopEnum.pices:
                    productList = AllProductList.FindAll(c =>
                    {
                        int priceType = (int)((long)(c as Dictionary<string, object>)["price_type"]);
                        Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(priceType);
                        return (int)(long)propInfo["prop_type"] == 7;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_1:
                    productList = AllProductList.FindAll(c =>
                    {
                        int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                        PropInv prop = AllHavPropList[id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_2:
                    productList = AllProductList.FindAll(c =>
                    {
                        int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                        PropInv prop = AllHavPropList[id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 2;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_3:
                    productList = AllProductList.FindAll(c =>
                    {
                        int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                        PropInv prop = AllHavPropList[id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 3;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_4:
                    productList = AllProductList.FindAll(c =>
                    {
                        int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                        PropInv prop = AllHavPropList[id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 4;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_5:
                    productList = AllProductList.FindAll(c =>
                    {
                        int id = (int)((long)(c as Dictionary<string, object>)["prop_id"]);
                        PropInv prop = AllHavPropList[id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                    });
                    break;
                default:
                    productList = AllProductList;
                    break;
            }

            // Unlocked props come before locked ones, then ascending product id. Example: A (id 5,
            // locked), B (id 3, unlocked) and C (id 4, unlocked) sort as B, C, A.
            productList.Sort((left, right) =>
            {
                Dictionary<string, object> l_product = left as Dictionary<string, object>;
                Dictionary<string, object> r_product = right as Dictionary<string, object>;
                int l_propId = (int)(long)l_product["prop_id"], r_propId = (int)(long)r_product["prop_id"];
                PropInv l_prop = AllHavPropList[l_propId], r_prop = AllHavPropList[r_propId];
                int curHead = NetworkGameData.Users.headId;
                if (!l_prop.isLock && r_prop.isLock)
                {
                    return -1;
                }
                else if (l_prop.isLock && !r_prop.isLock)
                {
                    return 1;
                }
                // Ids are compared as the boxed longs stored in the row. Equal ids return 1, so
                // this comparison never returns 0.
                return (long)l_product["id"] < (long)r_product["id"] ? -1 : 1;
            });
        }
        #endregion
    }
}
