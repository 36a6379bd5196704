/*
 * Three singleton controllers drive a social screen. SocialCtrl owns the outer tabs, the two
 * red-point badges and the friend currently selected. Social_FindFriendCtrl pages through
 * FriendSys's current list for the stranger search, and Social_FriendsCtrl does the same for the
 * follow and fans lists. Each list controller asks FriendSys for a range through showPage, then
 * redraws from mgr.CurAllFriend and MapFriend when the RefreshFriend notification arrives. Picking
 * a row marks it and forwards its Friend to SocialCtrl.onCurFriendItemChanged. Listeners are added
 * in ShowView and removed in OutView, so the two are meant to be called in pairs.
 */
using System;
using System.Linq;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using yangyang.Type;

namespace Sky.Privirex
{
    /// <summary>
    /// Singleton controller for the outer social screen: it tracks the active tab and the selected
    /// friend, and keeps the chat and new-fans badges in step with BDCProccesser counts.
    /// </summary>
    public class SocialCtrl : ICtrl
    {
        public static readonly SocialCtrl Instance = new SocialCtrl();
        public enum TabEnum
        {
            friends,
            recentChat,
            findFriend
        }
        public enum DisPlayEnum
        {
            userInfo,
            chat
        }
        /// <summary>
        /// The friend whose info or chat is shown; null means nothing is selected, and it is reset
        /// to null on every tab switch and in OutView.
        /// </summary>
        public Friend curFriendItem;
        /// <summary>
        /// Read by onCurFriendItemChanged to decide whether a selection opens the chat panel
        /// (recentChat) or the player-info panel.
        /// </summary>
        private TabEnum curTabView = TabEnum.friends;
        private DisPlayEnum curDisPlay = DisPlayEnum.userInfo;
        private SocialCtrl()
        {

        }

        private SocialView view
        {
            get
            {
                return SocialView.Instance;
            }
        }

        #region view
        /// <summary>
        /// Listeners are registered before the badges are painted, and InitRedPoint calls the
        /// handlers directly so current counts appear without waiting for a notification; the
        /// friends tab is the default.
        /// </summary>
        public void ShowView()
        {
            RegisterBDC();
            view.Show();
            InitRedPoint();
            onCheckedRelationTab();
        }
        /// <summary>
        /// Drops the badge listeners added in ShowView so they stop driving this view while it is
        /// hidden.
        /// </summary>
        public void OutView()
        {
            RemoveBDC();
            curFriendItem = null;
            view.Out();
        }

