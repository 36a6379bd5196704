/*
 * Shows a player info card for the local user or the opponent. It fills the avatar, name, rank
 * name, win rate and win count, and binds a follow button to that player's id. The card hides
 * itself in Awake, and the click handlers open it except during a replay.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class InfoCardHandler : IView
    {
        #region static members and methods
        public static InfoCardHandler Instance { get; private set; }
        #endregion

        private com.melretra.yangyang.protobuf.PlayerInfo Info;

        public UISprite icon_head;

        public UILabel lbl_name;
        public UILabel lbl_level;
        public UILabel lbl_winrate;
        public UILabel lbl_wins;
        #region MonoBehavior method

        protected override void Awake()
        {
            Instance = this;
            base.Awake();
            SetActive(false);
        }
        #endregion

        #region Impliment IView

        public override void Enter()
        {
            SetActive(true);
        }

        public override void Exit()
        {
            SetActive(false);
        }
        #endregion

        /// <summary>
        /// Toggles on whether the shown user's id is in the fans list: if present it sends an
        /// unfollow request, otherwise a follow request. Info must already be set by one of the
        /// open handlers.
        /// </summary>
        public void onClickfollow()
        {
            if (FriendSys.getInstance().fans.Contains(Info.userId))
            {
                FriendSys.getInstance().sendCancelFollowReq(Info.userId);
            }
            else
            {
                FriendSys.getInstance().sendFollowReq(Info.userId);
            }

        }

        public void onClickSelf()
        {
            if (replay.GetInstance().isreplay) return;
            Enter();
            Info = NetworkGameData.Users;
            RefreshData();
        }

        public void onClickOpp()
        {
            if (replay.GetInstance().isreplay) return;
            // Without an opponent entry the card still opens, showing whatever Info was set
            // before.
            if (RuntimeGameData.ViceTeam!=null&&RuntimeGameData.ViceTeam.Count>0)
            {
                Info = RuntimeGameData.ViceTeam[0].playerInfo;

                RefreshData();
            }
            
            Enter();
        }

        public void onClickExit()
        {
            Exit();
        }

        public void RefreshData()
        {
            icon_head.spriteName = SkyTools.getPropIcon(Info.headId);
            lbl_name.text = Info.nickName;
            lbl_level.text = SkyTools.GetRankName(Info.exp);
            // A player with no fights shows 0.00%, while 3 wins out of 4 fights shows 75.00%.
            lbl_winrate.text = string.Format("{0:0.00%}", Info.fightCount==0?0:(float)Info.winCount/(float)Info.fightCount);
            lbl_wins.text = Info.winCount + "";
            // The follow button is found by the path Content/follow_btn with a Label child, so
            // renaming those objects breaks this lookup.
            GameObject follow = gameObject.transform.Find("Content").transform.Find("follow_btn").gameObject;
            follow.GetComponent<followBtn>().init(follow.transform.Find("Label").GetComponent<UILabel>(), Info.userId);
        }
    }
}
