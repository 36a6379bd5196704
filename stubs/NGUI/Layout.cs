// Stands in for NGUI's layout and scrolling (UIGrid, UITable, UIScrollView, UIWrapContent, UICenterOnChild, SpringPanel, NGUIMath, NGUITools): children really placed, offsets really kept.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal, Vertical, CellSnap }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly;
    public bool hideInactive = true;
    public bool keepWithinPanel;
    public OnReposition onReposition;
    public Comparison<Transform> onCustomSort;
    public bool repositionNow;
    bool started;

    void Start() { started = true; Reposition(); }
    void Update() { if (repositionNow) { repositionNow = false; Reposition(); } }

    /// <summary>The children laid out (active ones only when hideInactive), in sibling order or sorted.</summary>
    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        else if (sorting == Sorting.Custom && onCustomSort != null) list.Sort(onCustomSort);
        return list;
    }
    public Transform GetChild(int index) { var l = GetChildList(); return index >= 0 && index < l.Count ? l[index] : null; }
    public void AddChild(Transform t) { if (t != null) { t.SetParent(transform, false); Reposition(); } }
    public bool RemoveChild(Transform t) { if (t == null || t.parent != transform) return false; t.SetParent(null, false); Reposition(); return true; }

    /// <summary>Places the children in rows (Horizontal: maxPerLine per row, x += cellWidth, y -= cellHeight) or columns (Vertical).</summary>
    public virtual void Reposition()
    {
        repositionNow = false;
        int x = 0, y = 0;
        foreach (var t in GetChildList())
        {
            var z = t.localPosition.z;
            var pos = arrangement == Arrangement.Vertical ? new Vector3(cellWidth * y, -cellHeight * x, z) : new Vector3(cellWidth * x, -cellHeight * y, z);
            t.localPosition = pos;
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
        if (onReposition != null) onReposition();
    }
}

