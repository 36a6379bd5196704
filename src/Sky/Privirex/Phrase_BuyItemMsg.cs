/*
 * Shows one phrase in a shop list, with a time-limited and a permanent purchase option, and sends
 * the chosen product to PhraseCtrl when the buy button is clicked. Awake caches the child widgets,
 * and setMsgToView binds a PhraseMgr.PhraseItem to them. setMsgToView calls FillProductInfo for
 * price and duration text, and CountSec for the remaining days of an owned limited copy. Update
 * then re-runs CountSec periodically while the bCountSec flag is set. The limitItem and
 * foreverItem fields hold the bound shop entries between setMsgToView and the later refresh or buy
 * click. Each method first runs its static delegate instead of its own body when that delegate is
 * set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
namespace Sky.Privirex {
public class Phrase_BuyItemMsg : IMsg {
    /// <summary>
    /// Raised with this row and the limit toggle's new value; only onToggleChanged_limit invokes
    /// it.
    /// </summary>
    public Action<IMsg, bool> onToggleChanged;
    private UILabel lbl_name;
    private UILabel lbl_left_times;
    private GameObject lbl_left;
    private UILabel lbl_limit_times;
    private UILabel lbl_limit_price;
    private UISprite icon_limit_price;
    private UIToggle tog_limit;
    private UILabel lbl_forever_times;
    private UILabel lbl_forever_price;
    private UISprite icon_forever_price;
    private UIToggle tog_forever;
    private UISprite forever_mark;
    private UIButton btn_buy;
    private Transform trans_chooses;
    private Transform trans_limit;
    private Transform trans_forever;
    private Dictionary<string, object> limitItem;
    private Dictionary<string, object> foreverItem;
    private float lastTime;
    /// <summary>
    /// Set by CountSec only while the limited copy has not expired; it gates the periodic recount
    /// in Update.
    /// </summary>
    private bool bCountSec;
    private static XLua.__Gen_Hotfix_Delegate1 _c__Hitfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate23 __Hitfix0_setMsgToView;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Update;
    private static XLua.__Gen_Hotfix_Delegate115 __Hitfix0_FillProductInfo;
    private static XLua.__Gen_Hotfix_Delegate34 __Hitfix0_CountSec;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_onToggleChanged_limit;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_onToggleChanged_forever;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_onClickBtnBuy;
    public Phrase_BuyItemMsg()
    {
        if (_c__Hitfix0_ctor != null)
        {
            _c__Hitfix0_ctor.Invoke(this);
        }
    }
    protected override void Awake()
    {
        if (__Hitfix0_Awake != null)
        {
            __Hitfix0_Awake.Invoke(this);
            return;
        }
        base.Awake();
        lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
        lbl_left = transform.Find("lbl_time").gameObject;
        lbl_left_times = transform.Find("lbl_time/lbl_time").GetComponent<UILabel>();
        trans_chooses = transform.Find("chooses");
        trans_limit = trans_chooses.Find("limit");
        trans_forever = trans_chooses.Find("forever");
        lbl_limit_times = trans_limit.Find("lbl_days").GetComponent<UILabel>();
        lbl_limit_price = trans_limit.Find("lbl_price").GetComponent<UILabel>();
        icon_limit_price = trans_limit.Find("icon").GetComponent<UISprite>();
        tog_limit = trans_limit.Find("Toggle").GetComponent<UIToggle>();
        lbl_forever_times = trans_forever.Find("lbl_days").GetComponent<UILabel>();
        lbl_forever_price = trans_forever.Find("lbl_price").GetComponent<UILabel>();
        icon_forever_price = trans_forever.Find("icon").GetComponent<UISprite>();
        tog_forever = trans_forever.Find("Toggle").GetComponent<UIToggle>();
        btn_buy = transform.Find("btn_buy").GetComponent<UIButton>();
        forever_mark = transform.Find("forever_mark").GetComponent<UISprite>();
        // NGUI toggles sharing a non-zero group act as radio buttons, so both toggles of one row
        // share a group. Adding 1 keeps the first row (sibling index 0) out of group 0, which
        // means no group. For example, the third row gets group 3.
        tog_forever.group = transform.GetSiblingIndex() + 1;
        tog_limit.group = transform.GetSiblingIndex() + 1;
    }
    public override void setMsgToView(int index,object body)
    {
        if (__Hitfix0_setMsgToView != null)
        {
            __Hitfix0_setMsgToView.Invoke(this, index, body);
            return;
        }
        base.setMsgToView(index,body);
        // body must be an object[] of { bool limitSelected, PhraseItem }; a different shape makes
        // the casts below throw.
        object[] args = body as object[];
        bool limitSelected = (bool)args[0];
        tog_limit.Set(limitSelected);
        tog_forever.Set(!limitSelected);
        PhraseMgr.PhraseItem phrase = args[1] as PhraseMgr.PhraseItem;
        limitItem = phrase.shop_limit;
        foreverItem = phrase.shop_forever;
        lbl_name.text = phrase.name;
        // The countdown labels start hidden; only CountSec turns them back on, and only for an
        // unexpired limited copy.
        lbl_left_times.gameObject.SetActive(false);
        lbl_left.SetActive(false);
        trans_limit.gameObject.SetActive(limitItem != null);
        trans_forever.gameObject.SetActive(foreverItem != null);
        // Without a permanent entry, the method returns here and leaves the button, mark and price
        // labels as the previous binding set them.
        if (foreverItem == null)
        {
            return;
        }
        // CheckExpire returning false for the permanent prop switches the row to its bought state:
        // mark shown, choices hidden, button disabled and relabelled.
        if (!QFramework.QSingleton<PropManager>.Instance.CheckExpire((long)foreverItem["prop_id"]))
        {
            forever_mark.gameObject.SetActive(true);
            lbl_left_times.gameObject.SetActive(false);
            lbl_left.SetActive(false);
            trans_chooses.gameObject.SetActive(false);
            btn_buy.enabled = false;
            btn_buy.GetComponent<UISprite>().spriteName = "icon_btn_blue";
            btn_buy.GetComponentInChildren<UILabel>(true).text = "已购买";
        }
        else
        {
            // The colour, default colour, sprite and label are all reset, because a recycled row
            // may still carry the bought-state look.
            btn_buy.GetComponent<UISprite>().color = new Color(1f, 1f, 1f);
            btn_buy.defaultColor = new Color(1f, 1f, 1f);
            btn_buy.enabled = true;
            btn_buy.GetComponent<UISprite>().spriteName = "icon_btn_green";
            btn_buy.GetComponentInChildren<UILabel>(true).text = "购买";
            trans_chooses.gameObject.SetActive(true);
            forever_mark.gameObject.SetActive(false);
            FillProductInfo(foreverItem, lbl_forever_price, icon_forever_price, lbl_forever_times);
            if (limitItem != null)
            {
                FillProductInfo(limitItem, lbl_limit_price, icon_limit_price, lbl_limit_times);
                CountSec(limitItem, lbl_left_times);
            }
        }
    }
    void Update()
    {
        if (__Hitfix0_Update != null)
        {
            __Hitfix0_Update.Invoke(this);
            return;
        }
        // Time.time is in seconds, so the remaining days are recomputed at most once every 600 s.
        // lastTime starts at 0, so the first recount comes on the first frame at or after 600 s of
        // game time.
        if (bCountSec && Time.time - lastTime >= 600f)
        {
            lastTime = Time.time;
            CountSec(limitItem, lbl_left_times);
        }
    }
    /// <summary>
    /// The lbl_name parameter shadows the field of the same name, so the duration text goes to the
    /// passed days label, not to the phrase name.
    /// </summary>
    void FillProductInfo(System.Collections.Generic.Dictionary<string, object> product, UILabel lbl_price, UISprite icon_price, UILabel lbl_name)
    {
        if (__Hitfix0_FillProductInfo != null)
        {
            __Hitfix0_FillProductInfo.Invoke(this, product, lbl_price, icon_price, lbl_name);
            return;
        }
        int priceType = (int)(long)product["price_type"];
        Dictionary<string, object> priceInfo = PropHelper.Instance.GetPropInfoWithPropId(priceType);
        // The price text has three forms. Prop type 7 shows owned/price, e.g. 3 owned of 10 gives
        // "3/10", with 0 when the currency is absent from PropsDic. Price type 1003 shows
        // price/100 to two decimals, e.g. 1999 gives "19.99". Any other type shows the raw price.
        if ((int)(long)priceInfo["prop_type"] == 7)
        {
            PropManager propManager = QFramework.QSingleton<PropManager>.Instance;
            int owned = propManager.PropsDic.ContainsKey(priceType) ? propManager.PropsDic[priceType].Propnum : 0;
            lbl_price.text = owned + "/" + product["price"].ToString();
        }
        else if (priceType == 1003)
        {
            lbl_price.text = string.Format("{0:0.00}", (int)(long)product["price"] / 100f);
        }
        else
        {
            lbl_price.text = product["price"].ToString();
        }
        icon_price.spriteName = SkyTools.getPropIcon(priceType);
        Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId((int)(long)product["prop_id"]);
        string attr = propInfo["prop_attr"] as string;
        if (!string.IsNullOrEmpty(attr))
        {
            Dictionary<string, object> attrJson = GameUtil.getJsonByString(attr) as Dictionary<string, object>;
            if (attrJson.ContainsKey("expireSec") && attrJson["expireSec"] != null)
            {
                long expireSec = (long)attrJson["expireSec"];
                // expireSec is turned into whole days rounded to the nearest day, e.g. 604800
                // gives 7. A missing or null expireSec, or an empty prop_attr, shows the permanent
                // text instead.
                lbl_name.text = Mathf.RoundToInt(expireSec / 86400f) + "天";
            }
            else
            {
                lbl_name.text = "永久";
            }
        }
        else
        {
            lbl_name.text = "永久";
        }
    }
    void CountSec(System.Collections.Generic.Dictionary<string, object> product, UILabel lbl_leftTime)
    {
        if (__Hitfix0_CountSec != null)
        {
            __Hitfix0_CountSec.Invoke(this, product, lbl_leftTime);
            return;
        }
        // Expects the limited item's prop to be present in PropsDic, looked up by its prop_id.
        PropInv prop = QFramework.QSingleton<PropManager>.Instance.PropsDic[(long)product["prop_id"]];
        // Cleared first, so the Update countdown stops unless the check below finds an unexpired
        // expiry time.
        bCountSec = false;
        if (prop.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec) && prop.AttriDic[PropInv.AttriEnum.expireSec] != null)
        {
            DateTime now = GameUtil.GetNowDateTime();
            DateTime expireTime = GameUtil.CovertIntDateTime((long)prop.AttriDic[PropInv.AttriEnum.expireSec]);
            TimeSpan leftTime = expireTime.Subtract(now);
            if (DateTime.Compare(now, expireTime) > 0)
            {
                lbl_leftTime.gameObject.SetActive(false);
            }
            else
            {
                lbl_left.SetActive(true);
                bCountSec = true;
                lbl_leftTime.gameObject.SetActive(true);
                // Days left are rounded to the nearest whole day, e.g. 3.4 days shows 3. An
                // expired copy hides only the value label, since setMsgToView already hid the
                // container.
                lbl_leftTime.text = Mathf.RoundToInt((float)leftTime.TotalSeconds / 86400f) + "天";
            }
        }
    }
    public void onToggleChanged_limit()
    {
        if (__Hitfix0_onToggleChanged_limit != null)
        {
            __Hitfix0_onToggleChanged_limit.Invoke(this);
            return;
        }
        if (onToggleChanged != null)
        {
            onToggleChanged(this, tog_limit.value);
        }
    }
    public void onToggleChanged_forever()
    {
        if (__Hitfix0_onToggleChanged_forever != null)
        {
            __Hitfix0_onToggleChanged_forever.Invoke(this);
            return;
        }
    }
    public void onClickBtnBuy()
    {
        if (__Hitfix0_onClickBtnBuy != null)
        {
            __Hitfix0_onClickBtnBuy.Invoke(this);
            return;
        }
        int productId;
        // The limit toggle decides the product, and anything else falls back to the permanent
        // entry. The id is stored as a long and narrowed to int.
        if (tog_limit.value)
        {
            productId = (int)(long)limitItem["id"];
        }
        else
        {
            productId = (int)(long)foreverItem["id"];
        }
        PhraseCtrl.Instance.BuyPhrase(productId);
    }
} } 
