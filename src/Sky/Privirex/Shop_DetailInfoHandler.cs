/*
 * Shows the detail panel for the shop product currently selected in ShopCtrl: name, description,
 * price, buy/equip/unequip buttons, remaining time or uses, and two sheep previews of the item.
 * RefreshData reads the product from ShopMgr by ctrl.curProductId and the owned prop from
 * ctrl.AllHavPropList. Update reruns it once per second while less than a day remains on a timed
 * prop. Button handlers forward to ShopCtrl. Show retains the view and Out releases it, so the two
 * stay paired.
 */
#region

using System;
using System.Collections.Generic;
using QFramework;
using UnityEngine;

#endregion

namespace Sky.Privirex {
    public class Shop_DetailInfoHandler : IView {
        /// <summary>
        /// Assigned in Awake rather than created lazily, so it is null until the panel object has
        /// awakened.
        /// </summary>
        public static Shop_DetailInfoHandler Instance;

        private UILabel lbl_name;
        private UILabel lbl_leftTime;
        private UILabel lbl_desc;
        private UILabel lbl_price;
        private UISprite icon_price;
        private UIButton btn_buy;
        private UIButton btn_equip;
        private UIButton btn_unEquip;
        private UILabel btn_equip_desc;
        private PreViewSheepHandler leftSheep;
        private PreViewSheepHandler rightSheep;

        private Shop_DetailInfoHandler() {

        }

        /// <summary>
        /// Every read goes through ShopCtrl.Instance; the current product and item live there, not
        /// in this view.
        /// </summary>
        private ShopCtrl ctrl {
            get { return ShopCtrl.Instance; }
        }

        #region **************************************************公共虚成员|public virtual methods***********************************************|*
        protected override void Awake() {
            Instance = this;
            base.Awake();

            lbl_name = transform.Find("content/lbl_name").GetComponent<UILabel>();
            lbl_leftTime = transform.Find("content/lbl_leftTimes").GetComponent<UILabel>();
            lbl_desc = transform.Find("content/lbl_desc").GetComponent<UILabel>();
            btn_buy = transform.Find("content/btn_buy").GetComponent<UIButton>();
            btn_equip = transform.Find("content/btn_equip").GetComponent<UIButton>();
            btn_equip_desc = transform.Find("content/btn_equip/lbl_desc").GetComponent<UILabel>();
            btn_unEquip = transform.Find("content/btn_unEquip").GetComponent<UIButton>();
            lbl_price = btn_buy.transform.Find("lbl_price").GetComponent<UILabel>();
            icon_price = btn_buy.transform.Find("icon_coin").GetComponent<UISprite>();
            leftSheep = transform.Find("content/stage/leftSheep").GetComponent<PreViewSheepHandler>();
            rightSheep = transform.Find("content/stage/rightSheep").GetComponent<PreViewSheepHandler>();
        }

        public override void Enter() {
            Show();
        }

        public override void Exit() {
            Out();
        }

        public override void Show() {
            // Balanced by the release in Out.
            NotDeletegateViewRetain();
            base.Show();
            RefreshData();
        }

        public override void Out() {
            NotDeletegateViewRelease();
            base.Out();
        }
        #endregion

