/*
 * Drives a surrender panel that starts hidden and is opened or closed by click handlers. Awake
 * records the single instance, fills the help label with localized text 3 and hides the panel. The
 * surrender clicks send a give-up request, with or without a target user id, and the response
 * callback closes the panel, first showing the server message when the result is not 200.
 */
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class SurrenderHandler : IView
    {

        /// <summary>
        /// 单例
        /// </summary>
        private static SurrenderHandler instance;
        /// <summary>
        /// Only Awake assigns this, so it is null before any panel has woken and points to
        /// whichever panel woke last.
        /// </summary>
        public static SurrenderHandler Instance
        {
            get
            {
                return instance;
            }
            private set
            {
                instance = value;
            }
        }

        /// <summary>
        /// 帮助描述
        /// </summary>
        private UILabel lbl_desc;

        protected override void Awake()
        {
            Instance = this;
            base.Awake();
            // The label must be found before InitData runs, because InitData writes its text.
            lbl_desc = transform.Find("content/lbl_desc").GetComponent<UILabel>();
            InitData();
            SetActive(false);
        }


        void InitData()
        {
            lbl_desc.text = localization.getValue(3);
        }

        public override void Enter()
        {
            SetActive(true);
        }

        public override void Exit()
        {
            SetActive(false);
        }

        #region Click
        /// <summary>
        /// 点击打开面板
        /// </summary>
        public void onClickSurrendMenu()
        {
            Enter();
        }

        /// <summary>
        /// 点击投降成功
        /// </summary>
        public void onClickSurrendWin()
        {
            // Sends the user id of the first ViceTeam entry, so ViceTeam must hold at least one
            // player.
            SurrendReq(RuntimeGameData.ViceTeam[0].playerInfo.userId);
        }

        /// <summary>
        /// 点击投降
        /// </summary>
        public void onClickSurrend()
        {
            SurrendReq();
        }

        /// <summary>
        /// 点击退出
        /// </summary>
        public void onClickExit()
        {
            Exit();
        }
        #endregion


        #region Protor

        /// <summary>
        /// 投降
        /// </summary>
        void SurrendReq(long userID = 0)
        {
            PlayerGiveUpReq tmp = new PlayerGiveUpReq();
            // A zero or negative id leaves userId unset, which is how onClickSurrend sends a plain
            // surrender.
            if (userID > 0) tmp.userId = userID;

            NetWorkManager.GetInstance().SendMessage(tmp, new NetWorkManager.ReceiveFun(SurrendResp), true);
        }
        bool SurrendResp(object notifyPro)
        {

            var NP = notifyPro as NotifyProtocol;
            // The panel closes on either result; only non-200 results also float NP.msg over the
            // parent object.
            if (NP.result == 200)
            {
                Exit();
            }
            else
            {
                FlyLblStack.GetInstance().StackPush(NP.msg, transform.parent.gameObject);
                Exit();
            }

            return true;
        }
        #endregion
    }
}
