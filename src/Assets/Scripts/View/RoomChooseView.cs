/*
 * Room-selection screen with two paged lists, a classic one and a match one, and it shows only one
 * of them at a time according to curModel. Awake caches the scroll views, wrap contents and
 * buttons from fixed child paths and hooks each wrap's item callback. That callback hands recycled
 * items to RoomChooseCtrl, which fills them by data index. The page buttons shift the visible list
 * by one item width with a spring animation. setWrapLimit and InitView both branch on curModel, so
 * SwitchSVModel must be called before them for a mode change to reach the right list.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class RoomChooseView : IView
    {
        public static readonly string PrefabName = "RoomChoose";

        /// <summary>
        /// Created lazily by the Instance getter through IView.InitInstance with PrefabName.
        /// </summary>
        private static RoomChooseView instance;
        /// <summary>
        /// Spring strength passed to SpringPanel.Begin when paging.
        /// </summary>
        public float strength = 8;

        private UIScrollView ClassicSV;
        private UIScrollView MatchSV;

        private UIPanel ClassicPanel;
        private UIPanel MatchPanel;

        private UIWrapContent ClassicWrap;
        private UIWrapContent MatchWrap;

        private UIButton propPackBtn;
        private UIButton readyFightBtn;
        private UIButton fastStart;

        public enum SVModel
        {
            classic,
            match,
        }
        /// <summary>
        /// Selects which scroll view the paging, limit and InitView calls act on; changing it alone
        /// refreshes nothing.
        /// </summary>
        public SVModel curModel = SVModel.classic;

        public static RoomChooseView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<RoomChooseView>(PrefabName);
                }
                return instance;
            }
        }

        private RoomChooseCtrl ctrl
        {
            get { return RoomChooseCtrl.Instance; }
        }
        protected override void Awake()
        {
            base.Awake();
            ClassicSV = transform.Find("ClassicModel").GetComponent<UIScrollView>();
            MatchSV = transform.Find("MatchModel").GetComponent<UIScrollView>();
            ClassicPanel = ClassicSV.GetComponent<UIPanel>();
            MatchPanel = MatchSV.GetComponent<UIPanel>();
            ClassicWrap = ClassicSV.transform.Find("Grid").GetComponent<UIWrapContent>();
            MatchWrap = MatchSV.transform.Find("Grid").GetComponent<UIWrapContent>();
            propPackBtn = transform.Find("Btns/propPack_btn").GetComponent<UIButton>();
            readyFightBtn = transform.Find("Btns/readyFight_btn").GetComponent<UIButton>();
            fastStart = transform.Find("Btns/quickstart_btn").GetComponent<UIButton>();
            // curModel still holds its initial classic value here, so this sets only the classic
            // wrap, to indices 0..0.
            setWrapLimit(0, 0);

            ClassicWrap.onInitializeItem = InitClassicFieldItemFunc;
            MatchWrap.onInitializeItem = InitMatchFieldItemFunc;
        }
        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();
        }
        public override void Exit()
        {
            base.Exit();
            ctrl.OutView();
        }

        public void onClickLastPage()
        {
            if (curModel == SVModel.classic)
            {
                LastPage(ClassicWrap,ClassicSV);
            }else
            {
                LastPage(MatchWrap,MatchSV);
            }
        }

        public void onClickNextPage()
        {
            if (curModel == SVModel.classic)
            {
                NextPage(ClassicWrap,ClassicSV);
            }else
            {
                NextPage(MatchWrap,MatchSV);
            }
        }

        public void onClickPropPack()
        {
            ctrl.OpenPropPack();
        }

        public void onClickReadyFight()
        {
            ctrl.ReadyFight();
        }

        public void onClickQuickStart()
        {
            UnityEngine.Debug.LogError("onClickQuickStart");
            ctrl.QuickStartGame();
        }

        public void onClickRuleDesc()
        {
            ctrl.ShowRuleDesc();
        }

        public void Show()
        {
        }

        public void Out()
        {
            SetActive(false);
        }

        public void SwitchSVModel(SVModel model)
        {
            curModel = model;
        }

        /// <summary>
        /// min and max are item counts; the per-mode helpers convert them to wrap row indices
        /// before storing them.
        /// </summary>
        public void setWrapLimit(int min, int max)
        {
            if (curModel == SVModel.classic)
            {
                setClassicWrapLimit(min,max);
            }else
            {
                setMatchWrapLimit(min,max);
            }
        }

        /// <summary>
        /// Shows only the active list and scrolls it back to its start; the quick-start button is
        /// turned on in both modes.
        /// </summary>
        public void InitView()
        {
            if (curModel == SVModel.classic)
            {
                ClassicSV.gameObject.SetActive(true);
                MatchSV.gameObject.SetActive(false);
                fastStart.gameObject.SetActive(true);
                ClassicSV.ResetPosition();
            }
            else
            {
                ClassicSV.gameObject.SetActive(false);
                MatchSV.gameObject.SetActive(true);
                fastStart.gameObject.SetActive(true);
                MatchSV.ResetPosition();
            }
        }

        /// <summary>
        /// Reuses any IMsg already on the recycled item, adds a FieldItemMsg only when none exists,
        /// and lets the controller fill it for data index realIndex.
        /// </summary>
        private void InitClassicFieldItemFunc(GameObject item, int index, int realIndex)
        {
            IMsg fieldItemMsg = item.GetComponent<IMsg>();
            if (fieldItemMsg == null)
            {
                fieldItemMsg = item.AddComponent<FieldItemMsg>();
            }
            ctrl.SetFieldItemMsg(realIndex, fieldItemMsg);
        }

        /// <summary>
        /// Each match row carries three child entries, so their data indices are 3 * realIndex + i;
        /// for realIndex 2 the children get 6, 7 and 8. The item needs at least three children.
        /// </summary>
        private void InitMatchFieldItemFunc(GameObject item, int index, int realIndex)
        {
            for (int i = 0; i < 3; ++i)
            {
                int field_id = 3 * realIndex + i;
                Transform ChildTrans = item.transform.GetChild(i);
                MatchItemMsg matchItemMsg= ChildTrans.GetComponent<MatchItemMsg>();
                if (matchItemMsg == null)
                {
                    matchItemMsg = ChildTrans.gameObject.AddComponent<MatchItemMsg>();
                }
                ctrl.SetFieldItemMsg(field_id, matchItemMsg);
            }
        }

        private void setClassicWrapLimit(int min, int max)
        {
            // Divides by 4 and rounds up, so a count of 10 gives 3 and 0 stays 0.
            min = Mathf.CeilToInt(min / 4.0f);
            max = Mathf.CeilToInt(max / 4.0f);
            setWrapLimit(ClassicWrap, min, max);
        }

        private void setMatchWrapLimit(int min, int max)
        {
            // Divides by 3 and rounds up: 10 becomes 4 and 9 becomes 3.
            min = Mathf.CeilToInt(min / 3.0f);
            max = Mathf.CeilToInt(max / 3.0f);
            setWrapLimit(MatchWrap, min, max);
        }

        /// <summary>
        /// Targets the panel one itemSize further left (x decreases) and lets the wrap clamp that
        /// target to its index limits, then springs there; LastPage does the same toward the right.
        /// </summary>
        private void NextPage(UIWrapContent wrap,UIScrollView SV)
        {
            Vector3 tarpos = Vector3.zero;
            tarpos.x = wrap.itemSize;
            tarpos = SV.transform.localPosition - tarpos;
            wrap.RoundSpringLimit(ref tarpos);
            SpringPanel.Begin(SV.gameObject, tarpos, strength);
        }

        private void LastPage(UIWrapContent wrap,UIScrollView SV)
        {
            Vector3 tarpos = Vector3.zero;
            tarpos.x = wrap.itemSize;
            tarpos = SV.transform.localPosition + tarpos;
            wrap.RoundSpringLimit(ref tarpos);
            SpringPanel.Begin(SV.gameObject, tarpos, strength);
        }

        private void setWrapLimit(UIWrapContent wrap, int min, int max)
        {
            wrap.minIndex = min;
            wrap.maxIndex = max;
        }
    }
}