        #region **************************************************公共成员|public methods **************************************************|*
        public void RefreshData() {
            // Product fields hold boxed longs, so each numeric one is unboxed as long before
            // narrowing to int; unboxing straight to int would throw.
            Dictionary<string, object> product = ShopMgr.Instance.GetShopContentByShopId(ctrl.curProductId);
            // The indexer fails if the product's prop id has no entry here.
            PropInv p = ctrl.AllHavPropList[(int)(long)product["prop_id"]];
            lbl_name.text = product["product_name"] as string;
            lbl_desc.text = product["product_desc"] as string;
            int productPriceType = (int)(long)product["price_type"];
            var priceTypeDic = PropHelper.Instance.GetPropInfoWithPropId(productPriceType);
            // The price display has three cases. A price prop of type 7 shows owned count over
            // price, e.g. "3/5". Price type 1003 shows the price divided by 100 with two decimals,
            // so 1250 becomes "12.50". Any other type shows the raw price.
            if ((int)(long)priceTypeDic["prop_type"] == 7) {
                int propNum = QSingleton<PropManager>.Instance.PropsDic.ContainsKey(productPriceType) ? QSingleton<PropManager>.Instance.PropsDic[productPriceType].Propnum : 0;
                lbl_price.text = propNum + "/" + product["price"];
            } else if(productPriceType == 1003){
                lbl_price.text = string.Format("{0:0.00}",(int)(long)product["price"]/(float) 100);
            } else {
                lbl_price.text = product["price"] + "";
            }
            icon_price.spriteName = SkyTools.getPropIcon(productPriceType);
            // Buy shows when none is owned. Equip and unequip show only when the prop is owned,
            // split by whether it is the user's current headId. The expiry and use checks below
            // can override these.
            btn_buy.gameObject.SetActive(p.Propnum <= 0);
            ResetSheep(p.PropId);
            btn_equip.gameObject.SetActive(p.Propnum > 0 && p.PropId != NetworkGameData.Users.headId);
            btn_unEquip.gameObject.SetActive(p.Propnum > 0 && p.PropId == NetworkGameData.Users.headId);
            // The equip label follows FashionMgr's in-use check; for the head prop the unequip
            // button shows instead.
            if (p.PropId != NetworkGameData.Users.headId) {
                if (FashionMgr.Instance.CheckFashionIsUsing(p.PropId)) {
                    btn_equip_desc.text = "卸下装扮";
                } else {
                    btn_equip_desc.text = "装扮";
                }
            }
            // Cleared on every refresh, so the per-second tick stops unless this pass sets it
            // again.
            bCountSec = false;
            if (p.Propnum > 0) {
                if (p.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec)) {
                    if (p.AttriDic[PropInv.AttriEnum.expireSec] != null) {
                        DateTime now = GameUtil.GetNowDateTime();
                        DateTime expDate = GameUtil.CovertIntDateTime((long)p.AttriDic[PropInv.AttriEnum.expireSec]);
                        TimeSpan left = expDate.Subtract(now);
                        // An expired prop is treated as not owned for the buttons.
                        if (now > expDate) {
                            btn_buy.gameObject.SetActive(true);
                            btn_equip.gameObject.SetActive(false);
                            btn_unEquip.gameObject.SetActive(false);
                        } else {
                            // One day or more shows whole days rounded, so 1.6 days gives 2. Under
                            // a day shows hh:mm, and under an hour shows mm:ss, so 45 min 7 s
                            // gives "45:07". Only the under-a-day formats enable the per-second
                            // refresh.
                            if (left.TotalDays >= 1) {
                                lbl_leftTime.text = "剩余时间：" + Mathf.RoundToInt((float)left.TotalDays) + "天";
                            } else {
                                if (left.TotalMinutes >= 60) {
                                    lbl_leftTime.text = string.Format("剩余时间：{0:00}:{1:00}", left.Hours, left.Minutes);
                                } else {
                                    lbl_leftTime.text = string.Format("剩余时间：{0:00}:{1:00}", left.Minutes, left.Seconds);
                                }
                                bCountSec = true;
                            }
                        }
                    }
                } else if (p.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes)) {
                    if (p.AttriDic[PropInv.AttriEnum.useTimes] != null) {
                        lbl_leftTime.text = "剩余次数：" + p.AttriDic[PropInv.AttriEnum.useTimes] + "次";
                        if ((int)p.AttriDic[PropInv.AttriEnum.useTimes] <= 0) {
                            btn_buy.gameObject.SetActive(true);
                            btn_equip.gameObject.SetActive(false);
                            btn_unEquip.gameObject.SetActive(false);
                        }
                    }
                } else {
                    // With neither an expiry nor a use count, the prop never runs out.
                    lbl_leftTime.text = "永久";
                }
                lbl_leftTime.gameObject.SetActive(true);
            } else {
                lbl_leftTime.gameObject.SetActive(false);
            }
        }
        #endregion

        #region **************************************************私有成员|private methods**************************************************|*

        /// <summary>
        /// Both previews show the same prop; the left gets 1 and the right gets -1 as the second
        /// argument.
        /// </summary>
        private void ResetSheep(long propId) {
            leftSheep.ReSetPreView(propId, 1);
            rightSheep.ReSetPreView(propId, -1);
        }

        #endregion

        #region **********************************************************************************************************|*

        private float lastTime;
        private bool bCountSec = false;

        /// <summary>
        /// While bCountSec is set, RefreshData runs at most once per second of Time.time, so the
        /// countdown labels tick.
        /// </summary>
        private void Update() {
            if (bCountSec) {
                if (Time.time - lastTime >= 1) {
                    lastTime = Time.time;
                    RefreshData();
                }
            }
        }

        public void onClickBtn_BuyProduct() {
            ctrl.BuyProductReq(ctrl.curProductId);
        }

        public void onClickBtn_UseOrUnUseProduct() {
            // Equip and unequip share this handler; ShopCtrl decides the action from its current
            // item.
            ctrl.onTapProductItem(ctrl.curItem);
        }

        public void onClickBtn_Exit() {
            Exit();
        }

        /// <summary>
        /// Rebuilds both previews from the current product's prop id.
        /// </summary>
        public void onClickBtn_RePlay() {
            Dictionary<string, object> product = ShopMgr.Instance.GetShopContentByShopId(ctrl.curProductId);
            ResetSheep((long)product["prop_id"]);
        }
        #endregion
    }
}
