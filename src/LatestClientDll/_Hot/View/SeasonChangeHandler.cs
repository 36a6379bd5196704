/*
 * Shows a season-change popup with two views, both built from the rank data that
 * SkyTools.GetRankInfo returns. When the last season's fight score is known, it shows the rank
 * reached and its gold and diamond reward. Otherwise it shows the player's current rank under a
 * new-season heading with a confirm button. Show picks the view from
 * SeasonMgr.Instance.SeasonInfo, onClickShowNewSeason switches to the new-season view, and
 * onClickConfirm closes the popup. Out destroys the GameObject, so Instance builds a fresh copy
 * from the prefab on next use.
 */
namespace Sky.Privirex
{
    public class SeasonChangeHandler : IView
    {
        public static readonly string PrefabName = "SeasonChange";
        /// <summary>
        /// Unity's overloaded == treats a destroyed component as null, so once Out has destroyed
        /// the popup this getter instantiates PrefabName again.
        /// </summary>
        public static SeasonChangeHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<SeasonChangeHandler>(PrefabName);
                }

                return instance;
            }
        }
        static private SeasonChangeHandler instance = null;

        UILabel lbl_level;   // 当前段位
        UILabel lbl_seasonTip;//  提示框
        UILabel lbl_anywhereTip;// 赛季段位说明
        UILabel goldNum;
        UILabel grassNum;
        UISprite icon;
        UIButton btn;

        /// <summary>
        /// Season data read in ShowLastSeasonData; when it is null, no label on the panel is
        /// updated.
        /// </summary>
        com.melretra.yangyang.protobuf.NewPlayerMatchSeasonBonusBDC SeasonChangeInfo;
        protected override void Awake()
        {
            base.Awake();

            lbl_level = transform.Find("content/title/lbl_level").GetComponent<UILabel>();
            lbl_seasonTip = transform.Find("content/title/lbl_tip").GetComponent<UILabel>();
            lbl_anywhereTip = transform.Find("content/Label_tip").GetComponent<UILabel>();
            icon = transform.Find("content/title/level_icon").GetComponent<UISprite>();
            btn = transform.Find("content/btn_confirm").GetComponent<UIButton>();
            goldNum = transform.Find("content/Grid/gold/lbl_num").GetComponent<UILabel>();
            grassNum = transform.Find("content/Grid/grass/lbl_num").GetComponent<UILabel>();
        }

        public override void Enter()
        {
            Show();
        }
        public override void Exit()
        {
            Out();
        }

        public override void Show()
        {
            // Paired with NotDeletegateViewRelease in Out, so each Show must be matched by one Out
            // to keep the two calls balanced.
            IView.NotDeletegateViewRetain();

            base.Show();

            ShowLastSeasonData();
        }

        public override void Out()
        {
            IView.NotDeletegateViewRelease();

            base.Out();
            Destroy(gameObject);
        }

        private void ShowLastSeasonData()
        {
            this.SeasonChangeInfo = SeasonMgr.Instance.SeasonInfo;
            // With no season data the labels keep whatever the prefab or an earlier call left in
            // them.
            if (SeasonChangeInfo == null)
                return;

            // A negative last-season score skips the reward view and goes straight to the
            // new-season view.
            if (SeasonChangeInfo.lastMatchFightScore < 0)
            {
                ShowNewSeasonData();
                return;
            }

            var info = SkyTools.GetRankInfo(SeasonChangeInfo.lastMatchFightScore);
            lbl_level.text = info["name"].ToString() + info["lv"].ToString();
            lbl_seasonTip.text = "上赛季获得";
            icon.spriteName = info["image"].ToString();
            lbl_anywhereTip.gameObject.SetActive(true);
            btn.gameObject.SetActive(false);

            // The rank table holds rewards as boxed longs, and a boxed long must be unboxed to
            // long before narrowing, because a direct (int) cast on the object throws
            // InvalidCastException.
            var gold = (int)(long)info["gold"];
            var diamond = (int)(long)info["diamond"];
            goldNum.text = "x" + gold;
            // The grass label carries the diamond amount.
            grassNum.text = "x" + diamond;
            goldNum.transform.parent.gameObject.SetActive(true);
            grassNum.transform.parent.gameObject.SetActive(true);
        }
        private void ShowNewSeasonData()
        {
            // The rank here comes from the player's current exp, not from the last-season score.
            var info = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
            lbl_level.text = info["name"].ToString() + info["lv"].ToString() ;
            lbl_seasonTip.text = "新赛季开启";
            lbl_anywhereTip.gameObject.SetActive(false);
            icon.spriteName = info["image"].ToString();
            btn.gameObject.SetActive(true);
            goldNum.transform.parent.gameObject.SetActive(false);
            grassNum.transform.parent.gameObject.SetActive(false);
        }

        public void onClickShowNewSeason()
        {
            tween.ResetToBeginning();
            tween.PlayForward();
            ShowNewSeasonData();
        }
        public void onClickConfirm()
        {
            UnityEngine.Debug.Log("Confirm");
            // Exit calls Out, which releases the view and destroys this popup.
            Exit();
        }

        public void onClickEnterTest()
        {
            Enter();
        }
    }
}
