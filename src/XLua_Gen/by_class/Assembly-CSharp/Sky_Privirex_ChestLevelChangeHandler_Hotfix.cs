/*
 * Shows the chest-level-change popup. Show retains the view through IView.NotDeletegateViewRetain
 * before showing it, and Exit, reached from onClickExit, releases it and destroys the game object
 * instead of calling base.Exit.
 */
using UnityEngine;
using QFramework;

namespace Sky.Privirex
{
    public class ChestLevelChangeHandler : IView
    {
        public static readonly string PrefabName = "ChestLevelChange";

        private static ChestLevelChangeHandler instance;

        public UILabel curChestLevel;

        public static ChestLevelChangeHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<ChestLevelChangeHandler>(PrefabName, null);
                }
                return instance;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            curChestLevel = transform.Find("content/lbl_tips/curLevel").GetComponent<UILabel>();
        }

        /// <summary>
        /// Enter skips base.Enter and goes straight to Show.
        /// </summary>
        public override void Enter()
        {
            Show();
        }

        public override void Exit()
        {
            IView.NotDeletegateViewRelease();
            // After destruction, Unity's overloaded null comparison treats the cached instance as
            // null, so the Instance getter creates a fresh one.
            Destroy(gameObject);
        }

        public override void Show()
        {
            IView.NotDeletegateViewRetain();
            base.Show();
        }

        private void RefreshData()
        {
        }

        public void onClickExit()
        {
            Exit();
        }

        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
