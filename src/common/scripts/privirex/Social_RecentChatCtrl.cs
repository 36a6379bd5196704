/*
 * Drives the recent-chat friend list as a singleton controller over a scrolling wrap view.
 * ShowView resets the selection, registers two listeners and requests chat history. Each
 * friend-refresh notification rebuilds ChatList from the friend manager, filtered by the search
 * key, and refreshes or scrolls the view. The view then calls setFriendItemMsg for each visible
 * row. curIndex, curUserId and curChatImsg hold the selection, which is shared by filling rows,
 * clicking rows, searching and deleting.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using com.melretra.yangyang.protobuf;


namespace Sky.Privirex
{
    public class Social_RecentChatCtrl : ICtrl
    {
        /// <summary>
        /// Private so that only Instance exists; starting with no pending jump and no selected
        /// item.
        /// </summary>
        private Social_RecentChatCtrl()
        {
            curChatImsg = null;
            jumpUserId = null;
        }
        private Social_RecentChatView view { get { return Social_RecentChatView.Instance; } }
        private UniEventDispatcher.NotificationCenter wacher
        {
            get { return UniEventDispatcher.NotificationCenter.GetInstance(); }
        }
        private FriendSys mgr
        {
            get
            {
                return FriendSys.getInstance();
            }
        }
        public static readonly Social_RecentChatCtrl Instance=new Social_RecentChatCtrl();
        /// <summary>
        /// Target user from SetJumpToUserId; it waits until the next FriendInfoBDC uses it and
        /// clears it.
        /// </summary>
        long? jumpUserId;
        long? curUserId;
        int curIndex;
        IMsg curChatImsg;
        string seachkey;
        /// <summary>
        /// Friend user ids in display order; a row's realIndex indexes this list.
        /// </summary>
        List<long> ChatList = new List<long>();
        /// <summary>
        /// Set on each opening and cleared by the first FriendInfoBDC, so the animation plays once
        /// per opening.
        /// </summary>
        bool ifPlayAnim;
        #region viewAction
        /// <summary>
        /// 显示该界面
        /// </summary>
        public void ShowView()
        {
            // Listeners go on before the history request, so notifications that follow it reach
            // this controller.
            RegisterBDC();

            curIndex = 0;
            curUserId = null;
            curChatImsg = null;
            seachkey = null;
            view.Show();
            view.SetSeachKey(string.Empty);
            ifPlayAnim=true;
            ChatListReq();
            // Shows the empty tip while the friend manager has no friends.
            view.setChatTip(mgr.CurAllFriend.Count <= 0);
        }
        /// <summary>
        /// 关闭该界面
        /// </summary>
        public void OutView()
        {
            // Closed view stops receiving friend and history updates.
            RemoveBDC();

            view.Out();
        }
        #endregion

        private void RegisterBDC()
        {
            wacher.AddEventListener(UiMsgType.RefreshFriend.ToString(), FriendInfoBDC);
            ChatMsg.Instance.registerHistoryChangeBdc(ChatMsgBDC);
        }
        private void RemoveBDC()
        {
            wacher.RemoveEventListener(UiMsgType.RefreshFriend.ToString(), FriendInfoBDC);
            ChatMsg.Instance.DelHistoryChangeBdc(ChatMsgBDC);
        }
        /// <summary>
        /// 更新好友聊天界面
        /// </summary>
        public void ChatListReq()
        {
            ChatHandler.Instance.ChatHistoryReq();
        }
        /// <summary>
        /// Both arguments are ignored; any history change triggers a fresh request.
        /// </summary>
        void ChatMsgBDC(int chatNum, string userId)
        {
            ChatListReq();
            view.setChatTip(mgr.CurAllFriend.Count <= 0);
        }
        #region double direction action
        public void FriendInfoBDC(object notifyPro)
        {
            // A new list is built either way, so ChatList never aliases CurAllFriend. The nickname
            // match is case-sensitive.
            if (string.IsNullOrEmpty(seachkey))
                ChatList = new List<long>(mgr.CurAllFriend);
            else
                ChatList = mgr.CurAllFriend.FindAll(c => mgr.MapFriend[c].friend.nickName.Contains(seachkey));

            // If curIndex no longer points at the selected user, find that user by id. Example:
            // selected id was at 2 and is now at 0, so curIndex becomes 0. FindIndex gives -1 when
            // the user is filtered out, and the next line clamps that to 0.
            if (!(curIndex >= 0 && curIndex < ChatList.Count && ChatList[curIndex] == curUserId))
                if (curUserId != null)
                    curIndex = ChatList.FindIndex(c => c == curUserId);
            curIndex = (curIndex >= 0 && curIndex < ChatList.Count) ? curIndex : 0;

            view.SetWrapLimit(0, ChatList.Count);

            // A pending jump replaces the plain refresh.
            if (jumpUserId != null)
                JumpAndSelectTargetItem();
            else
            {
                view.RefreshWrapChildData();
                view.RoundScrollPos();
            }

            if (ifPlayAnim)
            {
                ifPlayAnim = false;
                view.PlayAnimation();
            }
            // Unlike the other tip calls, this one uses the filtered count, so an empty search
            // result also shows the tip.
            view.setChatTip(ChatList.Count <= 0);
        }
        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="key"></param>
        public void Seach(string key)
        {
            // Kept so that later friend refreshes apply the same filter.
            seachkey = key;
            if (!string.IsNullOrEmpty(seachkey))
                ChatList = mgr.CurAllFriend.FindAll(c => mgr.MapFriend[c].friend.nickName.Contains(seachkey));
            else
                ChatList = new List<long>(mgr.CurAllFriend);

            // curIndex can become -1 here, which highlights no row until the next FriendInfoBDC
            // clamps it.
            if (curUserId != null)
                curIndex = ChatList.FindIndex(c => c == curUserId);

            view.SetWrapLimit(0, ChatList.Count);
            view.ResetScrollView();
        }
        /// <summary>
        /// 刷新聊天item
        /// </summary>
        public void RefreshChatData()
        {
            view.RefreshWrapChildData();
        }
        #endregion
        #region view action
        /// <summary>
        /// Rows are assumed to be RecentChatItemMsg. The previous row is unhighlighted before the
        /// new one is highlighted.
        /// </summary>
        private void SelectFriendItem(IMsg im)
        {
            if (curChatImsg != null)
                (curChatImsg as RecentChatItemMsg).setSelect(false);

            ((curChatImsg = im) as RecentChatItemMsg).setSelect(true);

            // im.index must be a valid position in ChatList.
            Friend f = mgr.MapFriend[ChatList[im.index]];
            curIndex = im.index;
            curChatImsg = im;
            curUserId = f.userid;

            SocialCtrl.Instance.onCurFriendItemChanged(f);
            view.SetBtnStatu_RemoveChat(f != null);
        }
        /// <summary>
        /// 跳转到对应最近聊天
        /// </summary>
        /// <param name="userId"></param>
        public void SetJumpToUserId(long userId)
        {
            jumpUserId = userId;
        }
        public void JumpAndSelectTargetItem()
        {
            // Uses the jump target once and clears it; it gives -1 if the user is not in ChatList.
            curIndex = ChatList.FindIndex(c => c == jumpUserId.Value);
            jumpUserId = null;
            view.SpringToIndex(curIndex, true);
        }
        /// <summary>
        /// 邀请友谊赛
        /// </summary>
        public void InviteFight()
        {
            // Requires a selection, because curUserId.Value throws when it is null.
            Debug.LogError(curUserId.Value);
            InviteSys.getInstance().sendInvitemessageReq(curUserId.Value);
        }
        /// <summary>
        /// 删除选择item
        /// </summary>
        public void DeleteItem()
        {
            if (curUserId == null)
                return;

            {
                #region 设置当前的curIndex
                // Saved because curUserId moves to a neighbour before the delete call.
                long userId = curUserId.Value;
                // Picks the next row, or the previous one when on the last row. Example: Count 3,
                // index 2 gives 1. Count 1, index 0 gives -1, which is clamped to 0.
                if (curIndex < ChatList.Count - 1)
                    curIndex++;
                else
                    curIndex--;

                curIndex = curIndex >= ChatList.Count ? ChatList.Count - 1 : curIndex;
                curIndex = curIndex < 0 ? 0 : curIndex;

                // With only one row there is no neighbour, so the selected friend is cleared.
                if (ChatList.Count > 1)
                {
                    curUserId = ChatList[curIndex];
                    Friend f = mgr.MapFriend[curUserId.Value];

                    SocialCtrl.Instance.onCurFriendItemChanged(f);
                    view.SetBtnStatu_RemoveChat(f != null);
                }
                else
                {
                    SocialCtrl.Instance.onCurFriendItemChanged(null);
                    view.SetBtnStatu_RemoveChat(false);
                }
                #endregion

                ChatHandler.Instance.delClick(userId);
                ChatListReq();
            }

            view.setChatTip(mgr.CurAllFriend.Count <= 0);
        }
        #endregion
        /// <summary>
        /// Called by the view for each visible row. Indices outside ChatList are ignored.
        /// </summary>
        public void setFriendItemMsg(IMsg im, int realIndex)
        {
            if (realIndex < 0 || realIndex >= ChatList.Count)
                return;

            // The click handler is attached only once per row object.
            if (im.Notify == null)
                im.Notify = (IMsg) => SelectFriendItem(IMsg);

            Friend f = mgr.MapFriend[ChatList[realIndex]];
            WordsItemInfo w = ChatHandler.Instance.getLastChatItemInfo(f.userid);

            im.setMsgToView(realIndex, new object[] { f , w});

            // The row at curIndex gets the highlight. With no selection yet, it is fully selected
            // and SocialCtrl is notified. Other rows are reused, so they are unhighlighted
            // explicitly.
            if (curIndex == realIndex)
            {
                if (curUserId == null)
                    SelectFriendItem(im);
                else
                    (im as RecentChatItemMsg).setSelect(true);
            }
            else
                (im as RecentChatItemMsg).setSelect(false);
        }
    }
}
