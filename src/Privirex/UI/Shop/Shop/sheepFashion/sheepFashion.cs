/*
 * Builds one shop item from a string-keyed dictionary of loosely typed values by copying each
 * entry into a typed field, then looks up the item's prop attributes from PropHelper using the
 * copied prop id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Sky.Privirex
{
	[Serializable]
    public class sheepFashion
    {
        public int id;
        public int tab_id;
        public int propId;
        public int count;
        public int price_type;
        public int price;
        public string img_id;
        public string tag;
        public string sky_pay_point;
        public string product_name;
        public string product_desc;
        public PropAttr attr;

        public sheepFashion(Dictionary<string, object> temp)
        {
            // Each numeric value must be stored as a boxed long: (int)(long) unboxes first, so a
            // boxed int or double throws InvalidCastException, and a missing key throws
            // KeyNotFoundException.
            this.id = (int)(long)temp["id"];
            this.tab_id = (int)(long)temp["tab_id"];
            this.propId = (int)(long)temp["prop_id"];
            this.count = (int)(long)temp["count"];
            this.price_type = (int)(long)temp["price_type"];
            this.price = (int)(long)temp["price"];
            this.img_id = (string)temp["img_id"];
            this.tag = (string)temp["tag"];
            this.sky_pay_point = (string)temp["sky_pay_point"];
            this.product_name = (string)temp["product_name"];
            this.product_desc = (string)temp["product_desc"];
            // Must come after propId is assigned, since the lookup reads it.
            this.attr = PropHelper.Instance.GetPropAttr(this.propId);
        }
    }
}