        #region redPoint
        /// <summary>
        /// Both handlers ignore their argument, so passing null just reads the stored counts.
        /// </summary>
        private void InitRedPoint()
        {
            NewChatBDC(null);
            NewFriendsBDC(null);
        }
        private void RegisterBDC()
        {
            BDCProccesser.Instance.RegisterRefreshListener(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_CHAT.ToString(), NewChatBDC);
            BDCProccesser.Instance.RegisterRefreshListener(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_FANS.ToString(), NewFriendsBDC);
        }
        private void RemoveBDC()
        {
            BDCProccesser.Instance.RemoveRefreshListener(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_CHAT.ToString(), NewChatBDC);
            BDCProccesser.Instance.RemoveRefreshListener(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_FANS.ToString(), NewFriendsBDC);
        }
        /// <summary>
        /// Looks up the count kept under RP_SOCIAL_NEW_CHAT and hands it to the chat badge;
        /// NewFriendsBDC does the same for RP_SOCIAL_NEW_FANS.
        /// </summary>
        private void NewChatBDC(UniEventDispatcher.Notification notify)
        {
            int cnt = BDCProccesser.Instance.GetRedPointData(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_CHAT.ToString());
            view.refreshChatRedPoint(cnt);
        }
        private void NewFriendsBDC(UniEventDispatcher.Notification notify)
        {
            int cnt = BDCProccesser.Instance.GetRedPointData(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_FANS.ToString());
            view.refreshFriendsRedPoint(cnt);
        }
        #endregion
        #region Tab Item
        /// <summary>
        /// Each tab handler sets curTabView before clearing the selection, so a later pick is
        /// routed by the new tab; the clear also resets the name, the invite button and the icon.
        /// </summary>
        public void onCheckedRelationTab()
        {
            curTabView = TabEnum.friends;
            onCurFriendItemChanged(null);
            view.showFriendTabView();
        }
        public void onCheckedFindFriendTab()
        {
            curTabView = TabEnum.findFriend;
            onCurFriendItemChanged(null);
            view.showFindFriendTabView();
        }
        public void onCheckedRecentChatTab()
        {
            curTabView = TabEnum.recentChat;
            onCurFriendItemChanged(null);
            view.showRecentChatTabView();
        }
        #endregion
        //个人信息区的 邀请挑战按钮单击响应
        public void InviteFight()
        {
            // Reads curFriendItem.userid, so a friend must be selected; onCurFriendItemChanged
            // turns the invite button off whenever the selection is null.
            InviteSys.getInstance().sendInvitemessageReq(curFriendItem.userid);
        }
        /// <summary>
        /// 回调函数 选中好友列表
        /// 1.查看聊天记录 / 查看好友详情
        /// </summary>
        /// <param name="friend"></param>
        public void onCurFriendItemChanged(Friend friend)
        {
            // On the recent-chat tab a pick opens chat, on any other tab it opens player info; a
            // null pick leaves the panel mode as it was and only resets the header.
            if (friend != null && curTabView == TabEnum.recentChat)
            {
                this.curFriendItem = friend;
                ShowChat();
            }
            else if (friend != null)
            {
                this.curFriendItem = friend;
                ShowPlayerInfo();
            }
            // Runs for null too, which is how the tab handlers and list controllers clear the
            // selection.
            curFriendItem = friend;
            if (curFriendItem != null)
            {
                view.setPlayerName(curFriendItem.friend.nickName);
                view.setInviteBtn(true);
            }
            else
            {
                view.setPlayerName(string.Empty);
                view.setInviteBtn(false);
                view.showDefaultIcon();
            }
        }
        public void ShowChat()
        {
            curDisPlay = DisPlayEnum.chat;
            view.showChat();
        }
        public void ShowPlayerInfo()
        {
            curDisPlay = DisPlayEnum.userInfo;
            view.showPlayerInfo();
        }
        #endregion

    }
    /// <summary>
    /// Singleton controller for the find-friend tab: three rows are visible at a time (onePageSize)
    /// out of a window that grows by pageSize entries as the user pages on.
    /// </summary>
    public class Social_FindFriendCtrl : ICtrl
    {
        public static readonly Social_FindFriendCtrl Instance = new Social_FindFriendCtrl();
        private const int onePageSize = 3;    //一页的数量
        private const int pageSize = 20;    //用了几个滑块遮档
        /// <summary>
        /// realIndex is the list index of the first visible row, and minIndex and maxIndex bound
        /// the requested window; SeachFriendBDC clamps maxIndex to the list length.
        /// </summary>
        private int realIndex;
        private int minIndex;
        private int maxIndex;
        private FriendRelationshipType curRelaType;
        /// <summary>
        /// curFriendIndex is the list index of the selected row; a null curFriendImsg means the row
        /// at that index is auto-selected the next time setFriendItemMsg draws it.
        /// </summary>
        private int curFriendIndex = 0;
        private IMsg curFriendImsg = null;
        /// <summary>
        /// Null or empty means browsing; a key means search results, for which RequestNextPage
        /// never loads more entries.
        /// </summary>
        private string seachKey = null;

        private Social_FindFriendCtrl()
        {
            maxIndex = pageSize;
        }

        private Social_FindFriendView view
        {
            get { return Social_FindFriendView.Instance; }
        }
        private FriendSys mgr { get { return FriendSys.getInstance(); } }
        private UniEventDispatcher.NotificationCenter wacher
        {
            get
            {
                return UniEventDispatcher.NotificationCenter.GetInstance();
            }
        }

        #region view
        /// <summary>
        /// Hides the three row slots so stale rows stay hidden until the refreshed list redraws
        /// them.
        /// </summary>
        public void ShowView()
        {
            RegisterBDC();
            curFriendImsg = null;
            seachKey = null;
            view.SetId(NetworkGameData.Users.userId.ToString());
            view.Show();
            for(int i = 0; i < onePageSize;i++)
                view.setFriendActiveFalse(i);
            InitSeachFriendReq();
            view.setFllowTip( mgr.CurAllFriend.Count <= 0 );
        }

