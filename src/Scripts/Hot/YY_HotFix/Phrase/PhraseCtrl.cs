/*
 * Drives the phrase screen's two tabs: a buy tab of shop entries grouped by prop name, and an
 * owned tab split into owned-but-unequipped phrases and the equipped set held in the manager's
 * config. ShowView registers shop, prop and equip notifications, and each of their handlers ends
 * in RefreshView. RefreshView first calls CheckPhrase to re-sync the unequipped list, then resizes
 * and refreshes the view's wrap lists. The view calls the set…ItemMsg methods to fill recycled
 * cells, and cells call back into EquipPhrase, unEquipPhrase and the position handlers. OutView
 * removes the notifications and saves the phrase config, which is how edited positions persist.
 */
using com.melretra.yangyang.protobuf;
using QFramework;
using System;
using System.Collections.Generic;
using yangyang;
using yangyang.Type;

namespace Sky.Privirex
{
    public class PhraseCtrl : ICtrl
    {
        /// <summary>
        /// Selects which tab RefreshView redraws; buy is the default and is chosen again on every
        /// ShowView.
        /// </summary>
        public enum TabEnum
        {
            buy,
            hav,
        }
        /// <summary>
        /// Runs once when Instance is initialised, so the buy list is first built from manager and
        /// prop data at that point; CheckTab_Buy rebuilds it on each visit.
        /// </summary>
        private PhraseCtrl()
        {
            CacheDic_name2buyItem();
            toggleStatus = new List<bool>();
        }
        public static readonly PhraseCtrl Instance = new PhraseCtrl();
        int curProductId = 0;
        private PhraseMgr mgr => PhraseMgr.Instance;
        private PropManager propMgr => PropManager.Instance;
        private PhraseView view => PhraseView.Instance;

        /// <summary>
        /// Indexed by prop id in CacheDic_name2buyItem to get each shop entry's display name; a
        /// Dictionary indexer throws KeyNotFoundException when an id is absent.
        /// </summary>
        private Dictionary<long, PropInv> havProps => PropManager.Instance.PropsDic;
        /// <summary>
        /// Holds one entry per distinct prop name, each carrying every shop entry for that name;
        /// SortBuyItemList sets the order.
        /// </summary>
        List<PhraseMgr.PhraseItem> List_buyItem;

        /// <summary>
        /// Holds names of owned, unexpired phrases that are not in the equipped config, in the
        /// order CheckPhrase found them; hav tab cell indexes refer to this list.
        /// </summary>
        List<string> List_havAndNoEuqip;
        /// <summary>
        /// Doubles as the membership set for List_havAndNoEuqip: each listed name has a key, whose
        /// value stays null until the cell reports a position through onUnEquipedItemPosChanged.
        /// </summary>
        Dictionary<string, PhraseMgr.PhraseItemInfo> Dic_havPhrasePosInfo;

        TabEnum curTab = TabEnum.buy;
        /// <summary>
        /// Holds one toggle state per buy cell, indexed like List_buyItem; the list only grows, and
        /// CheckTab_Buy resets the first List_buyItem.Count entries to false.
        /// </summary>
        List<bool> toggleStatus;

        public void ShowView()
        {
            // Registration happens before the first refresh so changes that arrive while the
            // screen is open redraw it; RemoveNotify removes each of these registrations.
            RegisterNotify();
            view.Show();
            CheckTab_Buy();
        }
        public void OutView()
        {
            RemoveNotify();
            // Equipped positions edited by onEquipItemPosChanged are written into phraseConfig in
            // place and are persisted here.
            mgr.SavePhraseConfig();
            view.Out();
        }
        void RegisterNotify()
        {
            ShopMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyPhraseResp);

            propMgr.RegisterUpdateNotify(PropChangeBDC);

