/*
 * Shows the profile of the friend selected in SocialCtrl, with follow and chat buttons. Awake
 * caches the icon, labels and buttons by hierarchy path. Enter subscribes to the notification
 * center's RefreshFriend event and shows the panel, and Exit unsubscribes and hides it, so
 * broadcasts redraw the panel only between the two. RefreshData reads the friend's entry in
 * FriendSys's MapFriend to fill the fields, and bit 1 of relationship chooses both the button
 * label and whether a click sends follow or cancel-follow.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class PlayerInfoHandler : IView
    {
        private UISprite head_icon;
        private UILabel lbl_id,lbl_wins, lbl_winrate, lbl_follows, lbl_fans,lbl_btnFollow;
        private UIButton btn_follow, btn_chat;
        protected override void Awake()
        {
            base.Awake();
            head_icon = transform.Find("head/icon").GetComponent<UISprite>();
            lbl_id= transform.Find("info_container/id/lbl_val").GetComponent<UILabel>();
            lbl_wins = transform.Find("info_container/wins/lbl_val").GetComponent<UILabel>();
            lbl_winrate = transform.Find("info_container/winrate/lbl_val").GetComponent<UILabel>();
            lbl_follows = transform.Find("lbl_follow/lbl_val").GetComponent<UILabel>();
            lbl_fans = transform.Find("lbl_fans/lbl_val").GetComponent<UILabel>();
            btn_follow = transform.Find("bottom_container/btn_follow").GetComponent<UIButton>();
            btn_chat = transform.Find("bottom_container/btn_chat").GetComponent<UIButton>();
            lbl_btnFollow = btn_follow.transform.Find("Label").GetComponent<UILabel>();
        }

        UniEventDispatcher.NotificationCenter wacher
        {
            get { return UniEventDispatcher.NotificationCenter.GetInstance(); }
        }

        public override void Enter()
        {
            RegisterBDC();
            Show();
        }

        public override void Exit()
        {
            RemoveBDC();
            Out();
        }

        public override void Show()
        {
            SetActive(true);
            RefreshData();
        }

        public override void Out()
        {
            SetActive(false);
        }

        void RegisterBDC()
        {
            wacher.AddEventListener(UiMsgType.RefreshFriend.ToString(), RefreshBDC);
        }

        void RemoveBDC() {
            wacher.RemoveEventListener(UiMsgType.RefreshFriend.ToString(), RefreshBDC);
        }


        public void onClickBtn_Follow() {
            // Reads the FriendSys entry keyed by the selected friend's userid, not the selected
            // item itself.
            com.melretra.yangyang.protobuf.Friend friend = FriendSys.getInstance().MapFriend[SocialCtrl.Instance.curFriendItem.userid];
            Debug.Log("onClickBtn_Follow");
            if (friend == null) {
                Debug.Log("Friend null");
                return;
            }
            // A set low bit means already following, so the click cancels: relationship 3 sends
            // cancel, 2 sends follow.
            if ((friend.relationship & 1) > 0)
            {
                CancelFollowReq();
            }else
            {
                FollowReq();
            }
        }
        public void onClickBtn_Chat() {
            ShowChat();
        }
        void FollowReq() {
            FriendSys.getInstance().sendFollowReq(SocialCtrl.Instance.curFriendItem.userid);
        }

        void CancelFollowReq() {
            FriendSys.getInstance().sendCancelFollowReq(SocialCtrl.Instance.curFriendItem.userid);
        }
        void ShowChat() {
            SocialCtrl.Instance.ShowChat();
        }

        /// <summary>
        /// Always returns true.
        /// </summary>
        bool FollowResp(object notifyPro)
        {
            return true;
        }
        /// <summary>
        /// RefreshFriend handler; it ignores the payload and redraws from the current selection.
        /// </summary>
        void RefreshBDC(object notifyPro) {
            RefreshData();
        }

        void RefreshData()
        {
            com.melretra.yangyang.protobuf.Friend friendItem = SocialCtrl.Instance.curFriendItem;
            // The panel treats a missing selection and a selection without friend profile data the
            // same way.
            bool isNull = friendItem == null || friendItem.friend == null;

            if (!isNull)
            {
                // Swaps in the MapFriend entry so the stats and relationship come from FriendSys's
                // map.
                friendItem = FriendSys.getInstance().MapFriend[friendItem.userid];

                head_icon.spriteName = SkyTools.getPropIcon(friendItem.friend.headId);
                lbl_id.text = friendItem.friend.userId.ToString();
                lbl_wins.text = friendItem.friend.winCount.ToString();
                // Guards a zero divisor: 7 wins in 10 fights gives 0.7, shown as 70.00%, and 0
                // fights gives 0.00%.
                float winrate = friendItem.friend.fightCount == 0 ? 0 : friendItem.friend.winCount / (float)friendItem.friend.fightCount;
                lbl_winrate.text = string.Format("{0:0.00%}", winrate);
                lbl_follows.text = friendItem.friend.followNum.ToString();
                lbl_fans.text = friendItem.friend.fansNum.ToString();
                // The label mirrors onClickBtn_Follow's test, showing the unfollow text when the
                // low bit is set and the follow text otherwise.
                lbl_btnFollow.text = (friendItem.relationship & 1) > 0 ? "取消关注" : "关注";
            }



            // Without data, every field and both buttons are hidden and their old texts are left
            // as they were.
            head_icon.gameObject.SetActive(!isNull);
            lbl_id.gameObject.SetActive(!isNull);
            lbl_wins.gameObject.SetActive(!isNull);
            lbl_winrate.gameObject.SetActive(!isNull);
            lbl_follows.gameObject.SetActive(!isNull);
            lbl_fans.gameObject.SetActive(!isNull);
            btn_follow.gameObject.SetActive(!isNull);
            btn_chat.gameObject.SetActive(!isNull);

        }
    }
}