        public void OutView()
        {
            RemoveBDC();
            view.Out();
        }
        /// <summary>
        /// Example with 20 entries loaded: realIndex 0 gives 3 &lt; 17, so it moves to 3 and
        /// redraws locally. At realIndex 15, 18 &lt; 17 fails; without a key, maxIndex becomes 40
        /// and realIndex 18, then it either wraps to the start if 18 is past the list end or
        /// requests entries 21 to 40.
        /// </summary>
        public void RequestNextPage()
        {
            if (realIndex + onePageSize < maxIndex - onePageSize)
            {
                realIndex += onePageSize;
                SeachFriendBDC(null);
            }
            else if (string.IsNullOrEmpty(seachKey))
            {
                maxIndex += pageSize;
                realIndex += onePageSize;
                // Past the end of the list, paging starts over at the top, asking for a new list
                // and the first window again.
                if (realIndex >= mgr.CurAllFriend.Count)
                {
                    minIndex = 0;
                    maxIndex = pageSize;
                    realIndex = 0;
                    mgr.sendNewFriendReq(null);
                    SeachFriendReq(null);
                }
                else
                {
                    FriendItemReq(maxIndex - pageSize + 1, maxIndex);
                }
            }
        }
        private void FriendItemReq(int startIndex, int stopIndex)
        {
            mgr.showPage(curRelaType, startIndex, stopIndex, false, seachKey);
        }
        #endregion

        private void RegisterBDC()
        {
            wacher.AddEventListener(UiMsgType.RefreshFriend.ToString(), SeachFriendBDC);
        }
        private void RemoveBDC()
        {
            wacher.RemoveEventListener(UiMsgType.RefreshFriend.ToString(), SeachFriendBDC);
        }

        //更新列表
        public void InitSeachFriendReq(string seachKey = null)
        {
            // Passes SeachFriendReq to sendNewFriendReq instead of calling it, leaving to
            // FriendSys when the first page is requested.
            curFriendIndex = 0;
            this.seachKey = seachKey;
            mgr.sendNewFriendReq( SeachFriendReq );
        }

        /// <summary>
        /// Resets the window to the first pageSize entries and requests strangers filtered by the
        /// argument, not by the seachKey field.
        /// </summary>
        public void SeachFriendReq(string seachKey = null)
        {
            realIndex = 0;
            minIndex = 0;
            maxIndex = pageSize;
            mgr.showPage(FriendRelationshipType.STRANGER, minIndex, maxIndex, false, seachKey);
        }

        /// <summary>
        /// Example: 7 entries, maxIndex 20, realIndex 6 gives maxIndex 7 and curFriendIndex 6, and
        /// only list index 6 is drawn, into slot 0. With an empty list, curFriendIndex becomes -1,
        /// so no row is drawn and none can match.
        /// </summary>
        public void SeachFriendBDC( object notifyPro )
        {
            Debug.Log("maxIndex = " + maxIndex);
            Debug.Log("realIndex = " + realIndex);
            Debug.Log("minIndex = " + minIndex);
            maxIndex = maxIndex >= mgr.CurAllFriend.Count ? mgr.CurAllFriend.Count : maxIndex;
            realIndex = realIndex > maxIndex ? maxIndex : realIndex;          

            curFriendIndex = realIndex;
            if (curFriendIndex >= mgr.CurAllFriend.Count)
            {
                curFriendIndex = mgr.CurAllFriend.Count - 1;
            }
            // Clearing this makes setFriendItemMsg auto-select the row at curFriendIndex when it
            // is drawn, which also updates SocialCtrl.
            curFriendImsg = null;

            view.setFllowTip( mgr.CurAllFriend.Count <= 0 );

            // All slots are hidden first, so slots past the end of a short list stay hidden.
            for (int i = 0; i < onePageSize; i++)
            {
                view.setFriendActiveFalse(i);
            }
            // The slot is i - realIndex (0 to 2) and i is the list index; the bound stops at
            // maxIndex, which is already clamped to the list length.
            for (int i = realIndex; i < Mathf.Min(maxIndex, realIndex + onePageSize); i++)
            {
                view.onInitFriendItemMsg( i - realIndex, i );
            }
            // An empty list with a key means the search found nothing; the text shown is the
            // string param carried by the notification.
            if (mgr.CurAllFriend.Count <= 0 && !string.IsNullOrEmpty(seachKey))    //说明没有搜索到
            {
                string tip = ( notifyPro as UniEventDispatcher.Notification ).param as string;
                view.ShowFlyLbl(tip);
            }
        }

