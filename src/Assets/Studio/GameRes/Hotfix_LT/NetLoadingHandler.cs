/*
 * Shows a network-wait overlay as a lazily created singleton. The static Show and Out go through
 * SetActive, which queues a delayed reveal of the spinner icon and schedules an automatic SelfOut
 * after 25 seconds. Update runs the queued reveal once `delay` seconds of real time have passed.
 * While the view is enabled, Update also steps a four-shade gradient across the icon's child
 * sprites every animSpeed seconds.
 */
using QFramework;
using UnityEngine;
using System;
using System.Collections;

namespace Sky.Privirex
{
public class NetLoadingHandler : IView
{
    public static readonly string PrefabName = "NetLoading";

    static NetLoadingHandler instance;
    public static NetLoadingHandler Instance
    {
        get
        {
            if (instance == null)
                instance = InitInstance<NetLoadingHandler>(PrefabName);
            return instance;
        }
    }

    /// <summary>
    /// Update calls this once, then clears it. InvokeTime is the realtimeSinceStartup value at the
    /// moment it was queued.
    /// </summary>
    private Action InvokeCall;
    private float InvokeTime;

    /// <summary>
    /// Unscaled seconds accumulated since the last animation step.
    /// </summary>
    private float LoadingAnimTime;
    private bool LoadingAnimCall = false;

    public float delay = 0.5f;
    private UISprite[] icons;

    public float animSpeed = 0.3f;
    public int curIndex = 0;
    /// <summary>
    /// The shades run from white to dark gray: col[0] colors curIndex, and each later entry colors
    /// the icon one step behind it.
    /// </summary>
    public Color[] col;

    private GameObject icon_obj;

    public bool ShowIcon { get; private set; }

    protected override void Awake()
    {
        base.Awake();
        icon_obj = transform.Find("content/icon").gameObject;
        col = new Color[] { new Color(1, 1, 1, 1), new Color(0.7686275f, 0.7686275f, 0.7686275f, 1),
        new Color(0.6039216f, 0.6039216f, 0.6039216f, 1), new Color(0.4196078f, 0.4196078f, 0.4196078f, 1)};
        CacheIcons();
    }

    /// <summary>
    /// Enabling and disabling the object gates the animation step in Update.
    /// </summary>
    void OnEnable()
    {
        LoadingAnimCall = true;
    }

    void OnDisable()
    {
        LoadingAnimCall = false;
    }

    private void CacheIcons()
    {
        icons = new UISprite[icon_obj.transform.childCount];
        for (int i = 0, imax = icons.Length; i < imax; ++i)
        {
            icons[i] = icon_obj.transform.GetChild(i).GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// Does the same step as Update, but waits animSpeed seconds between steps.
    /// </summary>
    IEnumerator LoadingAnim()
    {
        while (true)
        {
            yield return new WaitForSeconds(animSpeed);
            {
                for (int i = 0, imax = col.Length; i < imax; ++i)
                {
                    int tIndex = (curIndex - i + icons.Length) % icons.Length;
                    icons[tIndex].color = col[i];
                }
                curIndex = ((curIndex + 1) % icons.Length + icons.Length) % icons.Length;
            }
        }
    }

    public override void Enter()
    {

    }

    public override void Exit()
    {

    }

    public static void Show()
    {
        if (Instance != null)
        {
            Instance.ShowIcon = true;
            Instance.SetActive(true);
        }
    }

    void Update()
    {
        // Real time ignores timeScale. With delay 0.5, a view shown and hidden again within half a
        // second never reveals its icon.
        if (InvokeCall != null && Time.realtimeSinceStartup - InvokeTime > delay)
        {
            InvokeCall();
            InvokeCall = null;
            InvokeTime = 0f;
        }

        if (LoadingAnimCall)
        {
            LoadingAnimTime += Time.unscaledDeltaTime;
            if (LoadingAnimTime > animSpeed)
            {
                LoadingAnimTime = 0.0f;
                // For example, with 8 icons and curIndex 2, shades 0 to 3 land on icons 2, 1, 0
                // and 7.
                for (int i = 0, imax = col.Length; i < imax; ++i)
                {
                    int tIndex = (curIndex - i + icons.Length) % icons.Length;
                    icons[tIndex].color = col[i];
                }
                // Advances to the next icon and wraps from the last icon back to 0.
                curIndex = ((curIndex + 1) % icons.Length + icons.Length) % icons.Length;
            }
        }
    }

    private void ActiveLoadingIcon()
    {
        // The icon is only revealed while ShowIcon is still set.
        if (ShowIcon)
            icon_obj.SetActive(true);
    }

    public static void Out()
    {
        if (Instance != null)
        {
            Instance.ShowIcon = false;
            Instance.SetActive(false);
        }
    }

    public void SelfOut()
    {
        ShowIcon = false;
        SetActive(false);
    }

    public override void SetActive(bool active)
    {
        gameObject.SetActive(active);
        ShowIcon = active;

        if (ShowIcon)
        {
            InvokeCall = ActiveLoadingIcon;
            InvokeTime = Time.realtimeSinceStartup;
            // Clearing any earlier scheduled SelfOut means each activation restarts the 25-second
            // timeout.
            CancelInvoke();
            Invoke("SelfOut", 25);
        }
        else
        {
            CancelInvoke();
            // Dropping the pending reveal means the next activation waits the full delay again.
            icon_obj.SetActive(false);
            InvokeCall = null;
        }
    }
}
}
