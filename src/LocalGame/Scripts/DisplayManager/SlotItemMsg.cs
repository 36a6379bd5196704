/*
 * Draws one item slot from a PropHole. A filled hole shows the bag item's icon, its count and the
 * selection marker. An empty hole shows only a lock icon, and only when locked. prop records the
 * PropInv so other code can read which item the slot holds, or null when it is empty.
 */
namespace Sky.Privirex {
using UnityEngine;
using QFramework;
public class SlotItemMsg : IMsg {
    public PropInv prop;
    UILabel lbl_havNum;
    UIButton icon_btn;
    UISprite icon_bg;
    GameObject icon_select;
    protected override void Awake()
    {
        base.Awake();
        lbl_havNum = transform.Find("lbl_num").GetComponent<UILabel>();
        icon_btn = transform.Find("icon").GetComponent<UIButton>();
        icon_select = transform.Find("icon_select").gameObject;
        icon_bg = transform.GetComponent<UISprite>();
    }
    public override void setMsgToView(int index, object body)
    {
        base.setMsgToView(index, body);
        PropHole hole = body as PropHole;
        if (hole.propnum > 0)
        {
            // The item is looked up in the player's bag by the hole's propId, while the count
            // shown comes from the hole itself.
            prop = QSingleton<PropManager>.Instance.myPropBag[hole.propId];
            string iconName = SkyTools.getPropIcon(prop.PropId);
            icon_btn.GetComponent<UISprite>().spriteName = iconName;
            // normalSprite is set as well, because UIButton puts that sprite back when its state
            // returns to normal.
            icon_btn.normalSprite = iconName;
            lbl_havNum.text = hole.propnum.ToString();
            lbl_havNum.gameObject.SetActive(true);
            icon_btn.gameObject.SetActive(true);
            icon_select.gameObject.SetActive(true);

        }
        else {
           lbl_havNum.gameObject.SetActive(false);
            icon_select.gameObject.SetActive(false);
            icon_btn.gameObject.SetActive(hole.isLock);
            if (hole.isLock) {
                icon_btn.GetComponent<UISprite>().spriteName = "prop_lock";
                icon_btn.normalSprite = "prop_lock";
            }
            // Cleared so an empty slot does not report the item it showed before.
            prop = null;
        }
    }
    /// <summary>
    /// Toggles the selection marker without rebuilding the slot.
    /// </summary>
    public void setSelect(bool flag)
    {
        icon_select.gameObject.SetActive(flag);
    }
}

}//namespace