            mgr.RegisterForNotify(IMgr.MgrNotify.PhraseMgr_equip, EquipedNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.PhraseMgr_unEquip, unEquipedNotify);
        }
        void RemoveNotify()
        {
            ShopMgr.Instance.RemoveNotify(IMgr.MgrNotify.ShopMgr_buyProduct, BuyPhraseResp);
            propMgr.RemoveUpdateNotify(PropChangeBDC);
            mgr.RemoveNotify(IMgr.MgrNotify.PhraseMgr_equip, EquipedNotify);
            mgr.RemoveNotify(IMgr.MgrNotify.PhraseMgr_unEquip, unEquipedNotify);
        }
        void RefreshView()
        {
            // Re-syncs the unequipped list before any count is read, so the limits below reflect
            // current ownership and expiry.
            CheckPhrase();
            if(curTab == TabEnum.buy)
            {
                view.Buy_SetWrapLimit(0, List_buyItem.Count);
                view.Buy_RefreshWrapData();
            }
            else if(curTab == TabEnum.hav)
            {
                view.Hav_SetLimit(List_havAndNoEuqip.Count);
                view.Eq_SetLimit(mgr.phraseConfig.phrases.Count);
                view.Hav_RefreshData();
                view.Eq_RefreshData();
                // The owned total counts both unequipped and equipped phrases, e.g. 3 unequipped
                // and 2 equipped shows 5, while the equipped tip reads 2/equipLimit.
                view.Hav_SetHavNumTip((List_havAndNoEuqip.Count + mgr.phraseConfig.phrases.Count).ToString());
                view.Eq_SetEqNumTip($"{mgr.phraseConfig.phrases.Count}/{mgr.equipLimit}");
            }

            UpdateRedPoint();
        }

        public void BuyPhrase(int productId)
        {
            // Kept so BuyPhraseResp can look up this product's price type when the shop reports a
            // failure; a second purchase before the reply overwrites it.
            curProductId = productId;
            ShopMgr.Instance.BuyProductReq(new int[] { productId });
        }
        private void BuyPhraseResp(object notify)
        {
            NotifyProtocol notifyBuyPhrase = notify as NotifyProtocol;
            // Any result other than 200 is handled as a failure.
            if (notifyBuyPhrase.result == 200)
            {
                view.PopupTips(string.Empty, "购买成功", "确定");
            }
            else
            {
                Dictionary<string, object> info = ShopMgr.Instance.GetShopContentByShopId(curProductId);
                // The shop value is boxed as long, so it must be unboxed as long before narrowing;
                // a direct int cast would throw InvalidCastException.
                int price_type = (int)(long)info["price_type"];
                // Gold and jewel shortfalls open the ads popup for that currency; other price
                // types get a plain failure tip.
                if (price_type == (int)CoinType.GOLD)
                {
                    view.AdsPopupTips((int)CoinType.GOLD);
                }
                else if (price_type == (int)CoinType.JEW)
                {
                    view.AdsPopupTips((int)CoinType.JEW);
                }
                else
                {
                    view.PopupTips("购买失败", "购买失败", "确定");
                }
            }
        }
        /// <summary>
        /// A prop change can add or expire ownership, so the whole view is recomputed rather than
        /// patched.
        /// </summary>
        private void PropChangeBDC(List<PropInv> props)
        {
            RefreshView();
        }
        private void EquipedNotify(object notify)
        {
            RefreshView();
        }
        private void unEquipedNotify(object notify)
        {
            RefreshView();
        }


        public void CheckTab_Buy()
        {
            curTab = TabEnum.buy;
            // Sizes toggleStatus to the buy list before any cell is drawn, because
            // setBuyPhraseItemMsg indexes it with no bounds check; e.g. with 5 items and 3 stored
            // flags, flags 0-2 are cleared and two false flags are appended.
            for (int i = 0, max = List_buyItem.Count; i < max; i++)
            {
                if (i>= toggleStatus.Count) toggleStatus.Add(false);
                else toggleStatus[i] = false;
            }
            
            view.ShowBuyTab();
            // Rebuilds and re-sorts the list on every entry to the tab, so newly bought items move
            // to their ownership position.
            CacheDic_name2buyItem();
            SortBuyItemList();
            RefreshView();
        }



