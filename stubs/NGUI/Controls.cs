// Stands in for NGUI's controls (UIButtonColor, UIButton, UIEventTrigger, UIInput, UIToggle, UIProgressBar, UIScrollBar, UICamera, UIDragScrollView): they hold their state and fire their EventDelegate lists.
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer
{
    public enum State { Normal, Hover, Pressed, Disabled }
    public GameObject tweenTarget;
    public Color hover = new Color(0.88f, 0.88f, 0.88f, 1f);
    public Color pressed = new Color(0.72f, 0.72f, 0.72f, 1f);
    public Color disabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);
    public float duration = 0.2f;
    [SerializeField] Color mDefaultColor = Color.white;
    [SerializeField] bool mDefaultSet;
    protected State mState = State.Normal;

    /// <summary>The colour of the target widget in its normal state; setting it recolours the widget.</summary>
    public Color defaultColor
    {
        get { if (!mDefaultSet) { var w = TargetWidget(); if (w != null) mDefaultColor = w.color; mDefaultSet = true; } return mDefaultColor; }
        set { mDefaultColor = value; mDefaultSet = true; var w = TargetWidget(); if (w != null && mState == State.Normal) w.color = value; }
    }
    public virtual State state { get { return mState; } set { SetState(value, false); } }
    public virtual void SetState(State s, bool instant)
    {
        mState = s;
        var w = TargetWidget();
        if (w == null) return;
        // Sets the colour at once and ignores instant and duration, unlike NGUI, which tweens the
        // colour over duration unless instant is true.
        w.color = s == State.Hover ? hover : s == State.Pressed ? pressed : s == State.Disabled ? disabledColor : defaultColor;
    }
    protected UIWidget TargetWidget() { var go = tweenTarget != null ? tweenTarget : gameObject; return go == null ? null : go.GetComponent<UIWidget>(); }
}

public class UIButton : UIButtonColor
{
    /// <summary>The button being clicked while its onClick runs.</summary>
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    public bool dragHighlight;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    [SerializeField] string mNormalSprite;
    [SerializeField] bool mEnabled = true;

    /// <summary>False shows the disabled state; a disabled button ignores clicks.</summary>
    public bool isEnabled
    {
        // Checks no collider, unlike NGUI, where isEnabled reads the enabled state of the button's
        // collider and setting it turns that collider on or off.
        get { return enabled && mEnabled && gameObject.activeInHierarchy; }
        set { mEnabled = value; SetState(value ? State.Normal : State.Disabled, true); }
    }
    public string normalSprite
    {
        get { if (mNormalSprite == null) { var s = GetComponent<UISprite>(); mNormalSprite = s != null ? s.spriteName : ""; } return mNormalSprite; }
        set { mNormalSprite = value; var s = GetComponent<UISprite>(); if (s != null && mState == State.Normal) s.spriteName = value; }
    }
    public override void SetState(State s, bool instant)
    {
        base.SetState(s, instant);
        var sp = GetComponent<UISprite>();
        if (sp == null) return;
        string name = s == State.Hover ? hoverSprite : s == State.Pressed ? pressedSprite : s == State.Disabled ? disabledSprite : mNormalSprite;
        if (!string.IsNullOrEmpty(name)) sp.spriteName = name;
    }

    /// <summary>A click, as NGUI's OnClick message: when enabled, runs onClick with UIButton.current set to this button.</summary>
    public void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); } finally { current = null; }
    }
}

public class UIEventTrigger : MonoBehaviour
{
    public List<EventDelegate> onPress = new List<EventDelegate>();
    public List<EventDelegate> onRelease = new List<EventDelegate>();

    /// <summary>NGUI's OnPress message: runs onPress when pressed, onRelease when let go.</summary>
    void OnPress(bool pressed)
    {
        if (!enabled) return;
        EventDelegate.Execute(pressed ? onPress : onRelease);
    }
}

public class UIInput : MonoBehaviour
{
    public enum InputType { Standard, AutoCorrect, Password }
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename }
    public enum KeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public Validation validation = Validation.None;
    public KeyboardType keyboardType = KeyboardType.Default;
    public int characterLimit;
    public string defaultText = "";
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    [SerializeField] string mValue = "";
    bool mSelected;

    /// <summary>The typed text; setting it (as typing does) shows it on the label and fires onChange when it changes.</summary>
    public string value
    {
        get { return mValue; }
        set
        {
            value = value ?? "";
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (value == mValue) { UpdateLabel(); return; }
            mValue = value;
            UpdateLabel();
            var prev = current; current = this;
            try { EventDelegate.Execute(onChange); } finally { current = prev; }
        }
    }
    public string text { get { return value; } set { this.value = value; } }
    public bool isSelected { get { return mSelected; } set { mSelected = value; selection = value ? this : (selection == this ? null : selection); } }

    /// <summary>Ends typing as the return key does: fires onSubmit.</summary>
    public void Submit()
    {
        var prev = current; current = this;
        try { EventDelegate.Execute(onSubmit); } finally { current = prev; }
    }
    public void RemoveFocus() { isSelected = false; }
    public void UpdateLabel()
    {
        if (label == null) return;
        label.text = string.IsNullOrEmpty(mValue) ? defaultText : (inputType == InputType.Password ? new string('*', mValue.Length) : mValue);
    }
}