public class UITable : UIWidgetContainer
{
    public enum Direction { Down, Up }
    public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }
    public delegate void OnReposition();

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public bool hideInactive = true;
    public bool keepWithinPanel;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;
    public bool repositionNow;
    /// <summary>Size of a child with no widget bounds (a stand-in default, since nothing is measured from art).</summary>
    public Vector2 defaultCellSize = new Vector2(100, 100);

    void Start() { Reposition(); }
    void LateUpdate() { if (repositionNow) { repositionNow = false; Reposition(); } }

    public List<Transform> GetChildList()
    {
        var list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return list;
    }

    /// <summary>Places the children in a table of `columns` columns (0 = one row), each column as wide and each row as high as its largest child.</summary>
    public void Reposition()
    {
        repositionNow = false;
        var kids = GetChildList();
        int cols = columns > 0 ? columns : Math.Max(1, kids.Count);
        int rows = kids.Count == 0 ? 0 : (kids.Count + cols - 1) / cols;
        var sizes = new Bounds[kids.Count];
        var colW = new float[cols]; var rowH = new float[Math.Max(rows, 1)];
        for (int i = 0; i < kids.Count; i++)
        {
            var b = NGUIMath.CalculateRelativeWidgetBounds(kids[i], kids[i]);
            if (b.size == Vector3.zero) b = new Bounds(Vector3.zero, new Vector3(defaultCellSize.x, defaultCellSize.y, 0));
            sizes[i] = b;
            colW[i % cols] = Mathf.Max(colW[i % cols], b.size.x);
            rowH[i / cols] = Mathf.Max(rowH[i / cols], b.size.y);
        }
        for (int i = 0; i < kids.Count; i++)
        {
            int c = i % cols, r = i / cols;
            float x = padding.x, y = padding.y;
            for (int k = 0; k < c; k++) x += colW[k] + padding.x * 2;
            for (int k = 0; k < r; k++) y += rowH[k] + padding.y * 2;
            var b = sizes[i];
            var pos = new Vector3(x - b.min.x, 0, kids[i].localPosition.z);
            pos.y = direction == Direction.Down ? -y - b.max.y : y - b.min.y;
            kids[i].localPosition = pos;
        }
        if (onReposition != null) onReposition();
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }
    public enum DragEffect { None, Momentum, MomentumAndSpring }
    public enum ShowCondition { Always, OnlyIfNeeded, WhenDragging }
    public delegate void OnDragNotification();

    public static List<UIScrollView> list = new List<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool disableDragIfFits;
    public bool smoothDragStart = true;
    public float momentumAmount = 35f;
    public float scrollWheelFactor = 0.25f;
    public Vector2 customMovement = new Vector2(1, 0);
    public Vector2 contentPivot = Vector2.zero;
    public UIScrollBar horizontalScrollBar;
    public UIScrollBar verticalScrollBar;
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
    public OnDragNotification onDragStarted;
    public OnDragNotification onDragFinished;
    public OnDragNotification onMomentumMove;
    public OnDragNotification onStoppedMoving;
    public Vector3 currentMomentum = Vector3.zero;
    public bool isDragging;
    Vector2 dragAmount;

    public UIPanel panel { get { return GetComponent<UIPanel>(); } }
    public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0); } }
    public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0); } }
    /// <summary>The last drag amount set (0..1 on each axis).</summary>
    public Vector2 DragAmount { get { return dragAmount; } }
    public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }
    /// <summary>The UICenterOnChild that centres this view's content (on the content under the view).</summary>
    public UICenterOnChild centerOnChild { get { return GetComponentInChildren<UICenterOnChild>(); } }

    void Awake() { list.Add(this); }
    void OnDestroy() { list.Remove(this); }

    /// <summary>Moves the view (its transform and the panel's clip offset, opposite ways) by a relative amount.</summary>
    public virtual void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        var p = panel;
        if (p != null) { p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y); p.ClipMoved(); }
    }
    public void MoveAbsolute(Vector3 absolute) { MoveRelative(absolute); }

    /// <summary>Sets the view to a fraction (0..1) of the content's scrollable size: moves the view so the content's edge lines up with the panel's.</summary>
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        dragAmount = new Vector2(Mathf.Clamp01(x), Mathf.Clamp01(y));
        var p = panel;
        var b = bounds;
        Vector2 view = p != null ? p.GetViewSize() : Vector2.zero;
        Vector4 clip = p != null ? p.finalClipRegion : Vector4.zero;
        float spanX = Mathf.Max(0, b.size.x - view.x), spanY = Mathf.Max(0, b.size.y - view.y);
        float targetLeft = b.min.x + spanX * dragAmount.x;
        float targetTop = b.max.y - spanY * dragAmount.y;
        float dx = canMoveHorizontally ? (clip.x - view.x / 2f) - targetLeft : 0f;
        float dy = canMoveVertically ? (clip.y + view.y / 2f) - targetTop : 0f;
        if (dx != 0 || dy != 0) MoveRelative(new Vector3(dx, dy, 0));
        if (updateScrollbars) UpdateScrollbars(false);
    }
    /// <summary>Back to the start: drag amount (0,0) along the movement axes, momentum cleared.</summary>
    public void ResetPosition() { currentMomentum = Vector3.zero; SetDragAmount(0f, 0f, false); }
    public void UpdatePosition() { }
    public void UpdateScrollbars() { UpdateScrollbars(true); }
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        if (horizontalScrollBar != null) horizontalScrollBar.value = dragAmount.x;
        if (verticalScrollBar != null) verticalScrollBar.value = dragAmount.y;
    }
    public void InvalidateBounds() { }
    public bool RestrictWithinBounds(bool instant) { return false; }
    public void DisableSpring() { var sp = GetComponent<SpringPanel>(); if (sp != null) sp.enabled = false; }
    public void Scroll(float delta) { if (canMoveVertically) MoveRelative(new Vector3(0, -delta * scrollWheelFactor * 100f, 0)); else MoveRelative(new Vector3(delta * scrollWheelFactor * 100f, 0, 0)); }
    public void Press(bool pressed) { isDragging = pressed; if (!pressed && onDragFinished != null) onDragFinished(); }
}

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();
    public static SpringPanel current;
    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    /// <summary>Moves the scroll view (or object) towards `target` each frame, moving its panel's clip offset the other way.</summary>
    void Update()
    {
        var pos = transform.localPosition;
        var next = Vector3.Lerp(pos, target, Mathf.Clamp01(strength * Time.deltaTime));
        if ((next - target).sqrMagnitude < 0.0001f) next = target;
        var sv = GetComponent<UIScrollView>();
        if (sv != null) sv.MoveRelative(next - pos); else transform.localPosition = next;
        if (next == target)
        {
            enabled = false;
            if (onFinished != null) { current = this; try { onFinished(); } finally { current = null; } }
        }
    }

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        var sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos; sp.strength = strength; sp.onFinished = null; sp.enabled = true;
        return sp;
    }
}

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    public bool cullContent = true;
    public int minIndex;
    public int maxIndex;
    public bool hideInactive;
    public OnInitializeItem onInitializeItem;
    protected List<Transform> mChildren = new List<Transform>();

    bool started;
    void Start() { started = true; SortBasedOnScrollMovement(); WrapContent(); }

    /// <summary>Collects the children (sibling order) and lines them up itemSize apart along the scroll view's axis.</summary>
    public virtual void SortBasedOnScrollMovement()
    {
        mChildren.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeInHierarchy) mChildren.Add(t);
        }
        var sv = GetComponentInParent<UIScrollView>();
        bool horizontal = sv == null || sv.movement != UIScrollView.Movement.Vertical;
        for (int i = 0; i < mChildren.Count; i++)
        {
            var z = mChildren[i].localPosition.z;
            mChildren[i].localPosition = horizontal ? new Vector3(i * itemSize, 0, z) : new Vector3(0, -i * itemSize, z);
        }
        WrapContent();
    }
    /// <summary>The real (data) index of an item at a local position: position / itemSize along the axis (x, or -y for vertical lists, so that indices count down the list from 0).</summary>
    public int getRealIndex(Vector3 pos)
    {
        var sv = GetComponentInParent<UIScrollView>();
        bool horizontal = sv == null || sv.movement != UIScrollView.Movement.Vertical;
        return horizontal ? Mathf.RoundToInt(pos.x / itemSize) : Mathf.RoundToInt(-pos.y / itemSize);
    }
    public virtual void SortAlphabetically() { SortBasedOnScrollMovement(); }

    /// <summary>Asks onInitializeItem to fill each child: wrap index i, real index from the child's position (as NGUI, negated for vertical lists).</summary>
    public virtual void WrapContent()
    {
        var sv = GetComponentInParent<UIScrollView>();
        bool horizontal = sv == null || sv.movement != UIScrollView.Movement.Vertical;
        for (int i = 0; i < mChildren.Count; i++)
        {
            var t = mChildren[i];
            if (t == null) continue;
            int realIndex = getRealIndex(t.localPosition);
            if (minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex))
            {
                if (onInitializeItem != null) onInitializeItem(t.gameObject, i, realIndex);
            }
        }
    }

    // This game's extended UIWrapContent: the limits are the data range [minIndex, maxIndex) (maxIndex a count),
    // the scroll view's local position is the scroll position (0 = first item at the panel's start edge).

    /// <summary>Items go round: real indices taken modulo the range, and the scroll position is not limited.</summary>
    public bool wrapInCircle;

    bool horizontalList { get { var sv = GetComponentInParent<UIScrollView>(); return sv == null || sv.movement != UIScrollView.Movement.Vertical; } }
    /// <summary>How many whole items the scroll view's panel shows along the axis (at least 1).</summary>
    int visibleCount
    {
        get
        {
            var sv = GetComponentInParent<UIScrollView>();
            var p = sv != null ? sv.panel : null;
            if (p == null || itemSize <= 0) return 1;
            Vector2 view = p.GetViewSize();
            return Mathf.Max(1, Mathf.FloorToInt((horizontalList ? view.x : view.y) / itemSize));
        }
    }
    /// <summary>The scroll position (scroll view local position) in items: -x / itemSize, or y / itemSize for vertical lists.</summary>
    float scrolledItems(Vector3 scrollPos) { return (horizontalList ? -scrollPos.x : scrollPos.y) / itemSize; }
    Vector3 withScrolledItems(Vector3 scrollPos, int items)
    {
        if (horizontalList) scrollPos.x = -items * itemSize; else scrollPos.y = items * itemSize;
        return scrollPos;
    }
    /// <summary>The real index passed to onInitializeItem: modulo the range when wrapInCircle.</summary>
    int dataIndex(int realIndex)
    {
        int count = maxIndex - minIndex;
        if (!wrapInCircle || count <= 0) return realIndex;
        return minIndex + ((realIndex - minIndex) % count + count) % count;
    }
    void collectChildren()
    {
        mChildren.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeInHierarchy) mChildren.Add(t);
        }
    }
    /// <summary>Puts the children at consecutive real indices from `first` and fills each through onInitializeItem (out-of-range indices included: the callback hides those).</summary>
    void placeChildrenFrom(int first)
    {
        for (int i = 0; i < mChildren.Count; i++)
        {
            var t = mChildren[i];
            if (t == null) continue;
            var pos = getRealShouldPos(first + i);
            t.localPosition = new Vector3(pos.x, pos.y, t.localPosition.z);
            if (onInitializeItem != null) onInitializeItem(t.gameObject, i, dataIndex(first + i));
        }
    }
    /// <summary>The first real index the children should cover so that `index` is among them, kept within the limits (unless wrapInCircle).</summary>
    int firstChildIndex(int index)
    {
        if (wrapInCircle) return index;
        return Mathf.Clamp(index, minIndex, Mathf.Max(minIndex, maxIndex - mChildren.Count));
    }
    int currentScrollIndex()
    {
        var sv = GetComponentInParent<UIScrollView>();
        return sv != null ? Mathf.FloorToInt(scrolledItems(sv.transform.localPosition) + 0.001f) : 0;
    }

    /// <summary>The local position (in this wrap's space) of the item with a real index: index * itemSize along x, or down y for vertical lists.</summary>
    public Vector3 getRealShouldPos(int realIndex)
    {
        return horizontalList ? new Vector3(realIndex * itemSize, 0, 0) : new Vector3(0, -realIndex * itemSize, 0);
    }
    /// <summary>Rounds a scroll view position to whole items and keeps it within the limits: from minIndex to the last position that still fills the panel (not limited when wrapInCircle).</summary>
    public void RoundSpringLimit(ref Vector3 scrollPos)
    {
        int items = Mathf.RoundToInt(scrolledItems(scrollPos));
        if (!wrapInCircle) items = Mathf.Clamp(items, minIndex, Mathf.Max(minIndex, maxIndex - visibleCount));
        scrollPos = withScrolledItems(scrollPos, items);
    }
    /// <summary>The scroll view position that shows the item of a real index first, within the limits.</summary>
    public Vector3 getRealIndexShouldSpringPOS(int realIndex)
    {
        var sv = GetComponentInParent<UIScrollView>();
        Vector3 pos = withScrolledItems(sv != null ? sv.transform.localPosition : Vector3.zero, realIndex);
        RoundSpringLimit(ref pos);
        return pos;
    }
    /// <summary>Whether the scroll view can page back towards minIndex.</summary>
    public bool couldSpringBack()
    {
        if (wrapInCircle) return maxIndex > minIndex;
        var sv = GetComponentInParent<UIScrollView>();
        return sv != null && Mathf.RoundToInt(scrolledItems(sv.transform.localPosition)) > minIndex;
    }
    /// <summary>Whether the scroll view can page on towards maxIndex (items left beyond the panel's end).</summary>
    public bool couldSpringForward()
    {
        if (wrapInCircle) return maxIndex > minIndex;
        var sv = GetComponentInParent<UIScrollView>();
        return sv != null && Mathf.RoundToInt(scrolledItems(sv.transform.localPosition)) < maxIndex - visibleCount;
    }
    /// <summary>Whether the scroll view shows the last items (nothing left beyond the panel's end).</summary>
    public bool isInBottom()
    {
        var sv = GetComponentInParent<UIScrollView>();
        return sv != null && Mathf.RoundToInt(scrolledItems(sv.transform.localPosition)) >= maxIndex - visibleCount;
    }
    /// <summary>Lines the children up again from real index 0 (the scroll view at its start) and refills them (as NGUI, none
    /// before Start has collected them).</summary>
    public void ResetChildPositions()
    {
        if (started) collectChildren();
        placeChildrenFrom(firstChildIndex(0));
    }
    /// <summary>Moves the children to cover the items the scroll view now shows and refills them (after the limits or the data changed).</summary>
    public void RefreshChildData()
    {
        collectChildren();
        placeChildrenFrom(firstChildIndex(currentScrollIndex()));
    }
    /// <summary>Moves the children to cover the item of a real index (and those after it) and refills them.</summary>
    public void WrapChildPosWithRealIndex(int realIndex)
    {
        collectChildren();
        placeChildrenFrom(firstChildIndex(realIndex));
    }
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);
    public float springStrength = 8f;
    public float nextPageThreshold;
    public SpringPanel.OnFinished onFinished;
    public OnCenterCallback onCenter;
    GameObject mCenteredObject;

    public GameObject centeredObject { get { return mCenteredObject; } }

    /// <summary>Springs the scroll view above so that `target` sits at the panel's centre.</summary>
    public void CenterOn(Transform target)
    {
        if (target == null) return;
        var sv = GetComponentInParent<UIScrollView>();
        mCenteredObject = target.gameObject;
        if (sv != null)
        {
            var p = sv.panel;
            Vector4 clip = p != null ? p.finalClipRegion : Vector4.zero;
            Vector3 inView = sv.transform.InverseTransformPoint(target.position);
            Vector3 offset = new Vector3(inView.x - clip.x, inView.y - clip.y, 0);
            if (!sv.canMoveHorizontally) offset.x = 0;
            if (!sv.canMoveVertically) offset.y = 0;
            var sp = SpringPanel.Begin(sv.gameObject, sv.transform.localPosition - offset, springStrength);
            sp.onFinished = onFinished;
        }
        if (onCenter != null) onCenter(mCenteredObject);
    }
    /// <summary>Centres on the child nearest the panel's centre.</summary>
    public void Recenter()
    {
        Transform best = null; float bestD = float.MaxValue;
        var sv = GetComponentInParent<UIScrollView>();
        Vector4 clip = sv != null && sv.panel != null ? sv.panel.finalClipRegion : Vector4.zero;
        for (int i = 0; i < transform.childCount; i++)
        {
            var t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy) continue;
            var p = sv != null ? sv.transform.InverseTransformPoint(t.position) : t.localPosition;
            float d = (p.x - clip.x) * (p.x - clip.x) + (p.y - clip.y) * (p.y - clip.y);
            if (d < bestD) { bestD = d; best = t; }
        }
        CenterOn(best);
    }
}