        /// <summary>
        /// Goes through the Android Java bridge: it builds the helper object, fetches the current
        /// activity from UnityPlayer, returns silently if there is none, and otherwise copies and
        /// shows a confirmation label.
        /// </summary>
        public void CopyStrToClipBoard(string content)
        {
            Debug.LogError("Copy ClipBoard " + content);
            AndroidJavaObject clipboardTools = new AndroidJavaObject("com.brimeza.yydzz.ClipboardTools");
            AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");//获取主Activity  
            AndroidJavaObject currentActivity = player.GetStatic<AndroidJavaObject>("currentActivity");
            if (currentActivity == null)
            {
                return;
            }
            clipboardTools.Call("copyTextToClipboard", currentActivity,content);

            view.ShowFlyLbl( "复制成功" );
        }

        /// <summary>
        /// Stores the key and loads the first filtered window; since seachKey is now set,
        /// RequestNextPage stops at the loaded entries.
        /// </summary>
        public void Seach(string Id)
        {
            seachKey = Id;
            SeachFriendReq(seachKey);
        }

        /// <summary>
        /// CurAllFriend holds keys into MapFriend, so the row index is turned into a Friend in two
        /// steps; the old widget is unmarked before the new one is marked.
        /// </summary>
        private void onSelectFriendItem(IMsg im)
        {
            Friend tmpF = mgr.MapFriend[mgr.CurAllFriend[im.index]];
            if (curFriendImsg != null)
            {
                (curFriendImsg as FriendItemMsg).setSelect(false);
            }
            ((curFriendImsg = im) as FriendItemMsg).setSelect(true);

            curFriendIndex = im.index;
            curFriendImsg = im;
            SocialCtrl.Instance.onCurFriendItemChanged(tmpF);
            
        }
        /// <summary>
        /// Called for each drawn row; row widgets are reused, so rows other than the selected one
        /// are explicitly unmarked, and the click handler is attached only once per widget.
        /// </summary>
        public void setFriendItemMsg(IMsg im, int realIndex)
        {
            if( realIndex < 0 || realIndex >= mgr.CurAllFriend.Count ) return;
            if (im.Notify == null)
            {
                im.Notify = new System.Action<IMsg>(onSelectFriendItem);
            }
            Friend tmpF = mgr.MapFriend[mgr.CurAllFriend[realIndex]];
            im.setMsgToView(realIndex, tmpF);
            if (curFriendIndex == realIndex)
            {
                if (curFriendImsg == null)
                {
                    onSelectFriendItem(im);
                }
                else
                {
                    (im as FriendItemMsg).setSelect(true);
                }
            }
            else
            {
                (im as FriendItemMsg).setSelect(false);
            }

        }
    }

    /// <summary>
    /// Singleton controller for the follow and fans lists, shown in a wrap scroll view bounded by
    /// SetWrapLimit(minIndex, maxIndex); onlyFriend and seachKey narrow the list, and each
    /// RequestNextPage adds pageSize entries.
    /// </summary>
    public class Social_FriendsCtrl : ICtrl
    {
        private enum TabEnum
        {
            fans,
            follow
        }
        public static readonly Social_FriendsCtrl Instance = new Social_FriendsCtrl();
        private FriendRelationshipType curRelaType;
        private TabEnum curTab;
        private bool onlyFriend;
        private string seachKey;

        private IMsg curFriendImsg = null;
        public int curFriendIndex = 0;
        private int minIndex;
        private int maxIndex;
        private int pageSize = 20;   //10*2
        /// <summary>
        /// Set by the tab handlers so that the next FriendItemBDC plays the list animation once.
        /// </summary>
        private bool ifPlayAnim;

        /// <summary>
        /// InitPageItem sets the starting state here and resets it on every tab switch.
        /// </summary>
        private Social_FriendsCtrl()
        {
            InitPageItem();
        }

