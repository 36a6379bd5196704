// Stands in for NGUI's widgets (UIRect, UIWidget, UILabel, UISprite, UITexture, UIAtlas, UIPanel, UIRoot): they hold what the game sets; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// UI widgets and panels only store what the game sets, some values clamped, and their layout, text
/// and draw methods do nothing. finalAlpha multiplies alphas up the parent chain, and a panel's
/// clip corners come from baseClipRegion shifted by clipOffset.
/// </summary>
public abstract class UIRect : MonoBehaviour
{
    /// <summary>One side's anchor: its offset in pixels (kept; the stand-in does no anchoring layout). A value, so that a copied widget keeps its own.</summary>
    public struct AnchorPoint
    {
        public int absolute;
    }
    public AnchorPoint leftAnchor;
    public AnchorPoint rightAnchor;

    public abstract float alpha { get; set; }
    /// <summary>Alpha times the alphas of the UIRects above it.</summary>
    public float finalAlpha
    {
        get
        {
            float a = alpha;
            var p = transform.parent;
            while (p != null) { var r = p.GetComponent<UIRect>(); if (r != null) return a * r.finalAlpha; p = p.parent; }
            return a;
        }
    }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    public Color color = Color.white;
    public int depth;
    public Pivot pivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;

    public override float alpha { get { return color.a; } set { var c = color; c.a = value; color = c; } }
    public virtual int width { get { return mWidth; } set { mWidth = value < 2 ? 2 : value; } }
    public virtual int height { get { return mHeight; } set { mHeight = value < 2 ? 2 : value; } }
    public Vector2 localSize { get { return new Vector2(width, height); } }
    public void SetDimensions(int w, int h) { width = w; height = h; }
    public virtual Material material { get; set; }
    public virtual void MakePixelPerfect() { }
    public void MarkAsChanged() { }
}

public class UILabel : UIWidget
{
    public enum Effect { None, Shadow, Outline, Outline8 }
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";
    public int fontSize = 16;
    public Effect effectStyle = Effect.None;
    public Color effectColor = Color.black;
    public Vector2 effectDistance = new Vector2(1, 1);
    public Overflow overflowMethod = Overflow.ShrinkContent;
    public bool supportEncoding = true;
    public int spacingX;
    public int spacingY;
    public int maxLineCount;
    public Color gradientTop = Color.white;
    public Color gradientBottom = Color.white;
    public bool applyGradient;
    public Object trueTypeFont;
    public Object bitmapFont;

    /// <summary>The label's text (null is kept as "").</summary>
    public string text { get { return mText; } set { mText = value ?? ""; } }

    public void ProcessText() { }
    public void UpdateNGUIText() { }
    /// <summary>
    /// Always gives the widget's size, not the size of the printed text as in NGUI.
    /// </summary>
    public Vector2 printedSize { get { return new Vector2(width, height); } }
}

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public List<string> spriteNames = new List<string>();
    public List<string> GetListOfSprites() { return new List<string>(spriteNames); }
}

public abstract class UIBasicSprite : UIWidget
{
    public enum Type { Simple, Sliced, Tiled, Filled, Advanced }
    public enum FillDirection { Horizontal, Vertical, Radial90, Radial180, Radial360 }
    public enum Flip { Nothing, Horizontally, Vertically, Both }

    public Type type = Type.Simple;
    public FillDirection fillDirection = FillDirection.Radial360;
    public Flip flip = Flip.Nothing;
    public bool invert;
    [SerializeField] float mFillAmount = 1f;
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite
{
    [SerializeField] string mSpriteName = "";
    public UIAtlas atlas;

    /// <summary>The name of the sprite shown (from the atlas).</summary>
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value ?? ""; } }
    public bool isValid { get { return !string.IsNullOrEmpty(mSpriteName); } }
}

public class UITexture : UIBasicSprite
{
    public Texture mainTexture;
    public Material material;
}

public class UIPanel : UIRect
{
    public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }

    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    public int sortingOrder;
    public Clipping clipping = Clipping.None;
    public Vector2 clipOffset;
    public Vector4 baseClipRegion = new Vector4(0, 0, 300, 200);
    public Vector2 clipSoftness = new Vector2(4, 4);

    public delegate void OnClippingMoved(UIPanel panel);
    /// <summary>Called when the clip offset changes (as a scroll view moves).</summary>
    public OnClippingMoved onClipMove;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    /// <summary>The clip region's corners in world space: bottom-left, top-left, top-right, bottom-right.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            var r = finalClipRegion;
            float x0 = r.x - r.z / 2f, y0 = r.y - r.w / 2f, x1 = r.x + r.z / 2f, y1 = r.y + r.w / 2f;
            return new[] { transform.TransformPoint(new Vector3(x0, y0, 0)), transform.TransformPoint(new Vector3(x0, y1, 0)), transform.TransformPoint(new Vector3(x1, y1, 0)), transform.TransformPoint(new Vector3(x1, y0, 0)) };
        }
    }
    internal void ClipMoved() { if (onClipMove != null) onClipMove(this); }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Vector4 finalClipRegion { get { return new Vector4(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y, baseClipRegion.z, baseClipRegion.w); } }
    /// <summary>
    /// Always the clip region's size, even with no clipping, where NGUI gives the screen size.
    /// </summary>
    public Vector2 GetViewSize() { return new Vector2(baseClipRegion.z, baseClipRegion.w); }
    public void Refresh() { }
    public void RebuildAllDrawCalls() { }
    public void SetDirty() { }

    public static UIPanel Find(Transform trans)
    {
        while (trans != null) { var p = trans.GetComponent<UIPanel>(); if (p != null) return p; trans = trans.parent; }
        return null;
    }
}

public class UIRoot : MonoBehaviour
{
    public enum Scaling { Flexible, Constrained, ConstrainedOnMobiles }
    public Scaling scalingStyle = Scaling.Constrained;
    public int manualWidth = 1280;
    public int manualHeight = 720;
    public int minimumHeight = 320;
    public int maximumHeight = 1536;
    public bool fitWidth;
    public bool fitHeight = true;
    /// <summary>
    /// Always manualHeight, whereas NGUI works it out from the scaling style and the screen.
    /// </summary>
    public int activeHeight { get { return manualHeight; } }
    public static List<UIRoot> list = new List<UIRoot>();
    void OnEnable() { list.Add(this); }
    void OnDisable() { list.Remove(this); }
}