public class UIToggle : UIWidgetContainer
{
    public static UIToggle current;
    public static List<UIToggle> list = new List<UIToggle>();

    public int group;
    public UIWidget activeSprite;
    public bool optionCanBeNone;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] bool mIsActive;
    bool started;

    /// <summary>Checked or not; setting it fires onChange, and checking one of a group unchecks the others.</summary>
    public bool value { get { return started ? mIsActive : startsActive; } set { Set(value); } }
    public bool isChecked { get { return value; } set { this.value = value; } }

    void Awake() { list.Add(this); }
    void Start() { if (!started) { started = true; mIsActive = startsActive; Show(); } }
    void OnDestroy() { list.Remove(this); }
    void OnClick() { if (enabled) value = !value; }

    public void Set(bool state)
    {
        if (!started) { startsActive = state; mIsActive = state; started = true; Show(); if (state) UncheckOthers(); return; }
        if (!state && !optionCanBeNone && group != 0 && mIsActive && !AnyOtherChecked()) return;
        if (mIsActive == state) return;
        mIsActive = state;
        if (state) UncheckOthers();
        Show();
        var prev = current; current = this;
        try { EventDelegate.Execute(onChange); } finally { current = prev; }
    }
    void Show() { if (activeSprite != null) activeSprite.alpha = mIsActive ? 1f : 0f; }
    bool AnyOtherChecked() { foreach (var t in list) if (t != this && t.group == group && t.mIsActive) return true; return false; }
    void UncheckOthers() { if (group == 0) return; foreach (var t in list.ToArray()) if (t != this && t.group == group && t.mIsActive) t.Set(false); }
    public static UIToggle GetActiveToggle(int group) { foreach (var t in list) if (t.group == group && t.mIsActive) return t; return null; }
}

public class UIProgressBar : UIWidgetContainer
{
    public static UIProgressBar current;
    public UIWidget foregroundWidget;
    public UIWidget backgroundWidget;
    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] protected float mValue = 1f;

    /// <summary>0..1; setting it (clamped, stepped) fires onChange when it changes and fills the foreground sprite.</summary>
    public float value
    {
        get { return numberOfSteps > 1 ? (float)System.Math.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1) : mValue; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (v == mValue) return;
            mValue = v;
            var fs = foregroundWidget as UIBasicSprite;
            // Only a Filled foreground sprite changes here, and only its fillAmount, unlike NGUI,
            // which also resizes other foreground widgets to show the value.
            if (fs != null && fs.type == UIBasicSprite.Type.Filled) fs.fillAmount = this.value;
            var prev = current; current = this;
            try { EventDelegate.Execute(onChange); } finally { current = prev; }
        }
    }
    public float alpha { get { return foregroundWidget != null ? foregroundWidget.alpha : 1f; } set { if (foregroundWidget != null) foregroundWidget.alpha = value; if (backgroundWidget != null) backgroundWidget.alpha = value; } }
    /// <summary>
    /// Does nothing in this stub, unlike NGUI, where ForceUpdate redraws the foreground (and a
    /// scroll bar's thumb) to match the current value.
    /// </summary>
    public void ForceUpdate() { }
}

public class UIScrollBar : UIProgressBar
{
    [SerializeField] float mSize = 1f;
    public float barSize { get { return mSize; } set { mSize = Mathf.Clamp01(value); } }
    public float scrollValue { get { return value; } set { this.value = value; } }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 delta;
        public GameObject current;
        public GameObject pressed;
    }

    public static UICamera current;
    public static Camera currentCamera;
    public static GameObject hoveredObject;
    public static GameObject selectedObject;
    public static MouseOrTouch currentTouch;
    public static int currentTouchID = -1;
    public static Vector2 lastTouchPosition;
    public static List<UICamera> list = new List<UICamera>();

    public bool useMouse = true;
    public bool useTouch = true;
    public float dragThreshold = 4f;

    /// <summary>The camera of the first enabled UICamera.</summary>
    public static Camera mainCamera { get { foreach (var c in list) if (c != null && c.enabled) return c.GetComponent<Camera>(); return null; } }
    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    void Awake() { list.Add(this); if (currentCamera == null) currentCamera = GetComponent<Camera>(); }
    void OnDestroy() { list.Remove(this); }
}
