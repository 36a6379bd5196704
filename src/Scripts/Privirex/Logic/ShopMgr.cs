/*
 * Loads the mall table and shop config when the singleton Instance is built, and indexes the mall
 * records by shop id, prop id and tab. Purchases go to the server as one BuyMallPropReq, or, for
 * price type 1003, as an order whose reply is passed to the platform's doPurchase call. Outcomes
 * are raised as notifications. A renew list also lives here: props the server reports expired are
 * stored with a timestamp, saved as JSON in player prefs, and pruned after three days or once held
 * again. That list exists only after a login or register event.
 */
namespace Sky.Privirex
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public partial class ShopMgr : IMgr
    {
        /// <summary>
        /// Config files read by InitData: the shop config holding Tabs and PopList, and the mall
        /// table whose records sit under RECORDS.
        /// </summary>
        private string shopConfigJson = "ShopConfig.Json";
        private string shopJson = "tbl_prop_mall.Json";

        /// <summary>
        /// Field names inside each mall record. Numeric fields arrive as boxed long and are unboxed
        /// through long before being narrowed to int.
        /// </summary>
        public const string KEY_SHOP_ROOT = "RECORDS";
        public const string KEY_SHOP_ID = "id";
        public const string KEY_SHOP_TAB_ID = "tab_id";
        public const string KEY_SHOP_PROP_ID = "prop_id";
        public const string KEY_SHOP_COUNT = "count";
        public const string KEY_SHOP_PRICE_TYPE = "price_type";
        public const string KEY_SHOP_PRICE = "price";
        public const string KEY_SHOP_IMG_ID = "img_id";
        public const string KEY_SHOP_TAG = "tag";
        public const string KEY_SKY_PAY_POINT = "sky_pay_point";
        public const string KEY_SHOP_PRODUCT_NAME = "product_name";
        public const string KEY_SHOP_PRODUCT_DESC = "product_desc";

        /// <summary>
        /// Field names in the shop config: Tabs and PopList are lists, and each of their entries is
        /// ordered by its index field.
        /// </summary>
        public const string KEY_SHOPCONFIG_INDEX = "index";
        public const string KEY_SHOPCONFIG_TABS = "Tabs";
        public const string KEY_SHOPCONFIG_TAB_ID = "tab_id";
        public const string KEY_SHOPCONFIG_NAME = "name";
        public const string KEY_SHOPCONFIG_POPLIST = "PopList";
        public const string KEY_SHOPCONFIG_POP_KEY = "pop_key";
        public const string KEY_SHOPCONFIG_POP_VALUE = "pop_value";

        private string curAppleID;

        /// <summary>
        /// Shop id product list
        /// </summary>
        public List<object> ShopList = null;

        /// <summary>
        /// Shop Id
        /// </summary>
        public Dictionary<int, Dictionary<string, object>> ShopDic = null;

        /// <summary>
        /// Maps shop id to a store product identifier, filled with fixed entries for shop ids 6 to
        /// 10 in InitData.
        /// </summary>
        public Dictionary<int, string> AppleShopDic = new Dictionary<int, string>();
        /// <summary>
        /// Holds only the records of tab 2, keyed by shop id; it is a subset of ShopDic built in
        /// the same loop.
        /// </summary>
        private Dictionary<int, Dictionary<string, object>> shopSheepFashionDic = new Dictionary<int, Dictionary<string, object>>();
        /// <summary>
        /// config
        /// </summary>
        public Dictionary<string, object> ShopConfigDic = null;

        //PropId：Product
        public Dictionary<int, Dictionary<string, object>> PropId2Product = null;
        /// <summary>
        /// Lazy per-tab cache filled by GetShopContentWithTabId; it stays null until that method is
        /// first called.
        /// </summary>
        public Dictionary<int,List<object>> TabId2Shop = null;
        /// <summary>
        /// Tabs and Pops are the config lists themselves, sorted in place by ascending index.
        /// </summary>
        public List<object> Tabs = null;
        public List<object> Pops = null;

        /// <summary>
        /// Latched flag: CheckRenewsData only ever moves it from false to true.
        /// </summary>
        public bool BSendShowRenew = false;

        /// <summary>
        /// Explicit codes whose declaration order differs from their numeric order, so rely on the
        /// numbers, not on positions.
        /// </summary>
        public enum ProductEnum
        {
            grass = 6,
            gold = 5,
            head = 1,
            skin = 2,
            pendant = 3,
            light = 4,
            phrase = 7,
        }

        public enum PopEnum
        {
            all = 0,        //全部
            hav = 1,        //已拥有
            gold = 2,       //金币
            grass = 3,      //青草
            pices = 4,      //碎片
            sheep_1 = 5,    //羊装
            sheep_2 = 6,    //羊帽
            sheep_3 = 7,    //羊手杖
            sheep_4 = 8,    //羊饰物
            sheep_5 = 9,    //羊尾巴上的蝴蝶结
        }

        /// <summary>
        /// PlayerPrefs key under which the renew list is saved as the JSON produced by
        /// Renews.ToString.
        /// </summary>
        private string RenewsKey = "Renews";

        public partial class Renews
        {
            public bool isNew;
            public Dictionary<string, RenewItem> renews;

            public Renews() { }

            /// <summary>
            /// Serializes to the shape InitRenewData reads back. For example, isNew true and one
            /// entry for prop 300 give isNew plus a renews map from "300" to propId 300 and its
            /// time. renews must be non-null here, which InitRenewData ensures.
            /// </summary>
            public override string ToString()
            {
                Dictionary<string, object> JsonObj = new Dictionary<string, object>();
                JsonObj.Add("isNew", isNew);
                Dictionary<string, object> renews2 = new Dictionary<string, object>();
                foreach(KeyValuePair<string,RenewItem> pair in renews)
                {
                    renews2.Add(pair.Key, new Dictionary<string, object>() {
                        {"propId",pair.Value.propId },
                        {"time",pair.Value.time },
                    });
                }
                JsonObj.Add("renews", renews2);
                string jsonStr = GameUtil.toJson(JsonObj);

                return jsonStr;
            }
        }
        /// <summary>
        /// 续费数据
        /// </summary>
        private Renews renewsData;
        /// <summary>
        /// Null until a login or register event runs InitRenewData, and null again after
        /// cleanRenew. The renew methods dereference it without checks.
        /// </summary>
        public Renews renews
        {
            get
            {
                return renewsData;
            }

            private set
            {
                renewsData = value;
            }
        }

        /// <summary>
        /// One expired prop: its id and the moment the expiry was recorded, taken as
        /// GameUtil.CovertDateTimeInt of the current time.
        /// </summary>
        public class RenewItem
        {
            public int propId;
            public long time;

            public RenewItem() { }

            public RenewItem(int propId,long time)
            {
                this.propId = propId;
                this.time = time;
            }
        }
        /// <summary>
        /// 续费expire允许间隔天数
        /// </summary>
        private int renewsExpireDay = 3;


        /// <summary>
        /// Built on first access of the type, and the private constructor loads the config here. A
        /// config whose structure differs from the casts in InitData therefore throws during type
        /// initialization.
        /// </summary>
        public static readonly ShopMgr Instance = new ShopMgr();

        /// <summary>
        /// 退出登录调用
        /// </summary>
        public void cleanRenew()
        {
            // Later renew calls need a new login first, because only InitRenewData recreates the
            // data.
            renews = null;
        }

        private ShopMgr()
        {
            // InitData runs before the listeners are registered, so the lookups are ready when the
            // first expiry push or login arrives.
            this.InitData();

            // Server pushes of type NOTIFY_PROP_EXPIRED_BDC are decoded as PropExpiredBDC and
            // handed to AddedRenewBDC.
            MSG_CommndManager.getInstance().RegisterCommndType((int)com.melretra.yangyang.protobuf.MessageType.NOTIFY_PROP_EXPIRED_BDC, typeof(com.melretra.yangyang.protobuf.PropExpiredBDC), AddedRenewBDC );

            // Login success and register success both reload the renew list from player prefs.
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.LoginSuccessEvent, logincall);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.RegisterSuccessEvent, logincall);
        }

        public void logincall(UniEventDispatcher.Notification obj)
        {
            InitRenewData();
        }

        ~ShopMgr()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.RegisterSuccessEvent, logincall);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.LoginSuccessEvent, logincall);
        }
        /// <summary>
        /// 读取配置表数据
        /// </summary>
        private void InitData()
        {
            // The casts throw if the file lacks RECORDS or if RECORDS is not a list of objects.
            this.ShopList = (List<object>)((Dictionary<string, object>)GameUtil.getJson(shopJson))["RECORDS"];

            ShopDic = new Dictionary<int, Dictionary<string, object>>();

            PropId2Product = new Dictionary<int, Dictionary<string, object>>();
            ShopConfigDic = GameUtil.getJson(shopConfigJson);


            for (int i = 0, len = ShopList.Count; i < len; i++)
            {
                // The values are boxed long, so they are unboxed as long before narrowing; a
                // direct (int) cast on the object would throw InvalidCastException.
                int ShopId = (int)(long)((Dictionary<string, object>)this.ShopList[i])[KEY_SHOP_ID];
                int TabId = (int)(long)((Dictionary<string, object>)this.ShopList[i])[KEY_SHOP_TAB_ID];
                if (TabId == 2)
                {
                    shopSheepFashionDic.Add(ShopId, (Dictionary<string, object>)this.ShopList[i]);
                }
                // Dictionary.Add throws on a repeated shop id, so shop ids must be unique in the
                // table.
                ShopDic.Add(ShopId, (Dictionary<string, object>)this.ShopList[i]);

                int PropId = (int)(long)((Dictionary<string, object>)this.ShopList[i])[KEY_SHOP_PROP_ID];
                // Prop ids may repeat, and the later record wins. For example, if records with
                // shop ids 12 and 15 both sell prop 300, PropId2Product[300] ends up pointing at
                // shop 15.
                if (PropId2Product.ContainsKey(PropId))
                {
                    PropId2Product[PropId] = (Dictionary<string, object>)this.ShopList[i];
                    continue;
                }
                
                PropId2Product.Add(PropId, (Dictionary<string, object>)this.ShopList[i]);
            }

            // The dictionary is cleared first so that the fixed Adds below cannot throw on
            // duplicate keys.
            AppleShopDic.Clear();
            AppleShopDic.Add(6,"com.lanretra.yydzz.grass60");
            AppleShopDic.Add(7,"com.lanretra.yydzz.grass198");
            AppleShopDic.Add(8,"com.lanretra.yydzz.grass360");
            AppleShopDic.Add(9,"com.lanretra.yydzz.grass884");
            AppleShopDic.Add(10, "com.lanretra.yydzz.grass1920");

            this.Tabs = (List < object >)ShopConfigDic[KEY_SHOPCONFIG_TABS];
            // Sorts ascending by index, so indexes 3, 1, 2 become 1, 2, 3. List.Sort is unstable,
            // so entries with equal index may trade places.
            this.Tabs.Sort((object left, object right) =>
            {
                int leftEquip = (int)(long)((Dictionary<string, object>)left)[KEY_SHOPCONFIG_INDEX];
                int rightEquip = (int)(long)((Dictionary<string, object>)right)[KEY_SHOPCONFIG_INDEX];

                if (leftEquip < rightEquip)
                {
                    return -1;
                }
                else if (leftEquip == rightEquip)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            });

            this.Pops = (List<object>)ShopConfigDic[KEY_SHOPCONFIG_POPLIST];
            // Applies the same ordering as Tabs to the PopList entries.
            this.Pops.Sort((object left, object right) =>
            {
                int leftEquip = (int)(long)((Dictionary<string, object>)left)[KEY_SHOPCONFIG_INDEX];
                int rightEquip = (int)(long)((Dictionary<string, object>)right)[KEY_SHOPCONFIG_INDEX];

                if (leftEquip < rightEquip)
                {
                    return -1;
                }
                else if (leftEquip == rightEquip)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            });
        }

        private void InitRenewData()
        {
            // The empty string is the default when nothing was saved, and in that case renews is
            // left as it is.
            string jsonstr = PlayerPrefsManager.getVal<string>(RenewsKey, string.Empty);
            Debug.Log("RenewStr " + jsonstr);
            if (!string.IsNullOrEmpty(jsonstr))
            {
                // Saved data replaces the in-memory list.
                renews = new Renews(GameUtil.getJsonByString(jsonstr));
            }
            //如果进来没有修改则初始化修改
            renews = renews ?? new Renews();
            // From here on both the object and its dictionary are non-null, so CheckRenewsData and
            // ToString can iterate without checks.
            renews.renews = renews.renews ?? new Dictionary<string, RenewItem>();
            // Prunes stale entries right after loading and raises the change notification.
            CheckRenewsData();
        }
        /// <summary>
        /// 每次购买金草续费道具发送检测红点表现
        /// </summary>
        /// <param name="bSendShowRenew"></param>
        public void CheckRenewsData(bool bSendShowRenew = false)
        {
            // A true argument sticks; a later call with false does not clear it.
            if (!BSendShowRenew)
            {
                BSendShowRenew = bSendShowRenew;
            }
            bool change = false;
            // The keys are copied because removing from a Dictionary while enumerating it throws.
            List<string> list = new List<string>(renews.renews.Keys);
            for (int i = 0; i < list.Count; i++)
            {
                RenewItem item = renews.renews[list[i]];

                // Computes the entry's age. renewsExpireDay is 3, so an entry recorded 4 days ago
                // has TotalDays 4 and is removed, while one 2.5 days old stays unless a bag check
                // below matches.
                DateTime itemTime = GameUtil.CovertIntDateTime(item.time);
                TimeSpan timeSpan = GameUtil.GetNowDateTime() - itemTime;

                // Keys are prop ids written with int.ToString, so parsing them back matches the
                // stored propId.
                int PropId = int.Parse(list[i]);
                int upgradeId = PropHelper.Instance.GetPropUpgrade(PropId);
                PropInv temp;
                // Each removal breaks out of the loop, so one call drops at most one entry; any
                // others are checked on later calls.
                if (timeSpan.TotalDays >= renewsExpireDay)
                {
                    Debuger.Log("span.TotalDays >= renewsExpireDay");
                    renews.renews.Remove(list[i]);
                    change = true;
                    break;
                }
                else if (upgradeId > 0 &&PropManager.Instance.PropsDic.TryGetValue(upgradeId, out temp) &&!PropManager.Instance.CheckExpire(upgradeId))
                {
                    // Reached when the prop's upgrade is in the bag and CheckExpire reports it as
                    // not expired. An upgradeId of 0 or less skips this test.
                    Debuger.Log("temp.Propnum > 0");
                    renews.renews.Remove(list[i]);
                    change = true;
                    break;
                }
                else if (PropManager.Instance.PropsDic.TryGetValue(PropId, out temp) && !PropManager.Instance.CheckExpire(PropId))
                {
                    // Reached when the prop itself is in the bag and CheckExpire reports it as not
                    // expired.
                    Debuger.Log("temp.Propnum > 0 2");
                    renews.renews.Remove(list[i]);
                    change = true;
                    break;
                }
                
            }
            // Raised on every call, changed or not, with the Renews object as the payload.
            DispachNotify(MgrNotify.ShopMgr_renewChangeed, renews);
            if (change)
            {
                // The list is saved only when an entry was removed.
                SaveRenewsData();
            }

        }

        /// <summary>
        /// Overwrites the whole saved list with the current in-memory state.
        /// </summary>
        private void SaveRenewsData()
        {
            string data = renews.ToString();
            PlayerPrefsManager.setVal(RenewsKey, data);
        }
        /// <summary>
        /// 续费红点表现开关
        /// </summary>
        public void SetRenewsRed()
        {
            // Saves only when the flag actually flips, so repeated calls write nothing.
            if (renews.isNew)
            {
                renews.isNew = false;
                SaveRenewsData();
            }
        }
        /// <summary>
        /// 道具过期推送监听
        /// </summary>
        /// <param name="notify"></param>
        /// <returns></returns>
        public bool AddedRenewBDC(com.melretra.yangyang.protobuf.NotifyProtocol notify)
        {
            // Pushes with any other result are ignored, though true is still returned.
            if(notify.result == 200)
            {
                com.melretra.yangyang.protobuf.PropExpiredBDC bdc = notify.propExpiredBDC;
                // Only props sold in the mall are tracked, since renewing one needs its shop
                // record.
                if (PropId2Product.ContainsKey(bdc.propId))
                {
                    // isNew stays true until SetRenewsRed clears it.
                    renews.isNew = true;
                    RenewItem item = new RenewItem() {
                        propId = bdc.propId,
                        time = GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime())
                    };
                    // A prop that expires again gets its timestamp reset to now, which restarts
                    // its three-day window.
                    if (renews.renews.ContainsKey(item.propId.ToString()))
                    {
                        renews.renews[item.propId.ToString()] = item;
                    }
                    else
                    {
                        renews.renews.Add(item.propId.ToString(), item);
                    }
                    if (PropManager.Instance.PropsDic.ContainsKey(bdc.propId))
                    {
                        // The bag count is zeroed locally to mirror the expiry.
                        PropManager.Instance.PropsDic[bdc.propId].Propnum = 0;
                    }
                    else
                    {
                        Debug.LogError("Expired prop not in bag");
                    }
                    // Passing true latches BSendShowRenew. The save that follows writes isNew and
                    // the new entry even when nothing was pruned.
                    CheckRenewsData(true);
                    SaveRenewsData();
                }
                else
                {
                    Debug.LogError("NotContain ExpiredId " + bdc.propId);
                }
            }
            return true;
        }

        /// <summary>
        /// 从续费数据中删除购买过的道具
        /// </summary>
        /// <param name="propIds"></param>
        public void RemoveRenewItem(params int[] propIds)
        {
            // Ids not in the list are skipped. The list is saved and a change is raised even when
            // nothing was removed, with the id array as the payload rather than the Renews object
            // or server reply that other calls send.
            for (int i = 0, len = propIds.Length; i < len; i++)
            {
                if (renews.renews.ContainsKey(propIds[i].ToString()))
                {
                    renews.renews.Remove(propIds[i].ToString());
                }
            }
            SaveRenewsData();
            DispachNotify(MgrNotify.ShopMgr_renewChangeed,propIds);
        }

        /// <summary>
        /// 续费道具
        /// </summary>
        /// <param name="propIds"></param>
        public void RenewProduct(params int[] propIds)
        {
            com.melretra.yangyang.protobuf.BuyMallPropReq bmpReq = new com.melretra.yangyang.protobuf.BuyMallPropReq();

            // Every id must be a shop prop, since PropId2Product's indexer throws
            // KeyNotFoundException otherwise. Each prop is turned into its shop id for the
            // request.
            for (int i = 0, len = propIds.Length; i < len; i++)
            {
                Dictionary<string, object> product = PropId2Product[propIds[i]];
                bmpReq.mallId.Add((int)((long)product[KEY_SHOP_ID]));
            }

            // An empty id list sends nothing and raises no notification.
            if (bmpReq.mallId.Count > 0)
            {
                NetWorkManager.GetInstance().SendMessage(bmpReq, (notify) =>
                {
                    com.melretra.yangyang.protobuf.NotifyProtocol nP = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
                    // Entries are dropped only on result 200, and listeners get the raw reply in
                    // both cases.
                    if(nP.result == 200)
                    {
                        for (int i = 0, len = propIds.Length; i < len; i++)
                        {
                            if (renews.renews.ContainsKey(propIds[i].ToString()))
                            {
                                renews.renews.Remove(propIds[i].ToString());
                            }
                        }
                        SaveRenewsData();
                    }
                    DispachNotify(MgrNotify.ShopMgr_renewChangeed, notify);
                    return true;
                });
            }
        }

        public List<object> GetShopContentWithTabId(int TabId)
        {
            List<object> result = null;

            // The cache is created on the first call.
            if (null == TabId2Shop)
            {
                TabId2Shop = new Dictionary<int, List<object>>();
            }
            if (this.TabId2Shop.ContainsKey(TabId))
            {
                result = this.TabId2Shop[TabId];
            }
            else if (null != ShopList && ShopList.Count > 0)
            {
               // FindAll returns an empty list rather than null, so an unknown tab caches an empty
               // list. The cached list itself is returned, so a caller that edits it changes later
               // results.
               result = ShopList.FindAll((object c)=> { return (int)(long)((Dictionary<string, object>)c)[KEY_SHOP_TAB_ID] == TabId; });
                if (null != result)
                {
                    TabId2Shop.Add(TabId, result);
                }
            }

            // Null only when ShopList is null or empty.
            return result;
        }

        /// <summary>
        /// Get and shop id, return shop content
        /// </summary>
        /// <param name="shopId">Shop identifier.</param>
        /// <returns>The shop content with shop identifier.</returns>
        public Dictionary<string, object> GetShopContentByShopId(int ShopId)
        {
            Dictionary<string, object> result = null;
            // Unknown shop ids return null rather than throwing.
            if (null != this.ShopDic)
            {
                if (ShopDic.ContainsKey(ShopId))
                {
                    result = this.ShopDic[ShopId];
                }
            }
            return result;
        }

        public Dictionary<string, object> GetShopContentByPropId(int PropId)
        {
            Dictionary<string, object> result = null;

            // The indexer throws KeyNotFoundException for a prop id that is not in the mall table,
            // unlike GetShopContentByShopId.
            result = this.PropId2Product[PropId];
            
            return result;
        }

        public void BuyProductReq(params int[] productId)
        {
            com.melretra.yangyang.protobuf.BuyMallPropReq buyReq = new com.melretra.yangyang.protobuf.BuyMallPropReq();

            for (int i = 0, len = productId.Length; i < len; i++)
            {
                // Ids must exist in ShopDic; an unknown id yields null, and the next line then
                // throws.
                Dictionary<string, object> product = GetShopContentByShopId(productId[i]);

                // The first record with price type 1003 turns the call into an order. A
                // CreateOrderReq for productId[0] is sent with the platform's version, channel and
                // pay platform. The method then returns without sending the BuyMallPropReq or
                // reading the remaining ids.
                if ((int)(long)product[KEY_SHOP_PRICE_TYPE] == 1003)
                {
                    com.melretra.yangyang.protobuf.CreateOrderReq coReq = new com.melretra.yangyang.protobuf.CreateOrderReq()
                    {
                        mallId = productId[0],
                        appVersion = PlatformInterFaceInstance.GetInstance().version,
                        channelId = PlatformInterFaceInstance.GetInstance().channelId,
                        payPlat = PlatformInterFaceInstance.GetInstance().payPlat
                    };

                    NetWorkManager.GetInstance().SendMessage(coReq, CreateOrderResp);
                    return;
                }
                buyReq.mallId.Add(productId[i]);
            }

            // All other ids go out in one BuyMallPropReq, and BuyProductResp handles the reply.
            NetWorkManager.GetInstance().SendMessage(buyReq, BuyProductResp);
        }

        private bool CreateOrderResp(System.Object notify)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol nP = notify as com.melretra.yangyang.protobuf.NotifyProtocol;

            // On result 200 the order fields and the user id are flattened to strings, serialized
            // with MiniJSON and passed to the platform's doPurchase. Any other result ends here
            // with no notification.
            if (nP.result == 200)
            {
                com.melretra.yangyang.protobuf.CreateOrderResp rb = nP.createOrderResp;
                Dictionary<string, string> kv = new Dictionary<string, string>();
                kv.Add("notifyId", rb.notifyId);
                kv.Add("extInfo", rb.extInfo);
                kv.Add("spPayPoint", rb.spPayPoint);
                kv.Add("skyPayPoint", rb.skyPayPoint);
                kv.Add("fee", rb.fee.ToString());
                kv.Add("feeDesc", rb.feeDesc);
                kv.Add("userId", NetworkGameData.Users.userId.ToString());
                string jsonstr = MiniJSON.Json.Serialize(kv);
                PlatformInterFaceInstance.GetInstance().CallPlatformFunc("doPurchase", jsonstr);
            }
            
            return true;
        }

        public bool BuyProductResp(System.Object NotifyPro)
        {
            // Forwards the raw reply to whatever is registered under ShopMgr_buyProduct; with no
            // listener, the reply is dropped.
            if (Notify.ContainsKey(MgrNotify.ShopMgr_buyProduct))
            {
                Notify[MgrNotify.ShopMgr_buyProduct](NotifyPro);
            }
            
            return true;
        }

        /// <summary>
        /// 平台支付结果(PlatformInterFace.PurchaseResult): 有商品id为支付成功,否则支付失败
        /// </summary>
        public void OnPurchaseResult(string productId)
        {
            // Null and empty both count as failure, and that same value is sent as the payload.
            if (!string.IsNullOrEmpty(productId))
            {
                DispachNotify(MgrNotify.ShopMgr_purchaseSuccess, productId);
            }
            else
            {
                DispachNotify(MgrNotify.ShopMgr_purchaseFailed, productId);
            }
        }
    }
}
