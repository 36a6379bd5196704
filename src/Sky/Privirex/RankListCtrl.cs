/*
 * Controls a paged friend ranking with four tabs, season or today combined with follow or fans. A
 * tab change resets paging and sends GetFriendRankListReq. The reply holds the whole ranked ID
 * list, and the first page of IDs goes to FriendSys.showPage for friend details. When FriendSys
 * raises RefreshFriend, RankListBDC widens the view's wrap range to the requested count.
 * SetRankListItem then fills each visible row from FriendSys.MapFriend and PlayerRankList, and
 * triggers RequestNextPage near the end of the loaded range. One row at a time stays selected,
 * tracked by its index so recycled rows can restore the highlight.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;
using yangyang.Type;

namespace Sky.Privirex
{
    public class RankListCtrl : ICtrl
    {
        public static readonly RankListCtrl Instance = new RankListCtrl();

        public List<PlayerRankInfo> PlayerRankList;
        public List<long> UserIDList;

        public int MyRankValue;
        public int MyTodayWinNum;

        private Dictionary<long, Friend> itemMap;

        private int minIndex; //最小的索引，显示用的.
        private int maxIndex; //最大的索引,显示用的.
        private int maxRequest; //最大的请求，因为分页,如第一次请求20条，则maxRequest为20， 如果第二次请求成功，则maxRequest为40
        private int pageSize;  //pageSize，如第一次请求20个数据。

        /// <summary>
        /// Row view currently highlighted; reset to null with each new list.
        /// </summary>
        private IMsg curRankListItem;
        /// <summary>
        /// Index of the selected row; reset to 101, which no row reaches because paging loads at
        /// most 100 rows (indices 0 to 99).
        /// </summary>
        private int curRankListIndex;

        /// <summary>
        /// Relationship type passed to FriendSys.showPage with every page request; it follows
        /// curTab when the switch button is used.
        /// </summary>
        private FriendRelationshipType curRelaType;

        public long selectPlayerID;

        enum TabEnum
        {
            SeasonFollow,
            SeasonFans,
            TodayFollow,
            TodayFans
        }

        private TabEnum curTab;


        private RankListCtrl()
        {
            PlayerRankList = new List<PlayerRankInfo>();
            UserIDList = new List<long>();
            itemMap = new Dictionary<long, Friend>();
            pageSize = 20;

            InitPageItem();

            // 默认好友
            if (PlayerPrefsManager.getVal("rankListType", 1) == 1)
            {
                curTab = TabEnum.SeasonFollow;
                curRelaType = FriendRelationshipType.FOLLOWER;
            }
            else
            {
                curTab = TabEnum.SeasonFans;
                curRelaType = FriendRelationshipType.FANS;
            }
        }

        RankListView view
        {
            get { return RankListView.Instance; }
        }

        FriendSys mgr
        {
            get
            {
                return FriendSys.getInstance();
            }
        }

        public Dictionary<long, Friend> ItemMap
        {
            get { return itemMap; }
        }

        /// <summary>
        /// Clears selection and paging so a new tab starts from an empty list with no highlighted
        /// row.
        /// </summary>
        private void InitPageItem()
        {
            curRankListItem = null;
            curRankListIndex = 101;

            maxIndex = 0;
            maxRequest = 0;

            UserIDList.Clear();
        }

        public void ShowView()
        {
            // The listener is added before the friend list request goes out, and the wrap range is
            // zero so no row is drawn before data arrives.
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(UiMsgType.RefreshFriend.ToString(), RankListBDC);

            view.SetWrapLimit(0, 0);

            FriendSys.getInstance().sendFriendListReq();
            view.Show();
            OnCheckedSeasonTab();

        }

        /// <summary>
        /// GetFriendRankList takes rank type 1 for season or 2 for today, and friend type 1 for
        /// followers or 2 for fans; this picks season and the stored follow/fans preference.
        /// </summary>
        public void OnCheckedSeasonTab()
        {
            InitView();
            InitPageItem();

            if (PlayerPrefsManager.getVal("rankListType", 1) == 1)
            {
                GetFriendRankList(1, 1);
                curTab = TabEnum.SeasonFollow;

                UmengHelper.EnterRankListView("Rank_SeasonFollow");
            }
            else
            {
                GetFriendRankList(1, 2);
                curTab = TabEnum.SeasonFans;

                UmengHelper.EnterRankListView("Rank_SeasonFans");
            }

        }

        public void OnCheckedTodayTab()
        {
            InitView();
            InitPageItem();

            if (PlayerPrefsManager.getVal("rankListType", 1) == 1)
            {
                GetFriendRankList(2, 1);
                curTab = TabEnum.TodayFollow;

                UmengHelper.EnterRankListView("Rank_TodayFollow");
            }
            else
            {
                GetFriendRankList(2, 2);
                curTab = TabEnum.TodayFans;

                UmengHelper.EnterRankListView("Rank_TodayFans");
            }


        }

        /// <summary>
        /// Keeps the season/today range and flips between followers and fans, updating curRelaType
        /// to match.
        /// </summary>
        public void OnSwitchBtn()
        {
            InitView();
            InitPageItem();

            switch (curTab)
            {
                case TabEnum.TodayFollow:
                    {
                        curTab = TabEnum.TodayFans;
                        curRelaType = FriendRelationshipType.FANS;
                        GetFriendRankList(2, 2);

                        UmengHelper.EnterRankListView("Rank_TodayFans");

                        break;
                    }
                case TabEnum.TodayFans:
                    {
                        curTab = TabEnum.TodayFollow;
                        curRelaType = FriendRelationshipType.FOLLOWER;
                        GetFriendRankList(2, 1);

                        UmengHelper.EnterRankListView("Rank_TodayFollow");

                        break;
                    }
                case TabEnum.SeasonFollow:
                    {
                        curTab = TabEnum.SeasonFans;
                        curRelaType = FriendRelationshipType.FANS;
                        GetFriendRankList(1, 2);

                        UmengHelper.EnterRankListView("Rank_SeasonFans");

                        break;
                    }
                case TabEnum.SeasonFans:
                    {
                        curTab = TabEnum.SeasonFollow;
                        curRelaType = FriendRelationshipType.FOLLOWER;
                        GetFriendRankList(1, 1);

                        UmengHelper.EnterRankListView("Rank_SeasonFollow");

                        break;
                    }

            }
        }

        /// <summary>
        /// Removes the same handler ShowView added, so reopening the view does not register it
        /// twice.
        /// </summary>
        public void OutView()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.RefreshFriend.ToString(), RankListBDC);
            view.Out();
        }

        /// <summary>
        /// Rows become visible only after FriendSys reports friend data: the visible range grows to
        /// everything requested so far.
        /// </summary>
        private void RankListBDC(UniEventDispatcher.Notification notific)
        {
            maxIndex = maxRequest;

            view.SetWrapLimit(minIndex, maxIndex);

            view.RefreshWrapChildData();
        }


        public void GetFriendRankList(int reqRankType, int reqFriendType)
        {
            GetFriendRankListReq req = new GetFriendRankListReq();
            req.friendType = reqFriendType;
            req.rankType = reqRankType;
            // A new list starts with one page requested; RequestNextPage grows this value.
            maxRequest = pageSize;
            NetWorkManager.GetInstance().SendMessage(req, ReceiveFriendRankListResp, true);
        }


        /// <summary>
        /// Only a result of 200 updates the data; any other result leaves the previous list in
        /// place.
        /// </summary>
        private bool ReceiveFriendRankListResp(object resp)
        {
            NotifyProtocol protocol = resp as NotifyProtocol;
            if (protocol.result == 200)
            {
                PlayerRankList = protocol.getFriendRankListResp.rankList;
                UserIDList.Clear();
                UserIDList.AddRange(PlayerRankList.ConvertAll(temp => temp.playerId));

                MyTodayWinNum = protocol.getFriendRankListResp.winCount;
                MyRankValue = protocol.getFriendRankListResp.myRank;

                // Caps the first page at the list size: 12 IDs with pageSize 20 gives 12, and 50
                // IDs keep 20.
                maxRequest = maxRequest >= this.UserIDList.Count ? UserIDList.Count : maxRequest;
                mgr.showPage(curRelaType, UserIDList.GetRange(0, maxRequest).ToArray());

                if (curTab == TabEnum.SeasonFans || curTab == TabEnum.SeasonFollow)
                    view.SetMyRankInfo(MyRankValue, MyTodayWinNum, 1);
                else
                    view.SetMyRankInfo(MyRankValue, MyTodayWinNum, 2);

            }

            return true;
        }

        /// <summary>
        /// Example with 45 IDs and 20 shown: end becomes min(39, 44) = 39, so IDs 0 to 39 are
        /// requested; next time end is min(59, 44) = 44; at 45 shown the count check stops paging.
        /// </summary>
        public void RequestNextPage()
        {
            // 客户端数据请求完毕，准备请求下一页数据。
            if (maxIndex < maxRequest)
            {
                // A page is still pending until RankListBDC raises maxIndex to maxRequest, which
                // blocks overlapping requests.
                return;
            }

            int head = maxIndex;  // 假设是第一次请求，head = maxIndex = 0;
            int end = maxIndex + pageSize - 1;

            // Paging never goes past the first 100 IDs even when the server returns more.
            int count = Mathf.Min(100, UserIDList.Count);

            head = Mathf.Min(head, count - 1);
            end = Mathf.Min(end, count - 1);

            // With an empty list count is 0, so this returns before GetRange can receive a
            // negative count.
            if (maxIndex >= count)
            {
                return;
            }

            maxRequest = end + 1;

            int count2 = end + 1;

            Debug.LogError("RequestNextPage =>  maxindex " + maxIndex + " head " + head + " end =>" + end + " count " + count2);

            // Requests every ID from zero up to the new end, not only the new page.
            mgr.showPage(curRelaType, UserIDList.GetRange(0, count2).ToArray());

            switch (curTab)
            {
                case TabEnum.SeasonFans:
                    UmengHelper.EnterRankListRefresh("Nextpage_SeasonFans");
                    break;

                case TabEnum.SeasonFollow:
                    UmengHelper.EnterRankListRefresh("Nextpage_SeasonFollow");
                    break;

                case TabEnum.TodayFans:
                    UmengHelper.EnterRankListRefresh("Nextpage_TodayFans");
                    break;

                case TabEnum.TodayFollow:
                    UmengHelper.EnterRankListRefresh("Nextpage_TodayFollow");
                    break;

            }
        }


        /// <summary>
        /// Hides all rows and scrolls back to the top before a list is reloaded.
        /// </summary>
        private void InitView()
        {
            view.SetWrapLimit(0, 0);
            view.ResetScrollView();
        }

        /// <summary>
        /// Called per visible row; indices outside the loaded range are ignored.
        /// </summary>
        public void SetRankListItem(IMsg im, int realIndex)
        {

            if (realIndex < 0 || realIndex >= maxIndex)
            {
                return;
            }

            // Assumes FriendSys has already loaded details for this ID, which RankListBDC's timing
            // is meant to ensure.
            long id = UserIDList[realIndex];
            Friend friend = mgr.MapFriend[id];

            if (curTab == TabEnum.SeasonFans || curTab == TabEnum.SeasonFollow)
                (im as RankListItem).RankType = 1;
            else
                (im as RankListItem).RankType = 2;

            // win count 和经验的赋值 到 RankListItem
            (im as RankListItem).realexp = PlayerRankList[realIndex].fightScore;
            (im as RankListItem).wincount = PlayerRankList[realIndex].winCount;

            im.setMsgToView(realIndex, friend);

            // Rows are recycled, so the selection callback is assigned only once per row view.
            if (im.Notify == null)
            {
                im.Notify = OnSelectRankListItem;
            }

            // Restores the highlight when the selected index scrolls back into a recycled row;
            // with no selected row yet, it also becomes the current selection.
            if (realIndex == curRankListIndex)
            {
                selectPlayerID = UserIDList[realIndex];

                (im as RankListItem).setSelect(true);
                if (curRankListItem == null)
                {

                    OnSelectRankListItem(im);
                }

            }
            else
            {
                (im as RankListItem).setSelect(false);
            }

            // Loading starts three rows before the end: with 20 rows shown, row 17 triggers the
            // next page.
            if (realIndex == maxIndex - 3)
            {
                RequestNextPage();
            }

        }

        /// <summary>
        /// Clears the previous highlight, then stores both the row view and its index, since the
        /// index survives row recycling.
        /// </summary>
        public void OnSelectRankListItem(IMsg im)
        {
            if (curRankListItem != null)
            {
                (curRankListItem as RankListItem).setSelect(false);
            }

            ((RankListItem)(curRankListItem = im)).setSelect(true);
            curRankListIndex = im.index;
            curRankListItem = im;
        }
    }

}
