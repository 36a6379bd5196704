/*
 * Fills one in-app purchase shop row from the same two-element body, a product dictionary plus a
 * PropInv, and formats the price by currency. Price type 1003 is shown in hundredths with the
 * "RMB" sprite at 45x45, and any other type as a whole number with that currency's icon at 66x66.
 */
namespace Sky.Privirex
{
using UnityEngine;
using System.Collections.Generic;

public class Shop_IapItemMsg : IMsg
{
    /// <summary>
    /// These widgets are public and are not looked up in Awake, so they must be assigned on the
    /// prefab.
    /// </summary>
    public UILabel lbl_desc;
    public UILabel lbl_price;

    public UISprite icon_price;
    public UISprite icon;

    protected override void Awake()
    {
        base.Awake();
    }
    public override void setMsgToView(int index, object body)
    {
        base.setMsgToView(index, body);

        object[] bodyObjs = body as object[];
        
        Dictionary<string, object> prop = bodyObjs[0] as Dictionary<string, object>;
        PropInv bag = bodyObjs[1] as PropInv;
        if ( bag == null || prop == null)
            return;
        lbl_desc.text = prop["product_desc"] as string;
        icon.spriteName = prop["img_id"] as string;
        float price = (int)(long)prop["price"];
        int priceId = (int)(long)prop["price_type"];
        if (priceId == 1003)
        {
            // A stored price of 600 displays as "6.00" here, while other currencies show 600 as
            // "600".
            price = price / 100;
            lbl_price.text = string.Format("{0:0.00}", price);
            icon_price.spriteName = "RMB";
            icon_price.width = 45;
            icon_price.height = 45;
        }
        else {
            lbl_price.text = string.Format("{0:0}", price);
            icon_price.spriteName = SkyTools.getPropIcon(priceId);
            icon_price.width = 66;
            icon_price.height = 66;
        }
    }
}
}
