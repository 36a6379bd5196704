/*
 * Drives a follow button for one user through FriendSys and keeps its label in step with the
 * follower set. init stores the user and label and draws them at once, so it must run before any
 * refresh. Start subscribes Refresh to the FollowRefreshGameOver notification and OnDestroy
 * removes it, so the label is redrawn whenever that notification is posted while the button
 * exists.
 */
using UnityEngine;
using UniEventDispatcher;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class followBtn : MonoBehaviour
    {
        private long userid;
        UILabel follow;

        public void init(UILabel _follow, long _userid)
        {
            userid = _userid;
            follow = _follow;

            Refresh();
        }

        /// <summary>
        /// The parameter only fits the listener signature and lets init call this with no argument;
        /// it is ignored.
        /// </summary>
        void Refresh(UniEventDispatcher.Notification notific = null)
        {
            Debuger.Log("followBtn Refresh");
            setFollowBtn();
        }

        /// <summary>
        /// Sends a cancel or a follow request depending on membership; the label changes only on a
        /// later refresh.
        /// </summary>
        public void onClickfollow()
        {
            if (FriendSys.getInstance().follower.Contains(userid))
            {
                FriendSys.getInstance().sendCancelFollowReq(userid);
            }
            else
            {
                FriendSys.getInstance().sendFollowReq(userid);
            }
        }
        /// <summary>
        /// Never cancels: if the user is already followed, it shows localized message 39 as a
        /// flying label on the root instead.
        /// </summary>
        public void onClickfollowNoCancel()
        {
            if (FriendSys.getInstance().follower.Contains(userid))
            {
                string nmsg = localization.getValue(39);
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(nmsg, IView.Root);
            }
            else
            {
                FriendSys.getInstance().sendFollowReq(userid);
            }
        }

        public void setFollowBtn()
        {
            var btnO = base.gameObject.GetComponent<UIButton>();
            // The button is disabled for the local user's own id.
            if (btnO != null) btnO.isEnabled = (userid != NetworkGameData.Users.userId);

            if (FriendSys.getInstance().follower.Contains(userid))
            {
                Debuger.Log("取消关注");
                follow.text = "取消关注";
            }
            else
            {
                Debuger.Log("关注");
                follow.text = "关注";
            }
        }

        // Use this for initialization
        void Start()
        {
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.FollowRefreshGameOver.ToString(), Refresh);
        }

        // Update is called once per frame
        void Update()
        {
        }

        void OnDestroy()
        {
            // Removes the listener so a destroyed button is not called.
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.FollowRefreshGameOver.ToString(), Refresh);
        }
    }
}
