/*
 * Fills one shop row for a head or fashion item from a two-element body: the product's config
 * dictionary and the player's PropInv for that prop. setMsgToView sets the icon, name and
 * description, and a price label whose format depends on the price prop. It then decides whether
 * the item is equipped, picks the buy or equip button, and writes a remaining-time or
 * remaining-uses label. When the item expires in less than a day it sets bCountSec, and Update
 * then calls Refresh about once a second so the countdown text is rebuilt.
 */
namespace Sky.Privirex{
using System;
using UnityEngine;
using System.Collections.Generic;
using QFramework;
public class Shop_HeadItemMsg : IMsg{

    UISprite icon_mark;
    UISprite icon_head;
    UISprite icon_hook;
    UISprite icon_equiped;
    UISprite icon_price;
    UILabel lbl_name;
    UILabel lbl_desc;
    UILabel lbl_price;
    UILabel lbl_leftTimes;
    UIButton btn_buy;
    UIButton btn_equip;

    /// <summary>
    /// Set by setMsgToView only when the expiry is less than a day away and has not passed; Update
    /// ticks only while it is true.
    /// </summary>
    bool bCountSec ;
    /// <summary>
    /// Time.time of the last Refresh that Update triggered, used to space refreshes at least one
    /// second apart.
    /// </summary>
    float lastTime;
    /// <summary>
    /// Each child name must exist in the prefab; Transform.Find returns null otherwise and the
    /// chained GetComponent throws.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        icon_mark = transform.Find("mark_icon").GetComponent<UISprite>();
        icon_head = transform.Find("icon").GetComponent<UISprite>();
        icon_hook = transform.Find("hook_icon").GetComponent<UISprite>();
        icon_equiped = transform.Find("equiped_icon").GetComponent<UISprite>();
        lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
        lbl_desc = transform.Find("lbl_desc").GetComponent<UILabel>();
        btn_buy = transform.Find("btn_buy").GetComponent<UIButton>();
        btn_equip = transform.Find("btn_equip").GetComponent<UIButton>();
        lbl_leftTimes = transform.Find("lbl_leftTimes").GetComponent<UILabel>();

