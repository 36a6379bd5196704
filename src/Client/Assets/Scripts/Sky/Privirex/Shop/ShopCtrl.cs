/*
 * Drives the shop screen, sitting between ShopMgr's product tables, the player's props in
 * PropManager and the ShopView widgets. ShowView subscribes to user-info, prop, fashion,
 * head-change and purchase notifications, builds the tab bar and opens the target tab. OutView
 * removes those subscriptions again. Opening a tab or changing a filter runs InitPopListContent
 * and CheckProductList, which rebuild productList from the tab's rows. The wrap list then pulls
 * rows through setMsgToItem. Taps either send a purchase request or put the prop on, and the
 * server replies come back through the registered callbacks, which show tips or refresh the list.
 */
using QFramework;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using com.melretra.yangyang.protobuf;
using UniEventDispatcher;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Sky.Privirex
{
    /// <summary>
    /// 商店页面的user逻辑
    /// </summary>
    public class ShopCtrl : ICtrl
    {
        /// <summary>
        /// The private constructor makes this the only instance, so all screen state below is
        /// shared by every caller.
        /// </summary>
        public static readonly ShopCtrl Instance = new ShopCtrl();
        private ShopCtrl()
        {
            // A new controller opens on the head tab until SetTargetTab picks another.
            targetTab = ShopMgr.ProductEnum.head;
        }
        /// <summary>
        /// Tab that the next ShowView opens; SetTargetTab sets it and OutView puts it back to head.
        /// </summary>
        private ShopMgr.ProductEnum targetTab;

        /// <summary>
        /// The view and manager are reached through their own singletons on every access, not
        /// cached.
        /// </summary>
        static ShopView view { get { return ShopView.Instance; } }
        static ShopMgr mgr { get { return ShopMgr.Instance; } }
        PropManager propMgr { get { return PropManager.Instance; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int popTypeValue;
        /// <summary>
        /// Current filter key, read everywhere as a ShopMgr.PopEnum value; 0 is set whenever a tab
        /// is switched.
        /// </summary>
        public int curPopType
        {
            get { return popTypeValue; }
            private set { popTypeValue = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ShopMgr.ProductEnum tabValue;
        /// <summary>
        /// Tab whose rows are currently listed; only onCheckTab changes it.
        /// </summary>
        public ShopMgr.ProductEnum curTab {
            get { return tabValue; }
            private  set { tabValue = value; }
        }
        /// <summary>
        /// When true the list shows props the player owns, otherwise only props still for sale
        /// (CheckExpire true).
        /// </summary>
        bool onlyHav = false;

        /// <summary>
        /// Owned props keyed by prop id; the indexers below throw KeyNotFoundException if a
        /// product's prop_id is not in this dictionary.
        /// </summary>
        public Dictionary<long, PropInv> AllHavPropList { get { return PropManager.Instance.PropsDic; } }
        public List<object> AllProductList;   // 商店列表中的所有商品
        public List<object> productList;    // 商店列表中可供显示的商品
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        IMsg itemValue = null;
        /// <summary>
        /// Last tapped list item; BuyProductResp reads its index to find the product a failed
        /// purchase was for.
        /// </summary>
        public IMsg curItem{ get { return itemValue; }
            private set { itemValue = value; } }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int productIdValue = -1;
        /// <summary>
        /// Product id of the last tap, -1 until the first tap.
        /// </summary>
        public int curProductId
        {
            get { return productIdValue; }
            private set { productIdValue = value; }
        }

        /// <summary>
        /// Listeners are registered before the view is shown, so refresh notifications that arrive
        /// while the shop is open rebuild the list.
        /// </summary>
        public void ShowView()
        {
            RegisterNotify();
            view.Show();
            InitTabContent();
            // Opening the tab also sets curPopType to 0, so the filter passed to SetTargetTab does
            // not reach the first list build.
            onCheckTab(targetTab);
        }

        /// <summary>
        /// Undoes ShowView: it clears the owned-only mode, unsubscribes the same six handlers and
        /// resets the target tab before hiding the view.
        /// </summary>
        public void OutView()
        {
            onlyHav = false;
            RemoveNotify();
            targetTab = ShopMgr.ProductEnum.head;
            view.Out();
        }

        /// <summary>
        /// UseOrUnUseProductResp is registered on two sources, head change and cloth change, so one
        /// handler reports both kinds of equip result.
        /// </summary>
        private void RegisterNotify()
        {
            NotificationCenter.GetInstance().AddEventListener("EVENT_USERINFO_REFRESH", RefreshUserInfoBDC);
            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshFashionBDC);
            PropManager.Instance.RegisterUpdateNotify(PropRefreshBDC);
            ChangeHeadMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            FashionMgr.Instance.RegisterForNotify(IMgr.MgrNotify.FashionMgr_changeCloth, UseOrUnUseProductResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        /// <summary>
        /// Each removal mirrors a registration in RegisterNotify with the same delegate, so the two
        /// methods must be edited together.
        /// </summary>
        private void RemoveNotify()
        {
            NotificationCenter.GetInstance().RemoveEventListener("EVENT_USERINFO_REFRESH", RefreshUserInfoBDC);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_clothRefreshBDC, RefreshFashionBDC);
            PropManager.Instance.RemoveUpdateNotify(PropRefreshBDC);
            ChangeHeadMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChangeHeadMgr_ChangeHead, UseOrUnUseProductResp);
            FashionMgr.Instance.RemoveNotify(IMgr.MgrNotify.FashionMgr_changeCloth, UseOrUnUseProductResp);
            mgr.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyProductResp);
        }

        /// <summary>
        /// Called by the owned/unowned toggle; it re-runs the full tab switch so the filter buttons
        /// and list match the new mode.
        /// </summary>
        public void onCheckHavTab(bool onlyHav)
        {
            this.onlyHav = onlyHav;
            onCheckTab(curTab);
        }

        /// <summary>
        /// Called by the tab bar with a position in mgr.Tabs; it turns that position into the tab's
        /// id and leaves owned-only mode.
        /// </summary>
        public void onCheckTab(int index)
        {
            // Config values are boxed longs, so each is unboxed as long before narrowing to int;
            // unboxing straight to int would throw InvalidCastException.
            ShopMgr.ProductEnum tapitem = (ShopMgr.ProductEnum)(int)(long)((Dictionary<string,object>)mgr.Tabs[index])["tab_id"];
            onlyHav = false;
            onCheckTab(tapitem);
        }

        bool tabInited = false;
        /// <summary>
        /// Central tab switch: set the tab and the filter, rebuild the filter buttons, reset the
        /// scroll and dropdown, then rebuild the list.
        /// </summary>
        private void onCheckTab(ShopMgr.ProductEnum tab)
        {
            // Reverse lookup from tab id to bar position; -1 when no tab row has that id, in which
            // case the bar is left as it was.
            int idx = mgr.Tabs.FindIndex(c => (int)(long)((Dictionary<string, object>)c)["tab_id"] == (int)tab);

            curTab = tab;
            curPopType = 0;
            if (idx >= 0)
            {
                view.SwitchTab(idx);
            }
            // Filter buttons are built before the list, because they depend on the same tab and
            // owned-only mode just set.
            InitPopListContent();
            view.ResetScrollView();
            view.resetPoplist(false);
            view.SwitchHavTab(onlyHav);
            RefreshShopContent();

            // Only the head and skin tabs record an entry event; other tabs record nothing.
            switch (curTab)
            {
                case ShopMgr.ProductEnum.head:
                    UmengHelper.HeadShopEnter();
                    break;
                case ShopMgr.ProductEnum.skin:
                    UmengHelper.FashionShopEnter();
                    break;
            }
        }

        /// <summary>
        /// Only a non-null key different from the current filter triggers a rebuild, so choosing
        /// the same entry again does nothing.
        /// </summary>
        public void onPopListValueChanged(KeyValuePair<object, string> val)
        {
            if(val.Key != null)
                if ((int)val.Key != curPopType)
            {
                curPopType = (int)val.Key;
                view.ResetScrollView();
                RefreshShopContent();
            }
        }

        /// <summary>
        /// Rebuilds productList, sizes the wrap list to its count, then asks the view to refill its
        /// rows.
        /// </summary>
        private void RefreshShopContent()
        {
            CheckProductList();
            view.setWrapLimit(0, productList.Count);
            // The refill is run by name after 0.01 seconds through Unity's Invoke, not in the same
            // frame as the resize.
            view.Invoke("RefreshWrapChildData", 0.01f);
        }

        /// <summary>
        /// Sets up the next ShowView; it has no effect on an open screen until a tab switch reads
        /// targetTab and onlyHav.
        /// </summary>
        public void SetTargetTab(ShopMgr.ProductEnum tab,bool onlyhav = false, ShopMgr.PopEnum popType = ShopMgr.PopEnum.all)
        {
            targetTab = tab;
            onlyHav = onlyhav;
            curPopType = (int)popType;
        }

        /// <summary>
        /// 点背景的反应
        /// </summary>
        /// <param name="im"></param>
        public void onTapProductBg(IMsg im)
        {
            curItem = im;
            // im.index is a position in productList, so this is only valid while the list the item
            // was bound from is current.
            Dictionary<string, object> product = productList[im.index] as Dictionary<string, object>;
            curProductId = (int)(long)product["id"];
            int prop_id = (int)(long)product["prop_id"];
            // The price row's prop type decides the action: heads act on tap, while any other kind
            // opens the detail panel.
            int prop_type = (int)(long)PropHelper.Instance.GetPropInfoWithPropId(prop_id)["prop_type"];
            if (prop_type == (int)Sky.TableBase.Prop.PropKind.RoleHeadKind)
            {
                // CheckExpire true means the player does not hold the prop, so the tap becomes a
                // purchase; otherwise it equips the prop.
                if (propMgr.CheckExpire(prop_id))
                {
                    // 没有此商品
                    BuyProductReq(curProductId);
                }else
                {
                    // 没有在使用该商品， 则使用
                    UseOrUnUseProductReq(prop_id);
                }
            }else
            {
                view.ShowDetailPanel();
            }
        }

        /// <summary>
        /// 点Itemsheep的反应
        /// </summary>
        /// <param name="im"></param>
        public void onTapProductItem(IMsg im)
        {
            // Same lookup as onTapProductBg, but the prop comes from the owned dictionary, so the
            // product's prop_id must be present there.
            curItem = im;
            Dictionary<string, object> product = productList[im.index] as Dictionary<string, object>;
            curProductId = (int)(long)product["id"];
            PropInv prop = AllHavPropList[(int)(long)product["prop_id"]];
            int prop_type = (int)(long)PropHelper.Instance.GetPropInfoWithPropId(prop.PropId)["prop_type"];
            if(prop_type == (int)Sky.TableBase.Prop.PropKind.RoleHeadKind)
            {
                if(propMgr.CheckExpire(prop.PropId))
                {
                    // 没有此商品
                    BuyProductReq(curProductId);
                }else
                {
                    // 没有在使用该商品， 则使用
                    UseOrUnUseProductReq(prop.PropId);
                }
            }else
            {
                // For non-head props the item tap buys or equips just as for heads, instead of
                // opening the detail panel.
                if(propMgr.CheckExpire(prop.PropId))
                {
                    // 没有此商品
                    BuyProductReq(curProductId);
                }else
                {
                    // 没有在使用该商品， 则使用
                    UseOrUnUseProductReq(prop.PropId);
                }
            }
        }

        /// <summary>
        /// 请求购买商品
        /// </summary>
        /// <param name="productId"></param>
        public void BuyProductReq(int productId)
        {
            // The manager takes an array of product ids; a single tap always sends one.
            mgr.BuyProductReq(new int[] { productId });
        }

        /// <summary>
        /// 请求使用或者脱下装饰
        /// </summary>
        /// <param name="propId"></param>
        public void UseOrUnUseProductReq(int propId)
        {
            // Routes by prop type: heads go to ChangeHeadMgr and fashion props to FashionMgr; any
            // other type sends nothing.
            Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId(propId);
            int prop_type = (int)(long)propInfo["prop_type"];
            if (prop_type == (int)Sky.TableBase.Prop.PropKind.RoleHeadKind)
            {
                // 更换头饰
                ChangeHeadMgr.Instance.ChangeHeadReq(propId);
            }else if(prop_type == (int)Sky.TableBase.Prop.PropKind.RoleFashionKind)
            {
                // 更换皮肤
                FashionMgr.Instance.UseOrUnUseClothes(propId);
            }
        }

        /// <summary>
        /// 购买商品的服务器回复通知
        /// </summary>
        /// <param name="notifyPro"></param>
        private void BuyProductResp(object notifyPro)
        {
            // Replies are ignored unless the shop is the current view; the casts make this a Unity
            // object comparison.
            if ((UnityEngine.Object)ViewManager.GetCurView().view != (UnityEngine.Object)view)
            {
                return;
            }
            NotifyProtocol np = notifyPro as NotifyProtocol;
            BuyMallPropResp resp = np.buyMallPropResp;
            if (np.result == (int)LogicReturnCode.E_Success)
            {
                // On success the first prop in the reply is equipped at once, so a purchase is
                // followed by an equip request.
                int  prop_id = resp.props[0].id;
                UseOrUnUseProductReq(prop_id);
            }else
            {
                // The failure path looks up the product through curItem.index, so it relies on
                // productList still holding the tapped row.
                int price_type = (int)(long)((Dictionary<string,object>)productList[curItem.index])["price_type"];
                // price_type is used as a prop id here, and its table row decides the pieces case
                // below.
                Dictionary<string, object> priceProp = PropHelper.Instance.GetPropInfoWithPropId(price_type);
                // Gold and grass are matched by the price_type value itself; for example
                // price_type equal to GoldCoinKind shows the gold tips. Failures matching none of
                // the three branches show nothing.
                if (price_type == (int)Sky.TableBase.Prop.PropKind.GoldCoinKind)
                {
                    //金币不足
                    view.AdsPopupTips((int)Sky.TableBase.Prop.PropKind.GoldCoinKind);
                }else if (price_type == (int)Sky.TableBase.Prop.PropKind.GrassKind)
                {
                    //草地不足
                    view.AdsPopupTips((int)Sky.TableBase.Prop.PropKind.GrassKind);
                }else if ((int)(long)priceProp["prop_type"] == (int)Sky.TableBase.Prop.PropKind.RolePiecesKind)
                {
                    //碎片不足
                    view.PopupTips("碎片不足", "获取途径\n宝箱开碎片，战斗可掉落", "去开宝箱",null, () => ViewManager.JumpTo(ChestView.PrefabName, ViewType.levitate));
                }
            }
        }

        /// <summary>
        /// 使用或者脱下商品时服务器回复通知
        /// </summary>
        /// <param name="notifyPro"></param>
        private void UseOrUnUseProductResp(object notifyPro)
        {
            // Handles both head and cloth results: a cloth reply carries changeClothesResp with
            // put-on or take-off state, while a head reply has none.
            NotifyProtocol np = notifyPro as NotifyProtocol;
            if (np.result == (int)LogicReturnCode.E_Success && np.changeClothesResp != null)
            {
                if (np.changeClothesResp.clothesState == (int)ClothesState.PUTON)
                {
                    Debug.Log("装扮成功");
                    view.ShowFlyLbl("装扮成功");
                }else if (np.changeClothesResp.clothesState == (int)ClothesState.TAKEOFF)
                {
                    Debug.Log("卸下成功");
                    view.ShowFlyLbl("卸下成功");
                }
            }else if(np.result == (int)LogicReturnCode.E_Success)
            {
                // A success without cloth data is a head change, which is always reported as
                // dressed.
                Debug.Log("装扮成功");
                view.ShowFlyLbl("装扮成功");
            }else
            {
                // On failure the server message is shown in a popup with an empty title.
                Debug.Log("更换皮肤失败 " + np.result + " " + np.msg);
                view.PopupTips(string.Empty, np.msg);
            }
        }

        /// <summary>
        /// All three refresh callbacks rebuild the list the same way, so ownership, lock and
        /// equipped-head ordering stay current.
        /// </summary>
        private void RefreshUserInfoBDC(Notification notific)
        {
            Debug.Log("HeadChangeBDC");
            RefreshShopContent();
        }

        private void RefreshFashionBDC(object notify)
        {
            Debug.Log("FashionRefreshBDC");
            RefreshShopContent();
        }

        private void PropRefreshBDC(List<PropInv> props)
        {
            Debug.Log("PropRefreshBDC");
            RefreshShopContent();
        }

        /// <summary>
        /// 初始化Tab分类
        /// </summary>
        private void InitTabContent()
        {
            // Guarded by tabInited; the tab names are read in mgr.Tabs order, so positions match
            // the indexes used by onCheckTab(int).
            if (tabInited)
                return;
            List<object> mgrTabs = mgr.Tabs;
            string[] tabs = new string[mgrTabs.Count];
            for (int i = 0, icout = mgrTabs.Count; i < icout; i++)
            {
                tabs[i] = (string)((Dictionary<string, object>)mgrTabs[i])["name"];
            }
            view.InitAndCacheTabs(tabs);
        }

        /// <summary>
        /// 根据不同的分类初始化筛选按钮
        /// </summary>
        private void InitPopListContent()
        {
            // Builds the filter dropdown for the current tab, keeping only entries that would
            // match at least one listed product.
            List<KeyValuePair<object, string>> poplist = new List<KeyValuePair<object, string>>();
            List<object> ContentList = null;
            // The candidate set is filtered exactly as in CheckProductList, owned or unowned, so a
            // shown entry never leads to an empty list from filtering alone.
            List<object> retriveList = mgr.GetShopContentWithTabId((int)curTab);
            if (onlyHav)
            {
                ContentList = retriveList.FindAll(c =>
                {
                    Dictionary<string, object> product = c as Dictionary<string, object>;
                    return !propMgr.CheckExpire((int)(long)product["prop_id"]);
                });
            }
            else
            {
                ContentList = retriveList.FindAll(c =>
                {
                    Dictionary<string, object> product = c as Dictionary<string, object>;
                    return propMgr.CheckExpire((int)(long)product["prop_id"]);
                });
            }
            // Each entry of mgr.Pops carries a key and a display text; the key decides which test
            // is applied.
            for (int j = 0, jcout = mgr.Pops.Count; j < jcout; j++)
            {
                int popkey = (int)(long)((Dictionary<string, object>)mgr.Pops[j])["pop_key"];
                string popvalue = (string)((Dictionary<string, object>)mgr.Pops[j])["pop_value"];

                // Keys not handled by the current tab's switch keep -1 and are hidden, so sheep
                // filters never show on the head tab and currency filters never show on others.
                int findIndex = -1;
                if (curTab == ShopMgr.ProductEnum.head)
                {
                    switch ((ShopMgr.PopEnum)popkey)
                    {
                        // all is kept even when the tab has no products, because it is set to 0
                        // without a search.
                        case ShopMgr.PopEnum.all:
                            findIndex = 0;
                            break;
                        // hav is always hidden; owned items are reached through the owned/unowned
                        // toggle instead.
                        case ShopMgr.PopEnum.hav:
                            findIndex = -1;
                            break;
                        case ShopMgr.PopEnum.gold:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                return (int)(long)((Dictionary<string, object>)c)["price_type"] == (int)Sky.TableBase.Prop.PropKind.GoldCoinKind;
                            });
                            break;
                        case ShopMgr.PopEnum.grass:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                return (int)(long)((Dictionary<string, object>)c)["price_type"] == (int)Sky.TableBase.Prop.PropKind.GrassKind;
                            });
                            break;
                        // The pieces test finds the price prop's row and checks that its prop type
                        // is RolePiecesKind.
                        case ShopMgr.PopEnum.pices:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                int price_type = (int)(long)((Dictionary<string, object>)c)["price_type"];
                                Dictionary<string, object> prop = PropHelper.Instance.GetPropInfoWithPropId(price_type);
                                return (int)(long)prop["prop_type"] == (int)Sky.TableBase.Prop.PropKind.RolePiecesKind;
                            });
                            break;
                    }
                }else
                {
                    switch ((ShopMgr.PopEnum)popkey)
                    {
                        case ShopMgr.PopEnum.all:
                            findIndex = 0;
                            break;
                        case ShopMgr.PopEnum.hav:
                            findIndex = -1;
                            break;
                        // Sheep filters read the sheeptype attribute of the owned prop; a prop
                        // without that attribute matches none of them.
                        case ShopMgr.PopEnum.sheep_1:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                                PropInv prop = AllHavPropList[prop_id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_2:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                                PropInv prop = AllHavPropList[prop_id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 2;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_3:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                                PropInv prop = AllHavPropList[prop_id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 3;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_4:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                                PropInv prop = AllHavPropList[prop_id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 4;
                            });
                            break;
                        case ShopMgr.PopEnum.sheep_5:
                            findIndex = ContentList.FindIndex(c =>
                            {
                                int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                                PropInv prop = AllHavPropList[prop_id];
                                return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                            });
                            break;
                    }
                }

                    // For example on the head tab with only gold-priced products, all and gold are
                    // listed while grass and pieces are dropped.
                    if (findIndex >=0)
                {
                    poplist.Add(new KeyValuePair<object, string>(popkey, popvalue));
                }
            }
            // The dropdown gets the key as the boxed int that onPopListValueChanged casts back.
            view.InitPopList(poplist.ToArray());
        }

        /// <summary>
        /// 设置Item对应的可操作反应，数据源
        /// </summary>
        /// <param name="index"></param>
        /// <param name="im"></param>
        public void setMsgToItem(int index, IMsg im)
        {
            // Wrap-list slots beyond the current list are hidden instead of bound, which also
            // covers a null list.
            if (index < 0 || productList == null || index >= productList.Count)
            {
                im.gameObject.SetActive(false);
                return;
            }
            im.gameObject.SetActive(true);
            object product = productList[index];
            int prop_id = (int)(long)(product as Dictionary<string, object>)["prop_id"];
            PropInv prop = AllHavPropList[prop_id];
            // The tap handler is attached only once per item, so reused items keep the same
            // delegate.
            if(im.Notify == null)
                im.Notify = onTapProductItem;
            im.setMsgToView(index, product, prop);
        }

        /// <summary>
        /// 检查购物列表中的商品是否已经被购买
        /// </summary>
        private void CheckProductList()
        {
            Debuger.LogError("CheckProductList");
            List<object> retriveList = mgr.GetShopContentWithTabId((int)curTab);
            // Owned mode reuses one list and adds each prop_id once; unowned mode builds a new
            // list of every row whose prop is not held.
            if (onlyHav)
            {
                if (AllProductList == null)
                    AllProductList = new List<object>();
                AllProductList.Clear();
                for (int i = 0; i < retriveList.Count; i++)
                {
                    Dictionary<string, object> product = retriveList[i] as Dictionary<string, object>;
                    bool hav = !propMgr.CheckExpire((int)(long)product["prop_id"]);
                    // The duplicate check is by prop_id, so two products selling the same prop
                    // show as one entry when owned.
                    int findIndex = AllProductList.FindIndex(d => (int)(long)((Dictionary<string, object>)d)["prop_id"] == (int)(long)product["prop_id"]);
                    if (hav && findIndex == -1)
                        AllProductList.Add(product);

                    foreach (var item in AllProductList)
                    {
                        Dictionary<string, object> dd = item as Dictionary<string, object>;
                        Debug.Log("num = " + dd["prop_id"]);
                    }
                }
            }else
            {
                AllProductList = retriveList.FindAll(c =>
                {
                    Dictionary<string, object> product = c as Dictionary<string, object>;
                    return propMgr.CheckExpire((int)(long)product["prop_id"]);
                });
            }

            switch ((ShopMgr.PopEnum)Instance.curPopType)
            {
                case ShopMgr.PopEnum.all:
                    productList = AllProductList;
                    break;
                // hav assigns nothing and keeps the previous productList.
                case ShopMgr.PopEnum.hav:
                    break;
                case ShopMgr.PopEnum.gold:
                    productList = AllProductList.FindAll(c =>
                    {
                        int price_type = (int)(long)((Dictionary<string, object>)c)["price_type"];
                        return price_type == (int)Sky.TableBase.Prop.PropKind.GoldCoinKind;
                    });
                    break;
                case ShopMgr.PopEnum.grass:
                    productList = AllProductList.FindAll(c =>
                    {
                        int price_type = (int)(long)((Dictionary<string, object>)c)["price_type"];
                        return price_type == (int)Sky.TableBase.Prop.PropKind.GrassKind;
                    });
                    break;
                case ShopMgr.PopEnum.pices:
                    productList = AllProductList.FindAll(c =>
                    {
                        int price_type = (int)(long)((Dictionary<string, object>)c)["price_type"];
                        Dictionary<string, object> prop = PropHelper.Instance.GetPropInfoWithPropId(price_type);
                        return (int)(long)prop["prop_type"] == (int)Sky.TableBase.Prop.PropKind.RolePiecesKind;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_1:
                    productList = AllProductList.FindAll(c =>
                    {
                        int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                        PropInv prop = AllHavPropList[prop_id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 1;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_2:
                    productList = AllProductList.FindAll(c =>
                    {
                        int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                        PropInv prop = AllHavPropList[prop_id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 2;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_3:
                    productList = AllProductList.FindAll(c =>
                    {
                        int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                        PropInv prop = AllHavPropList[prop_id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 3;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_4:
                    productList = AllProductList.FindAll(c =>
                    {
                        int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                        PropInv prop = AllHavPropList[prop_id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 4;
                    });
                    break;
                case ShopMgr.PopEnum.sheep_5:
                    productList = AllProductList.FindAll(c =>
                    {
                        int prop_id = (int)(long)((Dictionary<string, object>)c)["prop_id"];
                        PropInv prop = AllHavPropList[prop_id];
                        return prop.AttriDic.ContainsKey(PropInv.AttriEnum.sheeptype) && (int)prop.AttriDic[PropInv.AttriEnum.sheeptype] == 5;
                    });
                    break;
                // Unknown keys, like all, show the whole candidate list, and then productList is
                // the same object as AllProductList.
                default:
                    productList = AllProductList;
                    break;
            }
            //商店列表排序
            productList.Sort((left, right) =>
            {
                // Sort order: the equipped head first, then unlocked before locked, then by
                // ascending product id; for example, with head 5 the prop 5 entry comes first and
                // ids 3 and 7 follow in that order when both are unlocked.
                Dictionary<string, object> leftProp = left as Dictionary<string, object>;
                Dictionary<string, object> rightProp = right as Dictionary<string, object>;
                PropInv leftInv = AllHavPropList[(int)(long)leftProp["prop_id"]];
                PropInv rightInv = AllHavPropList[(int)(long)rightProp["prop_id"]];
                // The equipped head is read on every comparison, so a head change followed by a
                // refresh moves the new head to the top.
                int curUsingHead = NetworkGameData.Users.headId;
                if (leftInv.PropId == curUsingHead && rightInv.PropId != curUsingHead)
                {
                    return -1;
                }
                if (rightInv.PropId == curUsingHead && leftInv.PropId != curUsingHead)
                {
                    return 1;
                }
                if (!leftInv.isLock && rightInv.isLock)
                {
                    return -1;
                }
                if (leftInv.isLock && !rightInv.isLock)
                {
                    return 1;
                }
                // The comparer returns only -1 or 1, never 0.
                return (long)leftProp["id"] < (long)rightProp["id"] ? -1 : 1;
            });
            // With no rows the empty panel is shown, and its label tells an empty owned list apart
            // from a shop where nothing is left to buy.
            if(productList.Count == 0)
            {
                view.shopEmpty.SetActive(true);
                if (onlyHav)
                    view.shopEmpty.transform.Find("Label").GetComponent<UILabel>().text = "暂无商品，请购买";
                else
                    view.shopEmpty.transform.Find("Label").GetComponent<UILabel>().text = "已售罄";
            }else
            {
                view.shopEmpty.SetActive(false);
            }
        }
    }
}
