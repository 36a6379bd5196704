/*
 * Moves a clipped NGUI scroll view by one item width to the left or right while its clip window
 * stays in place on screen. ShowRight and ShowLeft shift the view's transform by itemWidth and set
 * the panel's clipOffset to the negated x, which scrolls the content by exactly one item. The
 * FinishAction event stores its subscribers in the private finishAction delegate. Each member
 * first runs its static delegate instead of its own body when that delegate is set.
 */
using System;
using UnityEngine;
using XLua;
namespace Sky.Privirex {
public class ShopViewScrollReset : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Must be assigned before ShowRight or ShowLeft is called; both read its transform and its
    /// UIPanel.
    /// </summary>
    public UIScrollView scrollview;
    public bool isLeft;
    public bool isRight;
    /// <summary>
    /// The distance in local units that one ShowRight or ShowLeft call moves the view; it comes
    /// from the serialized field, so it can be set per instance.
    /// </summary>
    public int itemWidth;
    private Action finishAction;
    private static XLua.__Gen_Hotfix_Delegate1 _c__Hitfix0_ctor;
    private static XLua.__Gen_Hotfix_Delegate4 __Hitfix0_add_FinishAction;
    private static XLua.__Gen_Hotfix_Delegate4 __Hitfix0_remove_FinishAction;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Start;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_Update;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_ShowRight;
    private static XLua.__Gen_Hotfix_Delegate1 __Hitfix0_ShowLeft;
    public ShopViewScrollReset()
    {
        if (_c__Hitfix0_ctor != null)
        {
            _c__Hitfix0_ctor.Invoke(this);
        }
    }
    /// <summary>
    /// Custom accessors add to and remove from finishAction, and each accessor is replaced by its
    /// static delegate when that delegate is set.
    /// </summary>
    public event Action FinishAction
    {
        add
        {
            if (__Hitfix0_add_FinishAction != null)
            {
                __Hitfix0_add_FinishAction.Invoke(this, value);
                return;
            }
            finishAction += value;
        }
        remove
        {
            if (__Hitfix0_remove_FinishAction != null)
            {
                __Hitfix0_remove_FinishAction.Invoke(this, value);
                return;
            }
            finishAction -= value;
        }
    }
    void Start()
    {
        if (__Hitfix0_Start != null)
        {
            __Hitfix0_Start.Invoke(this);
            return;
        }
    }
    void Update()
    {
        if (__Hitfix0_Update != null)
        {
            __Hitfix0_Update.Invoke(this);
            return;
        }
    }
    public void ShowRight()
    {
        if (__Hitfix0_ShowRight != null)
        {
            __Hitfix0_ShowRight.Invoke(this);
            return;
        }
        Transform scrollTrans = scrollview.transform;
        // Moving the panel right by itemWidth and offsetting the clip by the same amount keeps the
        // visible window fixed, e.g. x 0 and width 200 give x 200 and clipOffset (-200, 0).
        scrollTrans.localPosition = new Vector3(scrollTrans.localPosition.x + itemWidth, scrollTrans.localPosition.y, scrollTrans.localPosition.z);
        // The clip's y offset is reset to 0 on every shift, so only horizontal scrolling is kept.
        scrollview.GetComponent<UIPanel>().clipOffset = new Vector2(-scrollTrans.localPosition.x, 0f);
    }
    public void ShowLeft()
    {
        if (__Hitfix0_ShowLeft != null)
        {
            __Hitfix0_ShowLeft.Invoke(this);
            return;
        }
        Transform scrollTrans = scrollview.transform;
        // This is the mirror of ShowRight, e.g. x 200 and width 200 give x 0 and clipOffset (0,
        // 0).
        scrollTrans.localPosition = new Vector3(scrollTrans.localPosition.x - itemWidth, scrollTrans.localPosition.y, scrollTrans.localPosition.z);
        scrollview.GetComponent<UIPanel>().clipOffset = new Vector2(-scrollTrans.localPosition.x, 0f);
    }
} } 
