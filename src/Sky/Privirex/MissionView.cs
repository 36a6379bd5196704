/*
 * Mission panel singleton built on IView. Awake caches the grid, scroll view and five tab buttons;
 * Enter shows the panel and selects the tab held in tagId; setting Tab_type restyles the tabs and
 * rebuilds the list from MissionMgr's mission table. Listeners added in Start let other code
 * trigger a list refresh, a new status request or the reward popup, and OnDestroy removes them and
 * clears the singleton.
 */
using QFramework;
using System.Collections.Generic;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 任务界面 (每日任务 / 终生成就)
    /// </summary>
    public class MissionView : IView
    {
        public static readonly string PrefabName = "Mission";

        //打开界面时选中的页签
        public static Mission_tab_TYPE tagId = Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY;

        private static MissionView instance;
        /// <summary>
        /// Creates the panel from the Mission prefab on first access; Awake also assigns instance,
        /// so a panel created any other way becomes the singleton too.
        /// </summary>
        public static MissionView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<MissionView>(PrefabName);
                }
                return instance;
            }
        }

        /// <summary>
        /// Must match the tab objects named tab (0) to tab (4) under content/tabs; Awake finds each
        /// by that name and gives it its index as type.
        /// </summary>
        private const int tabCount = 5;
        private Mission_tab[] tabs;
        private UIGrid grid;
        private UIScrollView scrollView;
        private List<Mission_Item> items = new List<Mission_Item>();
        //任务条目模板
        public GameObject missionItem;

        private int tab_type;

        /// <summary>
        /// 当前页签 (Mission_tab_TYPE)
        /// </summary>
        public int Tab_type
        {
            get { return tab_type; }
            // Needs tabs from Awake. Only the selected tab gets BtnActive false: setting 2 turns
            // tab 2 off and tabs 0, 1, 3 and 4 on, then rebuilds the list, even if the value is
            // unchanged.
            set
            {
                tab_type = value;
                for (int i = 0; i < tabs.Length; i++)
                {
                    tabs[i].BtnActive = (i != tab_type);
                }
                Refresh();
            }
        }

        protected override void Awake()
        {
            base.Awake();
            grid = transform.Find("content/ScrollView/Grid").GetComponent<UIGrid>();
            scrollView = transform.Find("content/ScrollView").GetComponent<UIScrollView>();
            tabs = new Mission_tab[tabCount];
            for (int i = 0; i < tabCount; i++)
            {
                tabs[i] = transform.Find(string.Format("content/tabs/tab ({0})", i)).GetComponent<Mission_tab>();
                tabs[i].type = i;
            }
            instance = this;
        }

        void Start()
        {
            NotificationCenter.GetInstance().AddEventListener(MissionEvent.missonEvent_Refresh.ToString(), MissionEvent_Refresh);
            NotificationCenter.GetInstance().AddEventListener(MissionEvent.missonEvent_GetAwards.ToString(), MissionEvent_GetAwards);
            NotificationCenter.GetInstance().AddEventListener(MissionEvent.missionEvent_ReGet.ToString(), MissionEvent_ReGet);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            instance = null;
            NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missonEvent_Refresh.ToString(), MissionEvent_Refresh);
            NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missonEvent_GetAwards.ToString(), MissionEvent_GetAwards);
            NotificationCenter.GetInstance().RemoveEventListener(MissionEvent.missionEvent_ReGet.ToString(), MissionEvent_ReGet);
        }

        public override void Enter()
        {
            base.Enter();
            Show();
            Tab_type = (int)tagId;
        }

        public override void Exit()
        {
            base.Exit();
            Out();
        }

        public override void Show()
        {
            //向服务器取最新的任务进度
            QSingleton<MissionMgr>.Instance.sendMyMissionStatusReq();
            base.Show();
        }

        public void onClickExit()
        {
            BackView();
        }

        /// <summary>
        /// 按当前页签刷新任务列表: effec_type 1 是每日任务, 2 是终生成就
        /// </summary>
        private void Refresh()
        {
            // Tab index maps to effec_type by adding one: tab 0 lists records with effec_type 1,
            // and tab 1 those with 2.
            List<tbl_mission_info_Item> list = QSingleton<MissionMgr>.Instance.MissionList.RECORDS.FindAll(c => c.effec_type == tab_type + 1);
            // Items are pooled: the pool grows to the largest count seen and extras are hidden,
            // not destroyed. With 8 pooled items and 5 matches, items 0 to 4 are filled and items
            // 5 to 7 are deactivated.
            for (int i = items.Count; i < list.Count; i++)
            {
                items.Add(NGUITools.AddChild(grid.gameObject, missionItem).GetComponent<Mission_Item>());
            }
            for (int i = 0; i < items.Count; i++)
            {
                items[i].gameObject.SetActive(i < list.Count);
                if (i < list.Count)
                {
                    items[i].Item = list[i];
                }
            }
            grid.Reposition();
            scrollView.ResetPosition();
        }

        void MissionEvent_Refresh(Notification notific)
        {
            Refresh();
        }

        void MissionEvent_ReGet(Notification notific)
        {
            QSingleton<MissionMgr>.Instance.sendMyMissionStatusReq();
        }

        //领取成功: 参数是服务器发的奖励, 或被领取的任务id (显示该任务的奖励)
        void MissionEvent_GetAwards(Notification notific)
        {
            getAwardsTip_View view = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);
            // Both prop lists are cleared first, so entries from an earlier popup never carry
            // over.
            view.Props.Clear();
            view.RealProps.Clear();
            // An ExchangedProps parameter fills Props from oriProps and RealProps from finalProps,
            // each id and num copied into a new awards_Prop; any other parameter is read as a
            // boxed mission id.
            ExchangedProps rewards = notific.param as ExchangedProps;
            if (rewards != null)
            {
                view.Props.AddRange(rewards.oriProps.ConvertAll<awards_Prop>(temp => new awards_Prop() { propId = temp.id, count = temp.num }));
                view.RealProps.AddRange(rewards.finalProps.ConvertAll<awards_Prop>(temp => new awards_Prop() { propId = temp.id, count = temp.num }));
            }
            else
            {
                int missionId = (int)notific.param;
                tbl_mission_info_Item item = QSingleton<MissionMgr>.Instance.MissionList.RECORDS.Find(c => c.id == missionId);
                // An alive_score of 0 adds no entry, so only the table's Propawards are shown;
                // otherwise the score entry comes first.
                if (item.alive_score != 0)
                {
                    view.Props.Add(new awards_Prop() { propId = 1004, count = item.alive_score });    //生存分数
                }
                view.Props.AddRange(item.Propawards.array);
            }
            view.Enter();
        }
    }
}