public static class NGUIMath
{
    static Vector3 V3Min(Vector3 a, Vector3 b) { return new Vector3(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), Mathf.Min(a.z, b.z)); }
    static Vector3 V3Max(Vector3 a, Vector3 b) { return new Vector3(Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y), Mathf.Max(a.z, b.z)); }
    /// <summary>Bounds of the widgets under `content` (inclusive), in `relativeTo`'s local space; widgets size from width/height and pivot.</summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive = false, bool considerChildren = true)
    {
        bool any = false; Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (var w in Widgets(content, considerInactive, considerChildren))
        {
            foreach (var c in Corners(w))
            {
                var p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(c));
                if (!any) { min = max = p; any = true; }
                else { min = V3Min(min, p); max = V3Max(max, p); }
            }
        }
        var b = new Bounds(any ? (min + max) * 0.5f : Vector3.zero, any ? max - min : Vector3.zero);
        return b;
    }
    public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, trans, false, true); }
    public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive) { return CalculateRelativeWidgetBounds(trans, trans, considerInactive, true); }
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content) { return CalculateRelativeWidgetBounds(relativeTo, content, false, true); }
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive) { return CalculateRelativeWidgetBounds(relativeTo, content, considerInactive, true); }

    /// <summary>Bounds of the widgets under `trans`, in world space.</summary>
    public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
    {
        bool any = false; Vector3 min = Vector3.zero, max = Vector3.zero;
        foreach (var w in Widgets(trans, false, true))
            foreach (var c in Corners(w))
            {
                var p = w.transform.TransformPoint(c);
                if (!any) { min = max = p; any = true; } else { min = V3Min(min, p); max = V3Max(max, p); }
            }
        return new Bounds(any ? (min + max) * 0.5f : (trans != null ? trans.position : Vector3.zero), any ? max - min : Vector3.zero);
    }

    static IEnumerable<UIWidget> Widgets(Transform content, bool inactive, bool children)
    {
        if (content == null) yield break;
        if (children) { foreach (var w in content.GetComponentsInChildren<UIWidget>(inactive)) yield return w; }
        else { var w = content.GetComponent<UIWidget>(); if (w != null) yield return w; }
    }
    static Vector3[] Corners(UIWidget w)
    {
        Vector2 po = PivotOffset(w.pivot);
        float x0 = -po.x * w.width, y0 = -po.y * w.height;
        return new[] { new Vector3(x0, y0, 0), new Vector3(x0 + w.width, y0 + w.height, 0) };
    }
    /// <summary>The pivot as a fraction of the widget (0,0 bottom-left .. 1,1 top-right).</summary>
    public static Vector2 GetPivotOffset(UIWidget.Pivot pv) { return PivotOffset(pv); }
    static Vector2 PivotOffset(UIWidget.Pivot pv)
    {
        float x = pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Left || pv == UIWidget.Pivot.BottomLeft ? 0f : pv == UIWidget.Pivot.TopRight || pv == UIWidget.Pivot.Right || pv == UIWidget.Pivot.BottomRight ? 1f : 0.5f;
        float y = pv == UIWidget.Pivot.BottomLeft || pv == UIWidget.Pivot.Bottom || pv == UIWidget.Pivot.BottomRight ? 0f : pv == UIWidget.Pivot.TopLeft || pv == UIWidget.Pivot.Top || pv == UIWidget.Pivot.TopRight ? 1f : 0.5f;
        return new Vector2(x, y);
    }
}

