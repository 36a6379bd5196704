/*
 * Shows the weekly sign-in panel as a lazily created singleton view and binds its day slots. Enter
 * shows the panel and subscribes to NewDay and Refresh notifications, and Exit removes both, so
 * Enter and Exit must be paired to avoid duplicate handlers. NewDay only re-requests sign-in info.
 * Show and Refresh rebind the slots.
 */
using QFramework;
using UnityEngine;

namespace Sky.Privirex
{
    public class WeeklySignedView:IView
    {
        public static readonly string PrefabName="WeeklySigned";

        private static WeeklySignedView instance;

        /// <summary>
        /// Loads the prefab on first access and caches it. The == null check also treats a
        /// destroyed Unity object as missing.
        /// </summary>
        public static WeeklySignedView Instance
        {
            get
            {
                if (instance==null)
                {
                    instance=IView.InitInstance<WeeklySignedView>(PrefabName);
                }
                return instance;
            }
        }

        public GameObject[] signedItems;

        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Rebinds each slot by its index. A slot without an IMsg component gets a WeeklySignedItem
        /// added.
        /// </summary>
        private void Refresh(UniEventDispatcher.Notification obj)
        {
            Debug.Log("WeeklySignedViewEvent Refresh");

            for (int i=0;i<signedItems.Length;i++)
            {
                var temp=signedItems[i].GetComponent<IMsg>();
                if (temp==null)
                {
                    temp=signedItems[i].AddComponent<WeeklySignedItem>();
                }

                temp.setMsgToView(i, null);
            }
        }

        private void NewDay(UniEventDispatcher.Notification obj)
        {
            Debug.Log("WeeklySignedViewEvent NewDay");
            
            WeeklySignedManager.Instance.SendWeeklySignInfoReq();
        }
        
        public override void Enter()
        {
            base.Enter();
            
            Show();
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(TimeEventENUM.NewDay.ToString(),
                NewDay);
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(WeeklySignedViewEvent.Refresh.ToString(),Refresh);
        }

        /// <summary>
        /// Activates the panel, then runs the same binding loop as Refresh.
        /// </summary>
        public void Show()
        {
            gameObject.SetActive(true);
            
            for (int i=0;i<signedItems.Length;i++)
            {
                var temp=signedItems[i].GetComponent<IMsg>();
                if (temp==null)
                {
                    temp=signedItems[i].AddComponent<WeeklySignedItem>();
                }
                temp.setMsgToView(i, null);
            }
        }

        public void onClickExit()
        {
            BackView();
        }

        /// <summary>
        /// The removals must use the same event names and handlers that Enter registered.
        /// </summary>
        public override void Exit()
        {
            base.Exit();
            
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(TimeEventENUM.NewDay.ToString(),
                NewDay);
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(WeeklySignedViewEvent.Refresh.ToString(),Refresh);
            
            Out();
        }

        public override void Out()
        {
            base.Out();
        }

        void Start()
        {

        }

        void Update()
        {

        }
    }
}