        private Social_FriendsView view
        {
            get { return Social_FriendsView.Instance; }
        }
        private FriendSys mgr { get { return FriendSys.getInstance(); } }
        private UniEventDispatcher.NotificationCenter wacher
        {
            get
            {
                return UniEventDispatcher.NotificationCenter.GetInstance();
            }
        }
        private void InitPageItem()
        {
            curRelaType = FriendRelationshipType.FOLLOWER;
            curTab = TabEnum.follow;
            onlyFriend = false;
            seachKey = null;
            curFriendIndex = 0;
            curFriendImsg = null;
            minIndex = 0;
            maxIndex = pageSize;
        }

        #region view
        /// <summary>
        /// Zeroing the wrap limits and refreshing clears old rows before the follow tab issues its
        /// first request.
        /// </summary>
        public void ShowView()
        {
            RegisterBDC();
            view.Show();
            InitRedPoint();
            view.SetWrapLimit(0, 0);
            view.RefreshWrapChildData();
            onCheckedFollowTab();
        }
        public void OutView()
        {
            RemoveBDC();
            view.Out();
        }
        /// <summary>
        /// Clears rows and scroll position before a new request so the previous list is not shown
        /// under new filters.
        /// </summary>
        private void InitView()
        {
            view.SetWrapLimit(0, 0);
            view.ResetScrollView();
        }
        #region redPoint
        private void InitRedPoint()
        {
            NewFansBDC(null);
        }
        private void RegisterBDC()
        {
            wacher.AddEventListener(UiMsgType.RefreshFriend.ToString(), FriendItemBDC);
            BDCProccesser.Instance.RegisterRefreshListener(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_FANS.ToString(), NewFansBDC);
        }
        private void RemoveBDC()
        {
            wacher.RemoveEventListener(UiMsgType.RefreshFriend.ToString(), FriendItemBDC);
            BDCProccesser.Instance.RemoveRefreshListener(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_FANS.ToString(), NewFansBDC);
        }
        #endregion
        #endregion

        private void FriendItemReq(int startIndex, int stopIndex)
        {
            mgr.showPage(curRelaType, startIndex, stopIndex, onlyFriend, seachKey);
        }

        /// <summary>
        /// Clamps maxIndex to the list length before it becomes the wrap limit; while the fans tab
        /// is open, each refresh calls ClearFansMap.
        /// </summary>
        private void FriendItemBDC( object notifyPro )
        {
            maxIndex = maxIndex >= mgr.CurAllFriend.Count ? mgr.CurAllFriend.Count : maxIndex;
            view.setFollowNumTip(mgr.follower.Count + string.Empty);
            view.SetWrapLimit(minIndex, maxIndex);
            view.RefreshWrapChildData();
            if (curTab == TabEnum.fans)
            {
                BDCProccesser.Instance.ClearFansMap();
            }
            if (ifPlayAnim)
            {
                ifPlayAnim = false;
                view.PlayAnimation();

            }
            Debug.Log("FriendsCOunt " + mgr.CurAllFriend.Count);
            // Each empty-list tip shows only on its own tab.
            view.setFansTip(curTab == TabEnum.fans && !( mgr.CurAllFriend.Count > 0));
            view.setFllowTip(curTab == TabEnum.follow && !( mgr.CurAllFriend.Count > 0));
        }

        /// <summary>
        /// Example: 12 fans with 5 new gives "7+5"; if the new count (15) exceeds the total, tmp
        /// clamps to 0 and the label reads "0+12"; with no new fans it reads "12".
        /// </summary>
        private void NewFansBDC(UniEventDispatcher.Notification notify)
        {
            int cnt = BDCProccesser.Instance.GetRedPointData(BDCProccesser.BDCStringKey.RP_SOCIAL_NEW_FANS.ToString());
            view.setFansRedPoint(cnt);
            int newCnt = FriendSys.getInstance().fans.Count;
            if (cnt > 0)
            {
                int tmp = newCnt - cnt;
                tmp = tmp >= 0 ? tmp : 0;
                int redPointCnt = newCnt - tmp;
                view.setFansNumTip(tmp + "+" + redPointCnt);
            }
            else
            {
                view.setFansNumTip(newCnt + string.Empty);

            }
        }

        /// <summary>
        /// Requests the next pageSize entries after maxIndex (for example 21 to 40), then raises
        /// maxIndex; FriendItemBDC later trims it to the list length. Nothing happens while a
        /// search key is set.
        /// </summary>
        public void RequestNextPage()
        {
            if (string.IsNullOrEmpty(seachKey))
            {
                FriendItemReq(maxIndex + 1, maxIndex + pageSize);
                maxIndex += pageSize;
            }
        }

