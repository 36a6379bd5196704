/*
 * Shows one owned item in a renewal list, with its name, icon or phrase text, description and
 * price, plus renew and remove buttons. Awake caches the widgets and wires both buttons, and the
 * remove button calls onClickRemove, which passes this row to RemoveNotify. setMsgToView reads a
 * shop product dictionary, looks up the prop's info, and chooses between a phrase layout for prop
 * type 12 and a product layout for other types. For phrases it appends a duration or use-count
 * suffix. Each method first runs its static delegate instead of its own body when that delegate is
 * set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
namespace Sky.Privirex {
public partial class RenewItemMsg : IMsg {
    private UILabel lbl_name;
    private UILabel lbl_phrase;
    private UISprite icon;
    private UILabel lbl_desc;
    private UISprite icon_price;
    private UILabel lbl_price;
    private UIButton btn_renew;
    private UIButton btn_remove;
    /// <summary>
    /// Listener for the remove button, called with this row so the owner can take it out of the
    /// list.
    /// </summary>
    public Action<IMsg> RemoveNotify;
    private static XLua.__Gen_Hotfix_Delegate1 _c__Hitfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate23 __Hitfix0_setMsgToView;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_onClickRemove;
    public RenewItemMsg()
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
        icon = transform.Find("content/icon").GetComponent<UISprite>();
        lbl_phrase = transform.Find("content/lbl_phrase").GetComponent<UILabel>();
        lbl_desc = transform.Find("lbl_desc").GetComponent<UILabel>();
        icon_price = transform.Find("icon_price").GetComponent<UISprite>();
        lbl_price = transform.Find("lbl_price").GetComponent<UILabel>();
        btn_renew = transform.Find("btn_renew").GetComponent<UIButton>();
        btn_remove = transform.Find("btn_remove").GetComponent<UIButton>();
        // The renew button is wired to onClickBtn and the remove button to onClickRemove; both are
        // added in Awake, so each row gets them once.
        btn_renew.onClick.Add(new EventDelegate(onClickBtn));
        btn_remove.onClick.Add(new EventDelegate(onClickRemove));
    }
    public override void setMsgToView(int index,object body)
    {
        if (__Hitfix0_setMsgToView != null)
        {
            __Hitfix0_setMsgToView.Invoke(this, index, body);
            return;
        }
        base.setMsgToView(index,body);
        // body must be a product dictionary with prop_id, price_type and price stored as long,
        // plus name, image and description entries for products that are not phrases.
        Dictionary<string, object> product = body as Dictionary<string, object>;
        long propId = (long)product["prop_id"];
        // The indexer requires propId to be a key of PropsDic.
        PropInv prop = QFramework.QSingleton<PropManager>.Instance.PropsDic[propId];
        if (prop == null)
        {
            Debug.Log("PropNull " + propId);
        }
        Dictionary<string, object> propInfo = PropHelper.Instance.GetPropInfoWithPropId((int)propId);
        int propType = (int)(long)propInfo["prop_type"];
        // Type 12 uses the phrase layout: a fixed prefix, with the phrase text in its own label
        // and the icon and description hidden. Other types show the product's name, icon sprite
        // and description.
        if (propType == 12)
        {
            lbl_name.text = "短语-";
            lbl_phrase.text = prop.Name;
            icon.gameObject.SetActive(false);
            lbl_phrase.gameObject.SetActive(true);
            lbl_desc.gameObject.SetActive(false);
        }
        else
        {
            lbl_name.text = product["product_name"] as string;
            icon.spriteName = product["img_id"] as string;
            lbl_desc.text = product["product_desc"] as string;
            icon.gameObject.SetActive(true);
            lbl_phrase.gameObject.SetActive(false);
            lbl_desc.gameObject.SetActive(true);
        }
        int priceType = (int)(long)product["price_type"];
        Dictionary<string, object> priceInfo = PropHelper.Instance.GetPropInfoWithPropId(priceType);
        // These are the same three price formats as in the phrase purchase row: owned/price for
        // currency type 7, price/100 to two decimals for type 1003, and the raw price otherwise.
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
        string attr = propInfo["prop_attr"] as string;
        if (!string.IsNullOrEmpty(attr))
        {
            Dictionary<string, object> attrJson = GameUtil.getJsonByString(attr) as Dictionary<string, object>;
            // Suffixes go only onto phrase names. expireSec is rounded up to days, e.g. 129600 s
            // (1.5 days) gives 2. If expireSec is missing or null, useTimes is appended with a
            // count suffix instead.
            if (attrJson.ContainsKey("expireSec") && attrJson["expireSec"] != null)
            {
                long expireSec = (long)attrJson["expireSec"];
                if (propType == 12)
                {
                    lbl_name.text += Mathf.CeilToInt(expireSec / 86400f) + "天";
                }
            }
            else if (attrJson.ContainsKey("useTimes") && attrJson["useTimes"] != null)
            {
                long useTimes = (long)attrJson["useTimes"];
                if (propType == 12)
                {
                    lbl_name.text += useTimes + "次";
                }
            }
        }
        else if (propType == 12)
        {
            lbl_name.text += "永久";
        }
    }
    public void onClickRemove()
    {
        if (__Hitfix0_onClickRemove != null)
        {
            __Hitfix0_onClickRemove.Invoke(this);
            return;
        }
        if (RemoveNotify != null)
        {
            RemoveNotify(this);
        }
    }
} } 
