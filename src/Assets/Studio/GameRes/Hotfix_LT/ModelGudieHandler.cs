/*
 * Shows a paged tutorial for the game mode currently selected in ModelChooseCtrl. Awake caches
 * four prebuilt sets (classic, grass, prop, super), each made of a scroll view, a wrap content, a
 * center-on-child component and a row of page dots. InitView copies one set into the cur* fields
 * by mode id, resets it to page 0 and activates its panel. The page buttons and the dot refresh
 * read only the cur* fields, so Show must run before any of them. Confirm either starts the
 * in-game guide or enters the room for the mode.
 */
using QFramework;
using UnityEngine;
using System;

namespace Sky.Privirex
{
public class ModelGudieHandler : IView
{
    public static readonly string PrefabName = "ModelGuide";

    static ModelGudieHandler instance;
    /// <summary>
    /// Builds the view from the "ModelGuide" prefab on first access through InitInstance, then
    /// returns the same object on later calls.
    /// </summary>
    public static ModelGudieHandler Instance
    {
        get
        {
            if (instance == null)
                instance = InitInstance<ModelGudieHandler>(PrefabName);
            return instance;
        }
    }

    private UIButton btn_lastPage;
    private UIButton btn_nextPage;
    private UIButton btn_confirm;

    private UIScrollView SV_classic;
    private UIScrollView SV_grass;
    private UIScrollView SV_prop;
    private UIScrollView SV_super;

    private UIWrapContent wrap_classic;
    private UIWrapContent wrap_grass;
    private UIWrapContent wrap_prop;
    private UIWrapContent wrap_super;

    private UICenterOnChild center_classic;
    private UICenterOnChild center_grass;
    private UICenterOnChild center_prop;
    private UICenterOnChild center_super;

    /// <summary>
    /// One dot sprite per page, ordered by sibling index; each array's length is the page count
    /// that the paging bounds use.
    /// </summary>
    private UISprite[] points_classic;
    private UISprite[] points_grass;
    private UISprite[] points_prop;
    private UISprite[] points_super;

    private UIToggle toggle;

    /// <summary>
    /// These alias whichever mode set InitView last picked.
    /// </summary>
    private UIScrollView curSV;
    private UIWrapContent curWrap;
    private UICenterOnChild curCenter;
    private UISprite[] curPoints;
    /// <summary>
    /// Zero-based page, kept between 0 and curPoints.Length - 1 by the page buttons.
    /// </summary>
    private int curIndex;

    /// <summary>
    /// Makes the first onToggleValueChanged call only clear this flag without writing the guide
    /// setting.
    /// </summary>
    private bool isFirst = true;

    protected override void Awake()
    {
        base.Awake();

        btn_lastPage = transform.Find("content/btn_lastPage").GetComponent<UIButton>();
        btn_nextPage = transform.Find("content/btn_nextPage").GetComponent<UIButton>();
        btn_confirm = transform.Find("content/btn_confirm").GetComponent<UIButton>();

        SV_classic = transform.Find("content/classic/scrollview").GetComponent<UIScrollView>();
        SV_grass = transform.Find("content/grass/scrollview").GetComponent<UIScrollView>();
        SV_prop = transform.Find("content/prop/scrollview").GetComponent<UIScrollView>();
        SV_super = transform.Find("content/super/scrollview").GetComponent<UIScrollView>();

        // The wrap content is searched anywhere under the scroll view, but the center-on-child
        // component must sit on the same object as the wrap.
        wrap_classic = SV_classic.transform.GetComponentInChildren<UIWrapContent>();
        wrap_grass = SV_grass.transform.GetComponentInChildren<UIWrapContent>();
        wrap_prop = SV_prop.transform.GetComponentInChildren<UIWrapContent>();
        wrap_super = SV_super.transform.GetComponentInChildren<UIWrapContent>();

        center_classic = wrap_classic.transform.GetComponent<UICenterOnChild>();
        center_grass = wrap_grass.transform.GetComponent<UICenterOnChild>();
        center_prop = wrap_prop.transform.GetComponent<UICenterOnChild>();
        center_super = wrap_super.transform.GetComponent<UICenterOnChild>();

        toggle = transform.Find("content/Toggle").GetComponent<UIToggle>();

        cachePoints();
    }

    private void cachePoints()
    {
        // Fills slot i from child i, so an array sized to childCount covers every dot in sibling
        // order.
        Action<UISprite[], Transform> fillPoints = delegate(UISprite[] p, Transform trans)
        {
            for (int i = 0, imax = p.Length; i < imax; ++i)
            {
                p[i] = trans.GetChild(i).GetComponent<UISprite>();
            }
        };

        Transform t_classic = transform.Find("content/classic/points");
        points_classic = new UISprite[t_classic.childCount];
        fillPoints(points_classic, t_classic);

        Transform t_grass = transform.Find("content/grass/points");
        points_grass = new UISprite[t_grass.childCount];
        fillPoints(points_grass, t_grass);
        
        Transform t_prop = transform.Find("content/prop/points");
        points_prop = new UISprite[t_prop.childCount];
        fillPoints(points_prop, t_prop);
            
        Transform t_super = transform.Find("content/super/points");
        points_super = new UISprite[t_super.childCount];
        fillPoints(points_super, t_super);
    }

    public override void Enter()
    {
        base.Enter();
        Show();
    }

    public override void Exit()
    {
        base.Exit();
        Out();
    }