        #region ButtonTab
        /// <summary>
        /// InitPageItem resets onlyFriend and the search key, so the two-way toggle and the input
        /// are shown cleared; the list is sorted before the first page is requested.
        /// </summary>
        public void onCheckedFollowTab()
        {
            ifPlayAnim = true;
            InitPageItem();
            InitView();
            curRelaType = FriendRelationshipType.FOLLOWER;
            curTab = TabEnum.follow;
            SocialCtrl.Instance.onCurFriendItemChanged(null);
            view.selectFollowBtn();
            view.setInputValue(string.Empty);
            view.setShow2WayTog(onlyFriend);
            FriendSys.getInstance().sortFollow();
            FriendItemReq(minIndex, maxIndex);
        }
        public void onCheckedFansTab()
        {
            ifPlayAnim = true;
            InitPageItem();
            InitView();
            // Set after InitPageItem, which restores FOLLOWER; the reverse order would lose the
            // fans type.
            curRelaType = FriendRelationshipType.FANS;
            curTab = TabEnum.fans;
            SocialCtrl.Instance.onCurFriendItemChanged(null);
            view.selectFansBtn();
            view.setInputValue(string.Empty);
            view.setShow2WayTog(onlyFriend);
            FriendSys.getInstance().sortFans();
            FriendItemReq(minIndex, maxIndex);
        }
        /// <summary>
        /// Acts only when the toggle actually changes; it restarts paging and clears the selection
        /// but keeps the tab and the search key.
        /// </summary>
        public void onChecked2wayTab(bool flag)
        {
            if (onlyFriend != flag)
            {
                InitView();
                minIndex = 0;
                maxIndex = pageSize;
                onlyFriend = flag;
                curFriendIndex = 0;
                curFriendImsg = null;
                SocialCtrl.Instance.onCurFriendItemChanged(null);
                FriendItemReq(minIndex, maxIndex);
            }
        }
        /// <summary>
        /// Restarts paging under the new key while keeping the tab and the two-way filter.
        /// </summary>
        public void SeachFriend(string key)
        {
            InitView();
            minIndex = 0;
            maxIndex = pageSize;
            seachKey = key;
            curFriendIndex = 0;
            curFriendImsg = null;
            SocialCtrl.Instance.onCurFriendItemChanged(null);
            FriendItemReq(minIndex, maxIndex);
        }
        #endregion
        /// <summary>
        /// SocialCtrl is told first; getFriendItem returns null for an index outside the list,
        /// which clears the selection there.
        /// </summary>
        private void onSelectFriendItem(IMsg im)
        {
            SocialCtrl.Instance.onCurFriendItemChanged(getFriendItem(im.index));
            if (curFriendImsg != null)
            {
                (curFriendImsg as FriendItemMsg).setSelect(false);
            }
            ((curFriendImsg = im) as FriendItemMsg).setSelect(true);

            curFriendIndex = im.index;
            curFriendImsg = im;
        }
        private Friend getFriendItem(int realIndex)
        {
            if( realIndex < 0 || realIndex >= mgr.CurAllFriend.Count ) return null;
            Friend tmpF = mgr.MapFriend[mgr.CurAllFriend[realIndex]];
            return tmpF;
        }
        /// <summary>
        /// Rows are bounded by maxIndex rather than by the list length; here the row is marked
        /// before onSelectFriendItem, which auto-selects it if nothing is marked yet.
        /// </summary>
        public void setFriendItemMsg(IMsg im, int realIndex)
        {
            if( realIndex < 0 || realIndex >= maxIndex ) return;
            Friend tmpF = getFriendItem(realIndex);
            im.setMsgToView(realIndex, tmpF);
            if (im.Notify == null)
            {
                im.Notify = new System.Action<IMsg>(onSelectFriendItem);
            }
            if (realIndex == curFriendIndex)
            {
                (im as FriendItemMsg).setSelect(true);
                if (curFriendImsg == null)
                {
                    onSelectFriendItem(im);
                }
            }
            else
            {
                (im as FriendItemMsg).setSelect(false);
            }
        }

    }

}
