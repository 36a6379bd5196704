/*
 * Drives the social screen as a lazily created singleton view that forwards every click to
 * SocialCtrl, which calls back into the view_api methods to switch tabs and fill the right-hand
 * pane. The left side keeps one of three tab views at a time in curTabView. The right side shows
 * the player-info panel, the private chat or a default icon, and each show method hides the other
 * two first. isPlayerInfoShow records whether playerInfo was entered, so showing or hiding it
 * picks Enter/Show or Exit/Out to match.
 */
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 社交界面: 左边 关注/粉丝、最近聊天、查找好友 三个标签页, 右边 玩家信息 / 私聊
    /// </summary>
    public class SocialView : IView
    {
        public static readonly string PrefabName = "Social";
        private static SocialView instance;

        /// <summary>
        /// Built from the "Social" prefab through InitInstance on first access, then reused.
        /// </summary>
        public static SocialView Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<SocialView>(PrefabName);

                return instance;
            }
        }

        private UIButton btn_friends, btn_recentChat, btn_findFriend;
        private UISprite icon_chatRedPoint, icon_friendsRedPoint;

        private Social_FriendsView friendsView;
        private Social_RecentChatView recentChatView;
        private Social_FindFriendView findFriendView;
        /// <summary>
        /// Null until a tab is shown, and null again after Out. showTabView exits the previous tab
        /// before replacing it.
        /// </summary>
        private IView curTabView;    //当前显示的标签页

        private UILabel lbl_playerName;
        private UIButton btn_invite;
        private UISprite icon_default;
        private PlayerInfoHandler playerInfo;
        private ChatHandler chat;
        private bool isPlayerInfoShow;

        private SocialCtrl ctrl
        {
            get { return SocialCtrl.Instance; }
        }

        /// <summary>
        /// Every widget is looked up by a fixed hierarchy path. If a child is renamed or moved in
        /// the prefab, Find returns null and the GetComponent call throws here.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            btn_friends = transform.Find("content/tabs/tab_friends").GetComponent<UIButton>();
            btn_recentChat = transform.Find("content/tabs/tab_recentChat").GetComponent<UIButton>();
            btn_findFriend = transform.Find("content/tabs/tab_findFriend").GetComponent<UIButton>();
            icon_friendsRedPoint = transform.Find("content/tabs/tab_friends/readPoint").GetComponent<UISprite>();
            icon_chatRedPoint = transform.Find("content/tabs/tab_recentChat/readPoint").GetComponent<UISprite>();

            friendsView = transform.Find("content/left/friends").GetComponent<Social_FriendsView>();
            recentChatView = transform.Find("content/left/recentChat").GetComponent<Social_RecentChatView>();
            findFriendView = transform.Find("content/left/findFriend").GetComponent<Social_FindFriendView>();

            lbl_playerName = transform.Find("content/right/lbl_name").GetComponent<UILabel>();
            btn_invite = transform.Find("content/right/btn_invite").GetComponent<UIButton>();
            icon_default = transform.Find("content/right/icon_default").GetComponent<UISprite>();
            playerInfo = transform.Find("content/right/playerInfo").GetComponent<PlayerInfoHandler>();
            chat = transform.Find("content/right/chat").GetComponent<ChatHandler>();
        }

        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();
        }

        public override void Exit()
        {
            base.Exit();
            ctrl.OutView();
        }

        /// <summary>
        /// Exits the open tab before clearing the right pane, so no tab view stays entered.
        /// Clearing curTabView leaves nothing stale for the next showTabView to exit.
        /// </summary>
        public override void Out()
        {
            if (curTabView != null)
            {
                curTabView.Exit();
                curTabView = null;
            }
            hidePlayerInfo();
            hideChat();
            base.Out();
        }

        #region btn_click

        public void onClickBtn_Friends()
        {
            ctrl.onCheckedRelationTab();
        }

        public void onClickBtn_RecentChat()
        {
            ctrl.onCheckedRecentChatTab();
        }

        public void onClickBtn_FindFriend()
        {
            ctrl.onCheckedFindFriendTab();
        }

        public void onClickBtn_Invite()
        {
            ctrl.InviteFight();
        }

        #endregion

        #region view_api

        public void showFriendTabView()
        {
            showTabView(friendsView, btn_friends);
        }

        public void showRecentChatTabView()
        {
            showTabView(recentChatView, btn_recentChat);
        }

        public void showFindFriendTabView()
        {
            showTabView(findFriendView, btn_findFriend);
        }

        /// <summary>
        /// Marks the chosen tab by comparing each of the three buttons with tabBtn; for example,
        /// showing recent chat selects btn_recentChat and deselects the other two. If tabView is
        /// already the current tab, it is exited and then entered again.
        /// </summary>
        private void showTabView(IView tabView, UIButton tabBtn)
        {
            if (curTabView != null)
            {
                curTabView.Exit();
            }
            selectTabBtn(btn_friends, tabBtn == btn_friends);
            selectTabBtn(btn_recentChat, tabBtn == btn_recentChat);
            selectTabBtn(btn_findFriend, tabBtn == btn_findFriend);
            curTabView = tabView;
            curTabView.Enter();
        }

        /// <summary>
        /// A selected tab button is disabled so it cannot be clicked again, and its icon_select
        /// child is shown; deselecting reverses both.
        /// </summary>
        private void selectTabBtn(UIButton btn, bool select)
        {
            btn.enabled = !select;
            btn.transform.Find("icon_select").gameObject.SetActive(select);
        }

        /// <summary>右边显示私聊</summary>
        public void showChat()
        {
            icon_default.gameObject.SetActive(false);
            hidePlayerInfo();
            chat.showChat();
        }

        /// <summary>右边显示玩家信息</summary>
        public void showPlayerInfo()
        {
            icon_default.gameObject.SetActive(false);
            hideChat();
            // If the panel was already entered, Show only makes it visible again; otherwise the
            // flag is set before the first Enter.
            if (isPlayerInfoShow)
            {
                playerInfo.Show();
            }
            else
            {
                isPlayerInfoShow = true;
                playerInfo.Enter();
            }
        }

        /// <summary>没有选中好友时, 右边显示默认图标</summary>
        public void showDefaultIcon()
        {
            hidePlayerInfo();
            hideChat();
            icon_default.gameObject.SetActive(true);
        }

        /// <summary>
        /// Calls Exit only when the panel was entered, and clears the flag so the next
        /// showPlayerInfo enters it again; otherwise it calls Out.
        /// </summary>
        private void hidePlayerInfo()
        {
            if (isPlayerInfoShow)
            {
                isPlayerInfoShow = false;
                playerInfo.Exit();
            }
            else
            {
                playerInfo.Out();
            }
        }

        private void hideChat()
        {
            chat.Exit();
            chat.gameObject.SetActive(false);
        }

        public void setPlayerName(string name)
        {
            lbl_playerName.text = name;
        }

        public void setInviteBtn(bool flag)
        {
            btn_invite.gameObject.SetActive(flag);
        }

        public void refreshChatRedPoint(int num)
        {
            icon_chatRedPoint.gameObject.SetActive(num > 0);
        }

        public void refreshFriendsRedPoint(int num)
        {
            icon_friendsRedPoint.gameObject.SetActive(num > 0);
        }

        #endregion
    }
}