        public void CheckTab_Hav()
        {
            curTab = TabEnum.hav;
            view.ShowHavTab();
            RefreshView();
        }

        public void EquipPhrase(IMsg im)
        {
            string pName = List_havAndNoEuqip[im.index]; 
            // The limit is checked here, before the manager call; at the limit only a tip is shown
            // and nothing is equipped.
            if(mgr.phraseConfig.phrases.Count >= mgr.equipLimit)
            {
                view.PopupTips(string.Empty, "已达携带上限", "确定");
            }
            else
            {
                // The cell's current local position becomes the equipped phrase's starting
                // position.
                mgr.EquipPhrase(pName, (UnityEngine.Vector2)im.gameObject.transform.localPosition);
            }

            UpdateRedPoint();

        }
        public void unEquipPhrase(IMsg im)
        {
            // Equipped cells are indexed by the config's phrase list, unlike hav cells, which
            // index List_havAndNoEuqip.
            string pName = mgr.phraseConfig.phrases[im.index].phraseName;
            mgr.unEquipPhrase(pName);
        }

        void UpdateRedPoint()
        {
            view.RefreshRedPoint();
        }

        public void onEquipItemPosChanged(IMsg im)
        {
            // Writes straight into the config entry without a refresh; the change is saved when
            // OutView calls SavePhraseConfig.
            mgr.phraseConfig.phrases[im.index].pos_x = im.transform.localPosition.x;
            mgr.phraseConfig.phrases[im.index].pos_y = im.transform.localPosition.y;
        }

        public void onUnEquipedItemPosChanged(IMsg im)
        {
            // This can run before CheckPhrase has created the dictionary, so it is created lazily
            // here too.
            if (Dic_havPhrasePosInfo == null)
            {
                Dic_havPhrasePosInfo = new Dictionary<string, PhraseMgr.PhraseItemInfo>();
            }

            string pName = List_havAndNoEuqip[im.index];
            // A null value is the placeholder CheckPhrase inserts, so it is replaced with a new
            // info object instead of being updated.
            if (Dic_havPhrasePosInfo.ContainsKey(pName) && Dic_havPhrasePosInfo[pName] != null)
            {
                Dic_havPhrasePosInfo[pName].pos_x = im.transform.localPosition.x;
                Dic_havPhrasePosInfo[pName].pos_y = im.transform.localPosition.y;
            }
            else
            {
                var pos = (UnityEngine.Vector2)im.transform.localPosition;
                Dic_havPhrasePosInfo[pName] = new PhraseMgr.PhraseItemInfo() { phraseName = pName, pos_x = pos.x, pos_y = pos.y };
            }
        }

        public void onToggleStateChange(IMsg im, bool statu)
        {
            // Ignores indexes outside the stored flags, e.g. a cell that reports after
            // toggleStatus was sized for a shorter list.
            if (im.index < 0 || im.index >= toggleStatus.Count)
            {
                return;
            }
            toggleStatus[im.index] = statu;
        }