    public override void Show()
    {
        base.Show();
        InitView();
    }

    public override void Out()
    {
        base.Out();

        // Hides the mode panel (the scroll view's parent) so the next Show can activate a
        // different one; before the first Show, curSV is null and nothing is hidden.
        if (curSV != null)
            curSV.transform.parent.gameObject.SetActive(false);
    }

    private void InitView()
    {
        // Mode ids 1, 3, 4 and 5 select classic, grass, prop and super; any other id leaves the
        // previous selection in place.
        int mode = ModelChooseCtrl.Instance.getCurrentMode().id;
        switch (mode)
        {
            case 1:
                curSV = SV_classic;
                curWrap = wrap_classic;
                curCenter = center_classic;
                curPoints = points_classic;
                break;
            case 3:
                curSV = SV_grass;
                curWrap = wrap_grass;
                curCenter = center_grass;
                curPoints = points_grass;
                break;
            case 4:
                curSV = SV_prop;
                curWrap = wrap_prop;
                curCenter = center_prop;
                curPoints = points_prop;
                break;
            case 5:
                curSV = SV_super;
                curWrap = wrap_super;
                curCenter = center_super;
                curPoints = points_super;
                break;
        }

        // The toggle is checked when Guide.getGuideUIActive() returns 0.
        setToggleStatu(Guide.getGuideUIActive() == 0);
        curIndex = 0;
        resetScroll();
        curSV.transform.parent.gameObject.SetActive(true);
    }

    public void onClickLastPage()
    {
        if(curIndex > 0)
        {
            curIndex--;
            // Centers the wrap child whose sibling index matches the dot index. The dots and
            // buttons are then refreshed right away rather than after the centering motion ends.
            curCenter.CenterOn(curWrap.transform.GetChild(curIndex));
            onCenterFinshed();
        }
    }

    public void onClickNextPage()
    {
        // With 4 dots, next is allowed only while curIndex is below 3.
        if (curIndex < curPoints.Length - 1)
        {
            curIndex++;
            curCenter.CenterOn(curWrap.transform.GetChild(curIndex));
            onCenterFinshed();
        }
    }

    public void onClickConfirm()
    {
        int curGameMode = ModelChooseCtrl.Instance.getCurrentMode().id;
        // For mode 5, when FinishGuide lacks "FirstGuide2", it sets guide level 2 and enters guide
        // mode instead of going to the room.
        if (curGameMode == 5 && !NetworkGameData.FinishGuide.Contains("FirstGuide2"))
        {
            Debug.LogError("进入荣耀模式新手引导");
            Guide.bGuideLevel = true;
            Guide.guideLevel = 2;
            IngameGuide.enterGuideMode(false);
        }
        else
        {
            ModelChooseCtrl.Instance.goRoom(ModelChooseCtrl.Instance.getCurrentMode().id);
        }
    }

    public void onToggleValueChanged()
    {
        // Checked writes 0 and unchecked writes 1, which is the same encoding InitView reads back.
        if (!isFirst)
            Guide.setGuideUIActive(toggle.value ? 0 : 1);
        else isFirst = false;
    }

    private void resetScroll()
    {
        // Zeroing both the scroll view position and the panel clip offset brings the first page
        // back into view. ResetChildPositions then lays out the wrap children again before the
        // dots are refreshed.
        curSV.transform.localPosition = Vector3.zero;
        if (curSV.panel != null)
            curSV.panel.clipOffset = Vector3.zero;

        curWrap.ResetChildPositions();
        onCenterFinshed();
    }

    private void setToggleStatu(bool flag)
    {
        toggle.value = flag;
    }

    /// <summary>
    /// Enables each page button and fades it to alpha 1 over 0.5 s when the wrap can spring that
    /// way; otherwise it disables the button and fades it to 0.
    /// </summary>
    private void setSpringBtnStatu()
    {
        if (curWrap.couldSpringBack())
        {
            btn_lastPage.enabled = true;
            TweenAlpha.Begin(btn_lastPage.gameObject, 0.5f, 1);
        }
        else
        {
            btn_lastPage.enabled = false;
            TweenAlpha.Begin(btn_lastPage.gameObject, 0.5f, 0);
        }

        if (curWrap.couldSpringForward())
        {
            btn_nextPage.enabled = true;
            TweenAlpha.Begin(btn_nextPage.gameObject, 0.5f, 1);
        }
        else
        {
            btn_nextPage.enabled = false;
            TweenAlpha.Begin(btn_nextPage.gameObject, 0.5f, 0);
        }

        onCenterFinshed();
    }

    private void onCenterFinshed()
    {
        // For example, curIndex 1 with 3 dots gives dot 1 "guide_round1" and dots 0 and 2
        // "guide_round2". Confirm and the toggle stay hidden because 1 is not 2, and both page
        // buttons show.
        int tIndex = curIndex;
        for (int i = 0; i < curPoints.Length; ++i)
        {
            if (tIndex != i)
                curPoints[i].spriteName = "guide_round2";
            else
                curPoints[i].spriteName = "guide_round1";
        }

        btn_confirm.gameObject.SetActive(tIndex == curPoints.Length - 1);
        toggle.gameObject.SetActive(tIndex == curPoints.Length - 1);

        // The previous button is hidden on the first page and the next button on the last page.
        btn_lastPage.gameObject.SetActive(curIndex > 0);
        btn_nextPage.gameObject.SetActive(curIndex < curPoints.Length - 1);
    }
}
}