public static class NGUITools
{
    /// <summary>A new empty child of `parent` (or a copy of `prefab` under it), with local position zero, no rotation, unit scale, parent's layer.</summary>
    public static GameObject AddChild(GameObject parent)
    {
        var go = new GameObject();
        if (parent != null) { go.transform.SetParent(parent.transform, false); go.layer = parent.layer; }
        Reset(go.transform);
        return go;
    }
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        if (prefab == null) return AddChild(parent);
        var go = Object.Instantiate(prefab, parent != null ? parent.transform : null);
        if (parent != null) go.layer = parent.layer;
        Reset(go.transform);
        return go;
    }
    public static T AddChild<T>(GameObject parent) where T : Component { var go = AddChild(parent); go.name = typeof(T).Name; return go.AddComponent<T>(); }
    static void Reset(Transform t) { t.localPosition = Vector3.zero; t.localRotation = Quaternion.identity; t.localScale = Vector3.one; }

    public static void SetActive(GameObject go, bool state) { SetActive(go, state, true); }
    public static void SetActive(GameObject go, bool state, bool compatibilityMode) { if (go != null) go.SetActive(state); }
    public static void SetActiveSelf(GameObject go, bool state) { if (go != null && go.activeSelf != state) go.SetActive(state); }
    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }
    public static void SetActiveChildren(GameObject go, bool state) { if (go == null) return; for (int i = 0; i < go.transform.childCount; i++) go.transform.GetChild(i).gameObject.SetActive(state); }

    /// <summary>Destroys every child of `t` (at frame end, as Object.Destroy) and unparents them now.</summary>
    public static void DestroyChildren(Transform t)
    {
        if (t == null) return;
        while (t.childCount > 0) { var c = t.GetChild(0); c.SetParent(null, false); Object.Destroy(c.gameObject); }
    }
    public static void Destroy(Object obj) { if (obj != null) { var go = obj as GameObject; if (go != null) go.transform.SetParent(null, false); Object.Destroy(obj); } }
    public static void DestroyImmediate(Object obj) { Destroy(obj); }
    public static T FindInParents<T>(GameObject go) where T : Component { return go == null ? null : go.GetComponentInParent<T>(); }
    public static T FindInParents<T>(Transform t) where T : Component { return t == null ? null : t.GetComponentInParent<T>(); }
    public static T AddMissingComponent<T>(this GameObject go) where T : Component { var c = go.GetComponent<T>(); return c != null ? c : go.AddComponent<T>(); }
    public static int CalculateNextDepth(GameObject go)
    {
        int d = -1;
        foreach (var w in go.GetComponentsInChildren<UIWidget>(true)) d = Mathf.Max(d, w.depth);
        return d + 1;
    }
    public static void MarkParentAsChanged(GameObject go) { }
    public static void BringForward(GameObject go) { }
    public static void PushBack(GameObject go) { }
    public static void ImmediatelyCreateDrawCalls(GameObject root) { }
}