        void CheckPhrase()
        {
            // Runs the manager's expiry check before ownership is evaluated below.
            mgr.CheckConfigExpire();

            if(List_havAndNoEuqip == null)
            {
                List_havAndNoEuqip = new List<string>();
            }

            if (Dic_havPhrasePosInfo == null)
            {
                Dic_havPhrasePosInfo = new Dictionary<string, PhraseMgr.PhraseItemInfo>();
            }

            // Updates the list incrementally instead of rebuilding it, so existing names keep
            // their order and their saved positions in Dic_havPhrasePosInfo.
            foreach (var kv in mgr.Dic_PhraseName2Item)
            {
                var limitProp = kv.Value.shop_limit;
                var forverProp = kv.Value.shop_forever;
                bool limit_isHav = false;
                bool forever_isHav = false;
                if (limitProp != null)
                {
                    // Shop data values are boxed longs, hence the long cast before they are used
                    // as prop ids.
                    long prop_id_limit = (long)kv.Value.shop_limit["prop_id"];
                    limit_isHav = !propMgr.CheckExpire(prop_id_limit);
                }
                if (forverProp != null)
                {
                    long prop_id_forever = (long)kv.Value.shop_forever["prop_id"];
                    forever_isHav = !propMgr.CheckExpire(prop_id_forever);
                }

                // A phrase counts as owned-but-unequipped when it is absent from the equipped
                // config and its limited or permanent prop is unexpired; e.g. an equipped phrase
                // with a valid permanent prop is false here, so it is removed from the list.
                bool isHav = !mgr.Dic_config.ContainsKey(kv.Key) && (limit_isHav || forever_isHav);
                // Adds only names that are not yet tracked, with a null position, and removes only
                // tracked names, so repeated calls on unchanged data leave both collections as
                // they are.
                if (isHav && !Dic_havPhrasePosInfo.ContainsKey(kv.Key))
                {
                    List_havAndNoEuqip.Add(kv.Key);
                    Dic_havPhrasePosInfo.Add(kv.Key, null);
                }
                else if (!isHav && Dic_havPhrasePosInfo.ContainsKey(kv.Key))
                {
                    List_havAndNoEuqip.Remove(kv.Key);
                    Dic_havPhrasePosInfo.Remove(kv.Key);
                }
            }

        }

        /// <summary>
        /// Runs a full CheckPhrase, so calling it while the screen is closed also updates the
        /// cached list.
        /// </summary>
        public int HaveAndNoEquipNum()
        {
            CheckPhrase();
            return List_havAndNoEuqip.Count;
        }

        void SortBuyItemList()
        {
            // List.Sort is ascending, so the side that returns 1 goes later. The order is: items
            // owning no prop, then items owning only an unexpired limited prop, then items with an
            // unexpired permanent prop. For example, if only left has a permanent prop, the 1 puts
            // it after right. Within an owned group the shop entry's id field breaks ties.
            // CheckExpire is queried again on every comparison.
            List_buyItem.Sort((left, right) => {
                var left_limitProp = left.shop_limit;
                var left_forverProp = left.shop_forever;

                var right_limitProp = right.shop_limit;
                var right_forverProp = right.shop_forever;

                bool limit_isHav_left = left_limitProp == null ? false :!propMgr.CheckExpire((long)left_limitProp["prop_id"]);
                bool forever_isHav_left = left_forverProp == null ? false: !propMgr.CheckExpire((long)left_forverProp["prop_id"]);
                bool limit_isHav_right = right_limitProp == null ? false : !propMgr.CheckExpire((long)right_limitProp["prop_id"]);
                bool forever_isHav_right = right_forverProp == null ? false : !propMgr.CheckExpire((long)right_forverProp["prop_id"]);
                if (forever_isHav_left && !forever_isHav_right)
                {
                    return 1;
                }
                else if (!forever_isHav_left && forever_isHav_right)
                {
                    return -1;

                }
                else if(forever_isHav_left && forever_isHav_right)
                {
                    int l_rank = (int)(long)left_forverProp["id"];
                    int r_rank = (int)(long)right_forverProp["id"];
                    if (l_rank > r_rank)
                    {
                        return 1;
                    }
                    else if (l_rank < r_rank)
                    {
                        return -1;
                    }
                    return 0;
                }


                 // Reached only when neither side has an unexpired permanent prop.
                 if (limit_isHav_left && !limit_isHav_right)
                {
                    return 1;
                }
                else if (!limit_isHav_left && limit_isHav_right)
                {
                    return -1;

                }
                else if (limit_isHav_left && limit_isHav_right)
                {
                    int l_rank = (int)(long)left_limitProp["id"];
                    int r_rank = (int)(long)right_limitProp["id"];
                    if (l_rank > r_rank)
                    {
                        return 1;
                    }
                    else if (l_rank < r_rank)
                    {
                        return -1;
                    }
                    return 0;
                }


                // Final tiebreak by item id, used for items owning neither kind of prop.
                if (left.id > right.id)
                {
                    return 1;
                }
                else if(left.id < right.id)
                {
                    return -1;
                }
                return 0;
            });
        }
        /// <summary>
        /// Groups shop entries by their prop's name: n is the next index in List_buyItem, and
        /// tempDic_name2Index maps each name to the item already created for it. E.g. three entries
        /// whose props are named X, X and Y yield two items: X at 0 with two shop entries and Y at
        /// 1 with one.
        /// </summary>
        void CacheDic_name2buyItem()
        {
            if (List_buyItem == null) List_buyItem = new List<PhraseMgr.PhraseItem>();
            List_buyItem.Clear();

            Dictionary<string, int> tempDic_name2Index = new Dictionary<string, int>();


            int n = 0;

            for (int i = 0, max = mgr.phraseList.Count; i < max; i++)
            {
                var item = mgr.phraseList[i] as Dictionary<string, object>;
                long prop_id = (long)item["prop_id"];
                string pName = havProps[prop_id].Name;
                PhraseMgr.PhraseItem temp_item = null;
                if (tempDic_name2Index.ContainsKey(pName))
                {
                    temp_item = List_buyItem[tempDic_name2Index[pName]];
                }
                else
                {
                    temp_item = new PhraseMgr.PhraseItem();
                    List_buyItem.Add(temp_item);
                    tempDic_name2Index.Add(pName, n++);
                }

                temp_item.addShopItem(item);
            }
        }


