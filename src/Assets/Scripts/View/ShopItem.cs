/*
 * Shows one shop product group in the middle of the shop. Setting either CurLimit or SheepFashion
 * stores the value and then redraws the sprite, name, description, price and price-currency icon
 * from the group's first item. Refresh does nothing while the group is null or empty, so the
 * widgets keep whatever they showed before.
 */
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 商店里居中展示的当前商品（同一款的普通与进阶商品归成一组 shopItemUnion）
    /// </summary>
    public class ShopItem : MonoBehaviour
    {
        public UISprite icon;
        public UILabel lbl_name;
        public UILabel lbl_desc;
        public UILabel lbl_price;
        public UISprite icon_price;

        /// <summary>
        /// Starts at LimitShopItem.Limit_Null. Refresh never reads it, so a new value only causes a
        /// redraw of the current group.
        /// </summary>
        private LimitShopItem curLimit = LimitShopItem.Limit_Null;
        private shopItemUnion sheepFashion;

        /// <summary>
        /// 当前的限制方式，赋值后刷新展示
        /// </summary>
        public LimitShopItem CurLimit
        {
            get { return curLimit; }
            set
            {
                curLimit = value;
                Refresh();
            }
        }

        /// <summary>
        /// 当前展示的商品组，赋值后刷新展示
        /// </summary>
        public shopItemUnion SheepFashion
        {
            get { return sheepFashion; }
            set
            {
                sheepFashion = value;
                Refresh();
            }
        }

        //展示组里的第一个商品
        private void Refresh()
        {
            if (sheepFashion == null || sheepFashion.union.Count == 0)
                return;
            shopItemInfo info = sheepFashion.union[0];
            icon.spriteName = SkyTools.getPropImg(info.propId);
            lbl_name.text = info.product_name;
            lbl_desc.text = info.product_desc;
            lbl_price.text = info.price.ToString();
            icon_price.spriteName = SkyTools.getPropIcon(info.price_type);
        }
    }
}
