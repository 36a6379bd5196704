/*
 * Shows one ranked player's profile in a popup: icon, name, rank level, win rate, win count, fans
 * and online state, with follow and invite buttons. Setting Data runs Refresh, which fills the
 * labels, checks FriendSys's follower list to decide whether the player is followed, and then
 * calls RefreshBtn to set the follow button's text. Enter registers listeners for friend refreshes
 * and the detail-exit event, and Out removes them, so the view reacts to those events only while
 * it is entered. Follow and invite clicks send requests through FriendSys and InviteSys, keyed by
 * the player's user id.
 */
using Sky;
using System;
using System.Collections.Generic;
using UniEventDispatcher;
using UnityEngine;
using yangyang.Type;

namespace Sky.Privirex {
    public class RankListDetailView:IView
    {
        public static readonly string PrefabName = "RankListDetail";

        public UISprite icon;
        public UILabel name;
        public UILabel state;
        public UILabel lbl_fans;
        public UILabel lbl_level;
        public UILabel lbl_winrate;
        public UILabel lbl_wintime;

        public GameObject btnFollow;
        public GameObject btnInvite;

        /// <summary>
        /// Maps the three friend states to display text. Refresh and RefreshState index it
        /// directly, so a state value outside these keys throws KeyNotFoundException.
        /// </summary>
        static Dictionary<FriendStateType, string> statuDic = new Dictionary<FriendStateType, string>{
            {FriendStateType.OFFLINE, "离线"},
            {FriendStateType.FREE, "在线"},
            {FriendStateType.BUSY, "战斗中"}
        };

        /// <summary>
        /// True when the shown player's id is in FriendSys's follower list. OnClickFollow also
        /// flips it locally after sending a request.
        /// </summary>
        bool isFollow;

        static RankListDetailView instance;

        public static RankListDetailView Instance
        {
            get
            {
                if (null == instance)
                {
                    // Created from the RankListDetail prefab on first access and reused after
                    // that.
                    instance = RankListDetailView.InitInstance<RankListDetailView>(PrefabName);
                }
                return RankListDetailView.instance;
            }
        }

        [SerializeField]
        private com.melretra.yangyang.protobuf.Friend data;
        public com.melretra.yangyang.protobuf.Friend Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
                // Assigning a value redraws the view at once. A null value makes Refresh throw
                // when it reads data.friend.
                Refresh();
            }
        }

        void Start()
        {

        }

        public void OutDetailView(Notification notific)
        {
            onClickExit();
        }

        void Update()
        {
        }

        public void Refresh()
        {
            icon.spriteName = SkyTools.getPropIcon(data.friend.headId);
            name.text = data.friend.nickName;
            var level = SkyTools.GetRankInfo(data.friend.exp);
            var rankList = PlayRankHelper.Instance.GetRankList();
            lbl_level.text = (level["name"] as string) + (level["lv"] as string);
            // Wins divided by fights, formatted as a percentage with two decimals. For example, 3
            // wins in 4 fights gives 75.00%, and zero fights shows 0.00% instead of dividing by
            // zero.
            lbl_winrate.text = string.Format("{0:0.00%}", data.friend.fightCount == 0 ? 0 : (float)data.friend.winCount / data.friend.fightCount);
            lbl_wintime.text = data.friend.winCount.ToString();
            lbl_fans.text = data.friend.fansNum.ToString();
            state.text = statuDic[(FriendStateType)data.state];

            var follower = FriendSys.getInstance().follower;
            if (follower.Contains(data.userid))
            {
                isFollow = true;
            }
            else
            {
                isFollow = false;
            }

            RefreshBtn();
        }

        public void RefreshState(Notification notific)
        {
            // On a friend-refresh event, only the state is re-read, from FriendSys's friend map.
            // The shown user id must be present in that map.
            state.text = statuDic[(FriendStateType)FriendSys.getInstance().MapFriend[data.userid].state];
        }

        public void RefreshBtn()
        {
            
            if (isFollow)
            {
                btnFollow.GetComponentInChildren<UILabel>().text = "取消关注";
            }
            else
            {
                btnFollow.GetComponentInChildren<UILabel>().text = "关注";
            }
        }

        public void OnClickFollow()
        {
            if (!isFollow)
            {
                FriendSys.getInstance().sendFollowReq(data.userid);
            }else
            {
                FriendSys.getInstance().sendCancelFollowReq(data.userid);
            }
            // The flag flips right after the request is sent, without waiting for a reply, so the
            // button text changes immediately.
            isFollow = !isFollow;
            RefreshBtn();
        }

        public void OnClickInvite()
        {
            InviteSys.getInstance().sendInvitemessageReq(data.userid);
        }

        public override void Show()
        {
            base.Show();
        }

        public override void Out()
        {
            // Unregisters the same handlers that Enter added, so a closed view stops responding to
            // these events.
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.RefreshFriend.ToString(), RefreshState);
            NotificationCenter.GetInstance().RemoveEventListener("RANKLIST_DETAIL_EXIT", OutDetailView);
            base.Out();
        }

        public void onClickExit()
        {
            Debuger.Log("onClickExit");
            BackView();
        }

        public override void Enter()
        {
            base.Enter();
            Show();

            // Listeners are added after Show, each time the view is entered.
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.RefreshFriend.ToString(), RefreshState);
            NotificationCenter.GetInstance().AddEventListener("RANKLIST_DETAIL_EXIT", OutDetailView);
        }

        public override void Exit()
        {
            base.Exit();
            Out();
        }
    }
}