        public void setBuyPhraseItemMsg(int index, IMsg im)
        {
            // Cells beyond the list are hidden rather than filled, which lets the wrap view
            // request more cells than there are items.
            if (index < 0 || index >= List_buyItem.Count)
            {
                im.gameObject.SetActive(false);
                return;
            }

            // The callback is attached once per recycled cell, so refilling the cell does not
            // replace it.
            if ((im as Phrase_BuyItemMsg).onToggleChanged == null)
            {
                (im as Phrase_BuyItemMsg).onToggleChanged = onToggleStateChange;
            }

            im.gameObject.SetActive(true);
            var item = List_buyItem[index];
            // Relies on CheckTab_Buy having sized toggleStatus to cover this index.
            im.setMsgToView(index, toggleStatus[index], item);
        }

        public void setHavPhraseItemMsg(int index, IMsg im)
        {
            if (index < 0 || index >= List_havAndNoEuqip.Count)
            {
                im.gameObject.SetActive(false);
                return;
            }
            // Assigned only when empty, so a recycled cell keeps its first handler.
            if (im.Notify == null)
            {
                im.Notify = EquipPhrase;
            }

            im.gameObject.SetActive(true);
            var pName = List_havAndNoEuqip[index];
            var item = mgr.Dic_PhraseName2Item[pName];
            im.setMsgToView(index, item);

            if (Dic_havPhrasePosInfo == null)
            {
                Dic_havPhrasePosInfo = new Dictionary<string, PhraseMgr.PhraseItemInfo>();
            }

            // A missing or null position means the cell has no recorded placement yet, so the view
            // plays its dealing animation for that index.
            if (Dic_havPhrasePosInfo.ContainsKey(pName) && Dic_havPhrasePosInfo[pName]!=null)
            {
                var itemInfo = Dic_havPhrasePosInfo[pName];
            }
            else
            {
                view.Hav_DealingAnim(index);
            }
        }


        public void setEquipedItemMsg(int index, IMsg im)
        {
            if(index < 0 || index >= mgr.phraseConfig.phrases.Count)
            {
                im.gameObject.SetActive(false);
                return;
            }

            if(im.Notify == null)
            {
                im.Notify = unEquipPhrase;
            }
            im.gameObject.SetActive(true);

         
            var phraseInfo = mgr.phraseConfig.phrases[index];
            // The equipped name must also exist in Dic_PhraseName2Item, or the indexer throws
            // KeyNotFoundException.
            var phraseItem = mgr.Dic_PhraseName2Item[phraseInfo.phraseName];

            im.setMsgToView(index, phraseItem);

         }
    }
}
