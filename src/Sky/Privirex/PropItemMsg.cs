/*
 * Shows one owned item in a grid: its name when the prefab has a name label, its count, its icon
 * and a lock marker. A separate selection marker is switched by setSelect. Refresh re-applies the
 * index and body already stored by the base class through setMsgToView. Each method first runs its
 * static delegate instead of its own body when that delegate is set.
 */
using UnityEngine;
using XLua;
namespace Sky.Privirex {
public class PropItemMsg : IMsg {
    private UILabel lbl_num;
    private UILabel lbl_name;
    private UISprite icon_select;
    private UISprite icon;
    private UISprite icon_bg;
    private Transform lockTrans;
    private static XLua.__Gen_Hotfix_Delegate1 _c__Hitfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Awake;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Refresh;
    private static XLua.__Gen_Hotfix_Delegate23 __Hitfix0_setMsgToView;
    private static XLua.__Gen_Hotfix_Delegate32 __Hitfix0_setSelect;
    public PropItemMsg()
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
        // The name label is optional. Prefabs without one leave lbl_name null, and setMsgToView
        // then skips the name.
        Transform nameTrans = transform.Find("lbl_name");
        if (nameTrans != null)
        {
            lbl_name = nameTrans.GetComponent<UILabel>();
        }
        lbl_num = transform.Find("lbl_num").GetComponent<UILabel>();
        icon_select = transform.Find("icon_select").GetComponent<UISprite>();
        icon = transform.Find("icon").GetComponent<UISprite>();
        lockTrans = transform.Find("lock");
    }
    public override void Refresh()
    {
        if (__Hitfix0_Refresh != null)
        {
            __Hitfix0_Refresh.Invoke(this);
            return;
        }
        // Redraws from the index and body the base class kept from the last setMsgToView call, so
        // the row must have been bound at least once.
        setMsgToView(index, body);
    }
    public override void setMsgToView(int index,object body)
    {
        if (__Hitfix0_setMsgToView != null)
        {
            __Hitfix0_setMsgToView.Invoke(this, index, body);
            return;
        }
        base.setMsgToView(index,body);
        // body must be a PropInv; any other object gives null here and fails at the first property
        // read.
        PropInv prop = body as PropInv;
        if (lbl_name != null)
        {
            lbl_name.text = prop.Name;
            // The name is always drawn in this fixed colour, whatever colour the label had before.
            lbl_name.color = new Color(0.8f, 0.69803923f, 0.17254902f);
            lbl_name.gameObject.SetActive(true);
        }
        lbl_num.text = prop.Propnum.ToString();
        icon.spriteName = SkyTools.getPropIcon(prop.PropId);
        lbl_num.gameObject.SetActive(true);
        icon.gameObject.SetActive(true);
        // The lock overlay follows the item's isLock flag on every bind, so recycled rows do not
        // keep a stale lock.
        lockTrans.gameObject.SetActive(prop.isLock);
    }
    public void setSelect(bool flag)
    {
        if (__Hitfix0_setSelect != null)
        {
            __Hitfix0_setSelect.Invoke(this, flag);
            return;
        }
        icon_select.gameObject.SetActive(flag);
    }
} } 