        // The price icon and price label live under the buy button, not under the row root.
        icon_price = btn_buy.transform.Find("icon_coin").GetComponent<UISprite>();
        lbl_price = btn_buy.transform.Find("lbl_price").GetComponent<UILabel>();
    }
    public override void setMsgToView(int index, object body)
    {
        base.setMsgToView(index, body);

        // body must be an object[] with the product dictionary at [0] and the PropInv at [1].
        object[] bodyObjs = body as object[];

        Dictionary<string, object> prop = bodyObjs[0] as Dictionary<string, object>;
        PropInv myPro = bodyObjs[1] as PropInv;

     
        Dictionary<string, object> proDic = PropHelper.Instance.GetPropInfoWithPropId(myPro.PropId);
        if (prop == null || myPro == null)
            return;
        icon_head.spriteName = SkyTools.getPropImg(myPro.PropId);
        lbl_name.text = prop["product_name"] as string;
        lbl_desc.text = prop["product_desc"] as string;
        // Config numbers arrive boxed as long, so they are unboxed to long before narrowing; a
        // direct (int) unbox of a boxed long would throw InvalidCastException.
        float price = (int)(long)prop["price"];
        int priceId = (int)(long)prop["price_type"];
        Dictionary<string, object> pDic = PropHelper.Instance.GetPropInfoWithPropId(priceId);
        // When the currency prop has prop_type 7, the label shows owned/required: holding 3 with a
        // price of 10 gives "3/10", and a currency missing from PropsDic counts as 0.
        if ((int)(long)pDic["prop_type"] == 7) {
            int hvaNum = QSingleton<PropManager>.Instance.PropsDic.ContainsKey(priceId) ? QSingleton<PropManager>.Instance.PropsDic[priceId].Propnum:0;
            lbl_price.text = hvaNum + "/" + prop["price"].ToString();
        }
        else if (priceId ==1003) {
            // Price id 1003 is stored in hundredths, so 1999 displays as "19.99".
            lbl_price.text = string.Format("{0:0.00}", price / 100);
        }
        else {
            lbl_price.text = prop["price"].ToString();
        }
        icon_price.spriteName = SkyTools.getPropIcon(priceId);
        // A non-empty tag is used directly as the sprite name of the corner mark.
        string markId = prop["tag"] as string;
        if (!string.IsNullOrEmpty(markId))
        {
            icon_mark.spriteName = markId;
            icon_mark.gameObject.SetActive(true);
        }
        else
        {
            icon_mark.gameObject.SetActive(false);
        }

        bool isEquip = false;
        // prop_type 6 items count as equipped when they match the user's headId; every other type
        // asks FashionMgr.
        if ((int)(long)proDic["prop_type"] == 6) {
            isEquip = myPro.PropId == NetworkGameData.Users.headId;
        }
        else {
            isEquip = FashionMgr.Instance.CheckFashionIsUsing(myPro.PropId);
        }
        icon_hook.gameObject.SetActive( isEquip );
        icon_equiped.gameObject.SetActive(isEquip);
        // Buy shows for unowned items and equip for owned ones; neither shows while the item is
        // equipped.
        btn_buy.gameObject.SetActive(myPro.Propnum <= 0 && !isEquip);
        btn_equip.gameObject.SetActive(myPro.Propnum > 0 && !isEquip);
        //更新剩余时间
        string curTimeInfo = string.Empty;
        // Reset on every call so that a row reused for a non-countdown item stops ticking.
        bCountSec = false;
        if (myPro.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec)) {
            if (myPro.AttriDic[PropInv.AttriEnum.expireSec] != null)
            {
                DateTime dt = GameUtil.GetNowDateTime();
                DateTime leftTime = GameUtil.CovertIntDateTime((long)myPro.AttriDic[PropInv.AttriEnum.expireSec]);
                TimeSpan ts2 = leftTime.Subtract( dt ) ;
                // An expired item is offered for purchase again, though ownership is not rechecked
                // here.
                if (dt > leftTime)
                {
                    curTimeInfo = string.Empty;//时间到了 但是物理道具 没有立即验证 ，需要适当的时候 一定要通过服务器来验证 比如道具使用时候
                    btn_equip.gameObject.SetActive(false);
                    icon_equiped.gameObject.SetActive(false);
                    btn_buy.gameObject.SetActive(true);
                } else  if ( ts2.TotalDays >= 1 )
                {
                    // Mathf.RoundToInt rounds the day count, so 2.6 days shows 3 and 1.4 days
                    // shows 1.
                    curTimeInfo = "剩余时间：" + Mathf.RoundToInt((float)ts2.TotalDays) + "天";
                }
                else if ( ts2.TotalMinutes >= 60 )
                {
                    Debug.Log("more than 60");
                    // From one hour up to a day the label shows hours:minutes, e.g. 5 hours 7
                    // minutes as "05:07".
                    curTimeInfo = "剩余时间：" + string.Format( "{0:00}:{1:00}",  ts2.Hours, ts2.Minutes );
                    bCountSec = true;

                }else {
                    // Under an hour it switches to minutes:seconds, e.g. 4 minutes 9 seconds as
                    // "04:09".
                    curTimeInfo = "剩余时间："+ string.Format( "{0:00}:{1:00}",  ts2.Minutes, ts2.Seconds );
                    bCountSec = true;
                }
            }
        }
        else if(myPro.AttriDic.ContainsKey(PropInv.AttriEnum.useTimes)) {
            if (myPro.AttriDic[PropInv.AttriEnum.useTimes] != null) {
                // A remaining use count of zero or less hides equip and shows buy, the same as an
                // expired item.
                int num = (int)myPro.AttriDic[PropInv.AttriEnum.useTimes];
                curTimeInfo = "剩余次数：" + num + "次";

                if (num <= 0) {
                    btn_equip.gameObject.SetActive(false);
                    icon_equiped.gameObject.SetActive(false);
                    btn_buy.gameObject.SetActive(true);
                }
            }
        }
        else {
            // When neither attribute is present, the item is treated as permanent.
            curTimeInfo = "永久" ;
        }
        lbl_leftTimes.text = curTimeInfo;
        // The time or uses label is shown only for owned items.
        lbl_leftTimes.gameObject.SetActive(myPro.Propnum > 0);
        int proType = (int)(long)proDic["prop_type"];
        // prop_type 5 rows keep their own UIButton clickable and relabel the equipped badge while
        // the item is worn.
        if (proType == 5)
        {
            UIButton btn = gameObject.GetComponent<UIButton>();
            btn.enabled = true;
            if (isEquip)
            {
                icon_equiped.gameObject.transform.Find("lbl_desc").GetComponent<UILabel>().text ="卸下装扮";
            }
        }
        else if (proType == 6) {
            // prop_type 6 rows disable the row button; the worn one also disables its badge's
            // button state and collider so it cannot be tapped.
            UIButton btn = gameObject.GetComponent<UIButton>();
            btn.enabled = false;
            if (isEquip) {
                icon_equiped.gameObject.GetComponent<UIButton>().state = UIButtonColor.State.Disabled;
                icon_equiped.gameObject.GetComponent<BoxCollider>().enabled = false;
                icon_equiped.gameObject.transform.Find("lbl_desc").GetComponent<UILabel>().text = "已装扮";
            }
        }
    }
    void Update() {
        if (bCountSec) {
            // Limits Refresh to once per second while the countdown is active.
            if (Time.time - lastTime >= 1) {
                lastTime = Time.time;
                Refresh();
            }
        }
    }
}
}
