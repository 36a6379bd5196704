/*
 * Shows a popup that lists awarded props in an NGUI grid. ShowGetAwardsTip_View creates the view
 * through IView.InitInstance, fills Props with the given array and calls Enter, which records the
 * static instance and calls Show. Show plays the start tween and rebuilds one grid child per prop
 * from the award template. When RealProps is non-empty, Show marks each entry whose propId differs
 * from the RealProps entry at the same index. Show takes a retain that Out releases before
 * destroying the object, and OnDestroy clears the instance and dispatches "ShowNextAward".
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class getAwardsTip_View : IView
    {
        public static readonly string PrefabName = "getAwardsTip";

        public GameObject startaniObj;
        public UIPlayTween startani;

        [SerializeField]
        private List<awards_Prop> props = new List<awards_Prop>();
        /// <summary>
        /// Show reads this list by the same index as Props, so when it is non-empty it needs at
        /// least as many entries as Props.
        /// </summary>
        private List<awards_Prop> realprops = new List<awards_Prop>();

        public UIGrid grid;
        public GameObject award;
        public UILabel lbl_tips;

        private static getAwardsTip_View instance;

        public static getAwardsTip_View Instance
        {
            get { return instance; }
        }

        public List<awards_Prop> Props
        {
            get { return props; }
            set { props = value; }
        }

        public List<awards_Prop> RealProps
        {
            get { return realprops; }
            set { realprops = value; }
        }

        public static void ShowGetAwardsTip_View(params awards_Prop[] array)
        {
            getAwardsTip_View view = IView.InitInstance<getAwardsTip_View>(PrefabName, null);
            // Clearing first means the view shows only the new array, even if the list already
            // held entries.
            view.Props.Clear();
            view.Props.AddRange(array);
            view.Enter();
        }

        public override void Enter()
        {
            // The instance is also set in Start, so Instance is available as soon as Enter runs.
            instance = this;
            Show();
        }

        public override void Exit()
        {
            Out();
        }

        public override void Out()
        {
            // Releases the retain taken in Show; Out is reached from both Exit and Realexit.
            IView.NotDeletegateViewRelease();
            base.Out();
            Destroy(gameObject);
        }

        protected override void Awake()
        {
            base.Awake();
        }

        public void onClickExit()
        {
            Realexit();
        }

        private void Realexit()
        {
            // The chest icon reset is sent only on the click path, before the view is closed.
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(IMgr.MgrNotify.ChestMgr_chestIconReSet.ToString(), (object)null);
            Out();
        }

        public override void Show()
        {
            IView.NotDeletegateViewRetain();
            Debug.Log("ViewType " + viewType.ToString());
            startani.enabled = true;
            startani.Play(true);
            // Removing the old children stops a repeated Show from duplicating items.
            NGUITools.DestroyChildren(grid.transform);

            bool hasRealProps = false;
            if (RealProps != null && RealProps.Count > 0)
            {
                hasRealProps = true;
            }

            for (int i = 0; i < Props.Count; i++)
            {
                GameObject item = NGUITools.AddChild(grid.gameObject, award);
                GameObject arrow = item.transform.Find("arrow").gameObject;
                GameObject particle = item.transform.Find("icon/particle").gameObject;
                arrow.SetActive(false);
                // Props and RealProps are compared by position: if Props[1].propId is 5 and
                // RealProps[1].propId is 7, the arrow and particle are shown and AwardItemCtrl
                // receives the icon, "x"+count and name of prop 7; matching ids leave the arrow
                // hidden.
                if (hasRealProps && Props[i].propId != RealProps[i].propId)
                {
                    arrow.SetActive(true);
                    particle.SetActive(true);
                    item.transform.GetComponent<AwardItemCtrl>().realIconName = SkyTools.getPropIcon(RealProps[i].propId);
                    item.transform.GetComponent<AwardItemCtrl>().realNum = "x" + RealProps[i].count;
                    item.transform.GetComponent<AwardItemCtrl>().realName = (string)PropHelper.Instance.GetPropInfoWithPropId(RealProps[i].propId)["prop_name"];
                }
                item.transform.Find("icon").GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(Props[i].propId);
                item.transform.Find("num").GetComponent<UILabel>().text = "x" + Props[i].count;
                item.transform.Find("name").GetComponent<UILabel>().text = (string)PropHelper.Instance.GetPropInfoWithPropId(Props[i].propId)["prop_name"];
                // Items with count 0 are still created but left inactive.
                item.SetActive(Props[i].count != 0);
            }

            // Runs after every child is added, so the layout covers the full set.
            grid.Reposition();
            SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.GetAward);
            base.Show();
        }

        private void Start()
        {
            instance = this;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            instance = null;
            // Fires on every destruction, including the one that Out triggers.
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("ShowNextAward", (UniEventDispatcher.Notification)null);
        }

        private void Update()
        {
        }
    }
}
