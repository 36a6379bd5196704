/*
 * Keeps the client-side social graph for the logged-in user: the ids they follow, the ids
 * following them, the latest search or recommendation hits, and a cache of Friend records keyed by
 * user id. Server replies and broadcasts fill these lists and the cache, and small helpers set and
 * clear relationship bits on cached records as follows and unfollows arrive. A page view is built
 * by showPage, which stores a closure that slices the chosen list into curFriend. Search and
 * recommendation replies rerun that closure once their results land. sendFriendInfoReq then
 * fetches only the records not yet cached, and UI refresh events fire once every id on the page
 * has a full record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;
using yangyang.Type;

namespace Sky.Privirex
{
    /// <summary>
    /// Lazy singleton reached through getInstance. The private constructor hooks it to login, so
    /// the friend list is requested after each successful login or registration.
    /// </summary>
    public class FriendSys
    {
        /// <summary>
        /// Ids the local user follows. They come from the list reply and from follow replies, and
        /// each one gets bit 1 set in its cached relationship.
        /// </summary>
        public List<long> follower;
        /// <summary>
        /// Ids that follow the local user; each one gets bit 2 set in its cached relationship.
        /// </summary>
        public List<long> fans;

        /// <summary>
        /// Ids from the latest search or recommendation reply. Each reply replaces the whole list,
        /// and the page closure reads it.
        /// </summary>
        private List<long> searchFriend;
        /// <summary>
        /// Cache of Friend records by user id. An entry whose friend field is null counts as not
        /// loaded for IsFriendInMap, so sendFriendInfoReq requests it again.
        /// </summary>
        private Dictionary<long, Friend> mapFriend;

        /// <summary>
        /// 粉丝取关监听事件
        /// </summary>
#pragma warning disable
        public Action<long> FansCancelFollow;
#pragma warning restore

        /// <summary>
        /// 粉丝关注监听事件
        /// </summary>
#pragma warning disable
        public Action<long> FansFollow;
#pragma warning restore

        /// <summary>
        /// Page builder stored by showPage. It runs at once for local lists, and search and
        /// recommendation replies run it again so the page follows the newest result set. Each
        /// showPage call replaces it.
        /// </summary>
        private Action getCurFriendList_CallBack;
        /// <summary>
        /// Ids on the page slice now shown; the readiness checks and noticeUIRefresh test against
        /// this list.
        /// </summary>
        private List<long> curFriend;
        /// <summary>
        /// Whole unsliced list for the current view, from which curFriend is cut.
        /// </summary>
        private List<long> curAllFriend;

        //推荐好友回调
        private Action<string> sendNewFriendReqCallBack;

        /// <summary>
        /// The handlers are attached once, when the singleton is first created. The lambda calls
        /// getInstance only when it runs, which is after construction has assigned the instance.
        /// </summary>
        private FriendSys()
        {

            searchFriend = new List<long>();
            curFriend = new List<long>();
            curAllFriend = new List<long>();

            follower = new List<long>();
            fans = new List<long>();
            mapFriend = new Dictionary<long, Friend>();

            //登陆成功第一时间则向服务器请求好友关系列表
            Action<NotifyProtocol> action = resp =>
            {
                getInstance().sendFriendListReq();
            };

            //登录成功
            LoginMgr.Instance.SuccessNotify += action;

            //注册成功
            LoginMgr.Instance.RegisterSuccessNotify += action;
        }

        /// <summary>
        /// Maps a state to a sort rank: FREE gives 2, BUSY gives 1, OFFLINE gives 0, and any other
        /// value keeps the initial 0.
        /// </summary>
        private int convertState(FriendStateType state)
        {
            int result = 0;
            switch (state)
            {
                case FriendStateType.OFFLINE:
                    result = 0;
                    break;
                case FriendStateType.BUSY:
                    result = 1;
                    break;
                case FriendStateType.FREE:
                    result = 2;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Comparison for List.Sort that puts the higher rank first. With x FREE (2) and y BUSY
        /// (1), the x &gt; y branch returns -1, so x sorts ahead. Ids missing from mapFriend go
        /// after cached ones, and two missing ids compare equal. Equal ranks return 0, and
        /// List.Sort is not stable, so such ids may change their relative order.
        /// </summary>
        private int comparison_Friend(long userid_x, long userid_y)
        {
            bool exist_x = mapFriend.ContainsKey(userid_x);
            bool exist_y = mapFriend.ContainsKey(userid_y);

            if (!exist_x && !exist_y)
            {
                return 0;
            }

            if (!exist_x)
            {
                return 1;
            }

            if (!exist_y)
            {
                return -1;
            }

            Friend info_x = mapFriend[userid_x];
            Friend info_y = mapFriend[userid_y];

            int state_convert_x = convertState((FriendStateType)info_x.state);
            int state_convert_y = convertState((FriendStateType)info_y.state);

            if (state_convert_x == state_convert_y) return 0;
            if (state_convert_x < state_convert_y) return 1;
            if (state_convert_x > state_convert_y) return -1;

            return 0;
        }

        /// <summary>
        /// Sorts follower by online rank and logs each state before and after the sort. The logging
        /// reads mapFriend with the indexer, so every follower id must be cached or a
        /// KeyNotFoundException is thrown.
        /// </summary>
        public void sortFollow()
        {
            foreach (var idx in follower)
            {
                Debuger.Log("follower = " + ((FriendStateType)mapFriend[idx].state).ToString());
            }
            follower.Sort(comparison_Friend);
            Debuger.Log("follower Sort ");
            foreach (var idx in follower)
            {
                Debuger.Log("follower = " + ((FriendStateType)mapFriend[idx].state).ToString());
            }
        }

        /// <summary>
        /// Same ordering for fans, without logging. Uncached ids are tolerated here because only
        /// the comparison reads the cache, and it uses ContainsKey.
        /// </summary>
        public void sortFans()
        {
            fans.Sort(comparison_Friend);
        }

        public Dictionary<long, Friend> MapFriend { get { return mapFriend; } }

        public List<long> CurAllFriend { get { return curAllFriend; } }
        #region 协议焊接

        /// <summary>
        /// Binds broadcast command ids to their handlers: 610 for property changes, 602 for new
        /// followers and 604 for lost followers. Each handler checks that its protocol id is
        /// registered before acting, so this call must come before any broadcast can be handled.
        /// </summary>
        public void registerBDC()
        {
            //好友属性变化通知
            MSG_CommndManager.getInstance().RegisterCommndType(
                610,
                typeof(FriendInfoChangeBDC),
                receiveFriendInfoChangeBDC);

            //关注通知
            MSG_CommndManager.getInstance().RegisterCommndType(
                602,
                typeof(FollowBDC),
                receiveFollowBDC);

            //取消关注
            MSG_CommndManager.getInstance().RegisterCommndType(
                604,
                typeof(CancelFollowBDC),
                receiveCancelFollowBDC);
        }
        #endregion

        private static FriendSys instance = null;
        /// <summary>
        /// Creates the instance on the first call; later calls return the same object.
        /// </summary>
        public static FriendSys getInstance()
        {
            if (instance == null)
            {
                instance = new FriendSys();
            }

            return instance;
        }
        #region 内存数据逻辑
        /// <summary>
        /// Sets bit 2 (is a fan) on a cached record. An uncached id is ignored, so callers add the
        /// record first.
        /// </summary>
        private void userAddFans(long userid)
        {
            Friend info;
            if (mapFriend.TryGetValue(userid, out info))
            {
                //玩家增加粉丝
                info.relationship = info.relationship | 2;
            }
        }

        /// <summary>
        /// Flips bit 2 with XOR, so a relationship of 3 becomes 1. receiveCancelFollowBDC calls it
        /// only after finding the id in fans, and every path that adds to fans also calls
        /// userAddFans.
        /// </summary>
        private void userPlusFans(long userid)
        {
            Friend info;
            if (mapFriend.TryGetValue(userid, out info))
            {
                //玩家减少粉丝
                info.relationship = info.relationship ^ 2;
            }
        }

        /// <summary>
        /// Sets bit 1 (followed by the local user) on a cached record; an uncached id is ignored.
        /// </summary>
        private void userAddFollower(long userid)
        {
            Friend info;
            if (mapFriend.TryGetValue(userid, out info))
            {
                //玩家增加关注
                info.relationship = info.relationship | 1;
            }
        }

        /// <summary>
        /// Flips bit 1 with XOR, so a relationship of 3 becomes 2; an uncached id is ignored.
        /// </summary>
        private void userPlusFollower(long userid)
        {
            Friend info;
            if (mapFriend.TryGetValue(userid, out info))
            {
                //玩家减少关注
                info.relationship = info.relationship ^ 1;
            }
        }


        /// <summary>
        /// Replaces the page contents with the given ids.
        /// </summary>
        private void ResetCurFriend(params long[] userid)
        {
            curFriend.Clear();
            curFriend.AddRange(userid);
        }

        /// <summary>
        /// Dispatches GetFriendInfo when called with no ids, or when every given id has a loaded
        /// record. Otherwise it does nothing, and the reply path can fire the event later.
        /// </summary>
        private void checkUserIsReady(params long[] userid)
        {
            if (userid.Length == 0)
            {
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.GetFriendInfo.ToString());
            }
            else if (userid.Length > 0 && IsFriendInMap(userid))
            {
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.GetFriendInfo.ToString());
            }
        }

        /// <summary>
        /// Dispatches RefreshFriend when the page is empty or every page id has a loaded record.
        /// Example: for page [5, 9], with 9 cached but its friend field null, nothing is
        /// dispatched.
        /// </summary>
        private void checkCurFrinedIsReady()
        {
            if (curFriend.Count == 0)
            {
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshFriend.ToString());
            }
            else if (curFriend.Count > 0 && IsFriendInMap(curFriend.ToArray()))
            {
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshFriend.ToString());
            }
        }

        /// <summary>
        /// 刷新map内存中用户的info
        /// </summary>
        /// <param name="info"></param>
        private bool RefreshFriendInfoInMap(Friend info)
        {
            // Updates only ids that are already cached and returns whether it did. The incoming
            // record is stored, but it takes the cached friend payload when its own is null and
            // always takes the cached relationship. For a cached id, relationship bits therefore
            // change only through the userAdd and userPlus helpers.
            if (mapFriend.ContainsKey(info.userid))
            {
                //现在好友信息都是服务器下发完整信息
                if (info.friend == null)
                {
                    info.friend = mapFriend[info.userid].friend;
                }
                //现在关系服务器不会下发全的关系信息
                if (info.relationship != mapFriend[info.userid].relationship)
                {
                    info.relationship = mapFriend[info.userid].relationship;
                }

                //改变本地信息
                mapFriend[info.userid] = info;

                return true;
            }
            Debuger.LogWarning("userid " + info.userid + "not found in memory");
            return false;
        }

        /// <summary>
        /// 从内存中删除用户
        /// </summary>
        /// <param name="userid"></param>
        private void RemoveFriendInMap(params long[] userid)
        {
            // Drops only entries that have a loaded friend payload. Ids that are absent, or
            // present with a null payload, are logged and left as they are.
            for (int i = 0; i < userid.Length; i++)
            {
                if (mapFriend.ContainsKey(userid[i]) && mapFriend[userid[i]].friend != null)
                {
                    mapFriend.Remove(userid[i]);
                }
                else
                {
                    Debuger.Log(userid[i] + "用户未获取到");
                }
            }
        }

        /// <summary>
        /// Returns true only when every id is cached with a non-null friend. It stops and returns
        /// false at the first id that fails, and an empty array returns true.
        /// </summary>
        public bool IsFriendInMap(params long[] userid)
        {
            //正常来说不会出现这种问题
            for (int i = 0; i < userid.Length; i++)
            {

                if (mapFriend.ContainsKey(userid[i]) && mapFriend[userid[i]].friend != null)
                {

                }
                else
                {
                    Debuger.Log(userid[i] + "用户未获取到");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 添加用户信息到内存中
        /// </summary>
        /// <param name="info"></param>
        private bool addFriendInfoToMap(Friend info)
        {
            // A new id is added as given, including the server's relationship, and the method
            // returns true. An existing id is overwritten with the same merge as
            // RefreshFriendInfoInMap: it keeps the cached payload when the new one is null, keeps
            // the cached relationship, and returns false.
            if (mapFriend.ContainsKey(info.userid))
            {
                Debuger.LogWarning(info.userid + "is already exist");
                if (info.friend == null)
                {
                    info.friend = mapFriend[info.userid].friend;
                }

                if (info.relationship != mapFriend[info.userid].relationship)
                {
                    info.relationship = mapFriend[info.userid].relationship;
                }

                mapFriend[info.userid] = info;
            }
            else
            {
                mapFriend.Add(info.userid, info);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 删除内存中的好友
        /// </summary>
        /// <param name="userid"></param>
        private void removeFrined(long userid)
        {
            // Drops the id from both fans and follower, one list per loop pass. Cached records and
            // relationship bits are not changed.
            List<long> relationship = null;

            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    relationship = this.fans;
                }
                else
                {
                    relationship = this.follower;
                }

                relationship.Remove(userid);
            }
        }

        /// <summary>
        /// Removes the id from one list chosen by bit value: 2 picks fans and 1 picks follower. Any
        /// other value returns false, and so does an id that is not in the list.
        /// </summary>
        private bool removeFrined(long userid, int RelationshipType)
        {
            bool result = false;
            List<long> list = null;

            switch (RelationshipType)
            {
                case 2:
                    list = fans;
                    break;
                case 1:
                    list = follower;
                    break;
            }

            if (list != null)
            {
                return list.Remove(userid);
            }

            return result;

        }

        /// <summary>
        /// 求交集
        /// </summary>
        /// <returns></returns>
        private List<long> RefreshFriend()
        {
            // Mutual follows: ids found in both follower and fans, in follower order and without
            // duplicates, since Enumerable.Intersect yields distinct elements. Example: follower
            // [4, 7, 9] and fans [9, 4] give [4, 9].
            List<long> friends =
                new List<long>(follower.Intersect(fans));

            Debuger.Log("friend List Count = " + friends.Count);

            for (int i = 0; i < friends.Count; i++)
            {
                Debuger.Log(string.Format("friend{0} = {1}", i, friends[i]));
            }
            return friends;
        }
        #endregion

        #region  推荐好友
        /// <summary>
        /// 发送推荐好友的请求
        /// </summary>
        public void sendNewFriendReq(Action<string> callBack = null)
        {
            // Each call overwrites the stored callback, so only the latest caller is answered.
            RecommendFriendReq req = new RecommendFriendReq();
            sendNewFriendReqCallBack = callBack;
            NetWorkManager.GetInstance().SendMessage<RecommendFriendReq>(req, receiveNewFriendResp, true);
        }

        /// <summary>
        /// 收到推荐好友的回复
        /// </summary>
        /// <param name="resp"></param>
        private bool receiveNewFriendResp(object resp)
        {
            // Expects a NotifyProtocol; a status of 200 marks success.
            NotifyProtocol msg = resp as NotifyProtocol;

            if (msg.result == 200)
            {
                // Clearing first makes the recommendations replace any earlier search hits.
                searchFriend.Clear();

                RecommendFriendResp data = msg.recommendFriendResp;

                for (int i = 0; i < data.playerList.Count; i++)
                {
                    searchFriend.Add(data.playerList[i]);
                }



                // Runs the stored page builder so that curFriend reflects the new ids before the
                // info request and its readiness checks run.
                if (getCurFriendList_CallBack != null)
                {
                    getCurFriendList_CallBack.Invoke();
                }

                // Fetches records only for recommended ids that are not yet loaded. If all are
                // loaded, the readiness events fire at once.
                sendFriendInfoReq(searchFriend.ToArray());

                // On success the callback gets null and is then cleared. On failure it is neither
                // called nor cleared, so it waits for the next reply.
                if (sendNewFriendReqCallBack != null)
                {
                    sendNewFriendReqCallBack.Invoke(null);
                }
                sendNewFriendReqCallBack = null;
            }
            else
            {
                // On failure the page is rebuilt from an empty searchFriend, and the RefreshFriend
                // event carries the server message.
                searchFriend.Clear();
                if (getCurFriendList_CallBack != null)
                {
                    getCurFriendList_CallBack.Invoke();
                }

                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshFriend.ToString(),
                new Notification(msg.msg));

                Debuger.LogError(msg.msg);
            }

            return true;

        }
        #endregion

        #region  搜索玩家

        /// <summary>
        /// 发送搜索请求
        /// </summary>
        /// <param name="keyword"></param>
        private void sendSearchFriendReq(string keyword, SearchType type)
        {
            SearchFriendReq req = new SearchFriendReq()
            {
                keyWord = keyword,
                searchType = (int)type
            };

            // The reply goes to receiveSearchFriendResp, which runs the page builder stored by
            // showPage.
            NetWorkManager.GetInstance().SendMessage<SearchFriendReq>(req, receiveSearchFriendResp, true);
        }

        /// <summary>
        /// 收到搜索结果
        /// </summary>
        /// <param name="resp"></param>
        private bool receiveSearchFriendResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;

            if (msg.result == 200)
            {
                // Search hits arrive as full Friend records, so each one is cached before the page
                // is rebuilt. sendFriendInfoReq then fetches only hits whose friend payload is
                // still null.
                searchFriend.Clear();

                SearchFriendResp data = msg.searchFriendResp;

                for (int i = 0; i < data.friend.Count; i++)
                {
                    searchFriend.Add(data.friend[i].userid);
                    addFriendInfoToMap(data.friend[i]);
                }
                if (getCurFriendList_CallBack != null)
                {
                    getCurFriendList_CallBack.Invoke();
                }

                sendFriendInfoReq(searchFriend.ToArray());
            }
            else
            {
                // Failure produces an empty result page and a RefreshFriend event carrying the
                // server message.
                searchFriend.Clear();

                if (getCurFriendList_CallBack != null)
                {
                    getCurFriendList_CallBack.Invoke();
                }

                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshFriend.ToString(),
                    new Notification(msg.msg));

                Debuger.LogError(msg.msg);
            }
            return true;
        }
        #endregion

        #region 宏观好友数据获取
        /// <summary>
        /// 发送好友列表请求
        /// </summary>
        public void sendFriendListReq()
        {
            // Sent after login or registration through the constructor's subscription.
            FriendListReq req = new FriendListReq();
            NetWorkManager.GetInstance().SendMessage<FriendListReq>(req, receiveFriendListResp, true);
        }

        /// <summary>
        /// 收到好友列表回复
        /// </summary>
        /// <param name="resp"></param>
        private bool receiveFriendListResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;

            if (msg.result == 200)
            {
                FriendListResp data = msg.friendListResp;

                // Rebuilds fans and then follower from the reply. Each record is cached, with
                // existing entries keeping their cached relationship, and then gets the matching
                // bit. An id in both lists therefore ends with bits 1 and 2, value 3. Clearing the
                // lists does not reset bits already on cached records, and no UI event is
                // dispatched here.
                List<Friend> friends = data.fans;

                fans.Clear();

                for (int i = 0; i < friends.Count; i++)
                {
                    fans.Add(friends[i].userid);
                    addFriendInfoToMap(friends[i]);
                    userAddFans(friends[i].userid);
                    Debuger.Log("fans = " + friends[i].userid);
                }

                friends = data.follower;
                follower.Clear();

                for (int i = 0; i < friends.Count; i++)
                {
                    follower.Add(friends[i].userid);
                    addFriendInfoToMap(friends[i]);
                    userAddFollower(friends[i].userid);
                    Debuger.Log("follower = " + friends[i].userid);
                }
            }
            else
            {
                Debuger.LogError(msg.msg);
            }



            return true;
        }
        #endregion

        #region 好友属性变化

        /// <summary>
        /// Handles broadcast 610. It updates only cached ids and refreshes the UI only if the
        /// changed user is on the current page. It returns false when the protocol id is
        /// unregistered or the status is not 200.
        /// </summary>
        private bool receiveFriendInfoChangeBDC(NotifyProtocol _msg)
        {
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId))
            {
                if (_msg.result == 200)
                {
                    FriendInfoChangeBDC data = _msg.friendInfoChangeBDC;

                    if (RefreshFriendInfoInMap(data.friend))
                    {
                        noticeUIRefresh(data.friend.userid);
                    }

                    return true;
                }
            }

            return false;
        }
        #endregion

        #region 关注

        /// <summary>
        /// 发送关注请求
        /// </summary>
        /// <param name="userid"></param>
        public void sendFollowReq(long userid)
        {
            FollowReq req = new FollowReq()
            {
                taguserid = userid
            };

            NetWorkManager.GetInstance().SendMessage<FollowReq>(req, receiveFollowResp, true);
        }

        /// <summary>
        /// 收到关注返回
        /// </summary>
        /// <param name="resp"></param>
        private bool receiveFollowResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;

            // On success the target is added to follower, cached and given bit 1. Then the page is
            // refreshed, two UI events are dispatched (the second carries the user id), and a
            // confirmation label is pushed.
            if (msg.result == 200)
            {
                FollowResp data = msg.followResp;
                follower.Add(data.tagfriend.userid);
                addFriendInfoToMap(data.tagfriend);
                userAddFollower(data.tagfriend.userid);
                noticeUIRefresh(data.tagfriend.userid);
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.FollowRefreshGameOver.ToString());
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.RefreshRankItem.ToString(), data.tagfriend.userid);
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("关注成功", IView.Root);
            }
            else
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(39), IView.Root);
                Debuger.LogWarning(msg.msg);
            }


            return true;
        }

        /// <summary>
        /// 收到广播的他人对自己的关注
        /// </summary>
        /// <param name="_msg"></param>
        private bool receiveFollowBDC(NotifyProtocol _msg)
        {
            // Handles broadcast 602: another user now follows the local user.
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId))
            {
                if (_msg.result == 200)
                {
                    FollowBDC data = _msg.followBDC;

                    // The Contains check keeps fans free of duplicates when the broadcast repeats.
                    if (!fans.Contains(data.followfriend.userid))
                    {
                        fans.Add(data.followfriend.userid);
                    }

                    Debuger.Log(data.followfriend.userid + "关注了你");

                    // Caches the follower's record, sets bit 2 and raises FansFollow, then
                    // refreshes the page if the user is on it.
                    addFriendInfoToMap(data.followfriend);
                    userAddFans(data.followfriend.userid);
                    noticeFollow(data.followfriend.userid);

                    noticeUIRefresh(data.followfriend.userid);

                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 取消关注

        /// <summary>
        /// 发送取消关注请求
        /// </summary>
        /// <param name="userid"></param>
        public void sendCancelFollowReq(long userid)
        {
            CancelFollowReq req = new CancelFollowReq()
            {
                taguserid = userid
            };

            NetWorkManager.GetInstance().SendMessage<CancelFollowReq>(req, receiveCancelFollowResp, true);
        }

        /// <summary>
        /// 收到取消关注的返回
        /// </summary>
        /// <param name="resp"></param>
        private bool receiveCancelFollowResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;

            // On success the target leaves follower and loses bit 1. getUserInfo fetches its
            // record only if it is not already loaded, and then the page is refreshed and its
            // records requested again.
            if (msg.result == 200)
            {
                CancelFollowResp data = msg.cancelFollowResp;
                follower.Remove(data.tagUserid);
                userPlusFollower(data.tagUserid);
                getUserInfo(data.tagUserid);

                noticeUIRefresh(data.tagUserid);

                sendFriendInfoReq(curFriend.ToArray());

                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("取消关注成功", IView.Root);
                NotificationCenter.GetInstance().DispatchEvent(UiMsgType.FollowRefreshGameOver.ToString());
            }
            else
            {
                Debuger.LogWarning(msg.msg);
            }


            return true;
        }

        /// <summary>
        /// 他人取消对自己的关注
        /// </summary>
        /// <param name="_msg"></param>
        private bool receiveCancelFollowBDC(NotifyProtocol _msg)
        {
            // Handles broadcast 604: another user stopped following the local user.
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId))
            {
                if (_msg.result == 200)
                {
                    CancelFollowBDC data = _msg.cancelFollowBDC;

                    Debuger.Log(data.followUserid + "取消了对你关注");

                    // Acting only when the id is in fans stops a repeated broadcast from flipping
                    // bit 2 back on through the XOR in userPlusFans.
                    if (fans.Contains(data.followUserid))
                    {
                        fans.Remove(data.followUserid);
                        userPlusFans(data.followUserid);
                        noticeCancelFollow(data.followUserid);

                        noticeUIRefresh(data.followUserid);
                        // Requests the current page again, so RefreshFriend fires as soon as all
                        // its records are loaded.
                        sendFriendInfoReq(curFriend.ToArray());
                    }

                    return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// 发送用户信息请求（每次调用生成一个req发出去）
        /// </summary>
        /// <param name="userid"></param>
        private void sendFriendInfoReq(params long[] userid)
        {
            // Builds one request holding only the ids that lack a loaded record. Example: for ids
            // [3, 8] with 3 loaded, the request carries [8], and the reply handler then fires the
            // readiness events.
            FriendInfoReq req = new FriendInfoReq();

            for (int i = 0; i < userid.Length; i++)
            {
                if (!IsFriendInMap(userid[i]))
                {
                    req.userid.Add(userid[i]);
                }
            }

            // With nothing to fetch, both readiness checks run at once instead of waiting for a
            // reply. An empty id array also ends up here.
            if (req.userid.Count == 0)
            {
                checkUserIsReady(userid);
                checkCurFrinedIsReady();
                return;
            }

            NetWorkManager.GetInstance().SendMessage<FriendInfoReq>(req, receiveFriendInfoResp, true);
        }

        /// <summary>
        /// 收到用户信息的返回
        /// </summary>
        /// <param name="resp"></param>
        private bool receiveFriendInfoResp(object resp)
        {
            NotifyProtocol msg = resp as NotifyProtocol;

            if (msg.result == 200)
            {
                FriendInfoResp data = msg.friendInfoResp;

                // Caches every returned record; addFriendInfoToMap keeps any cached payload when a
                // record comes back with a null one.
                for (int i = 0; i < data.info.Count; i++)
                {
                    if (data.info[i].friend == null)
                    {
                        Debug.Log("null = " + data.info[i].userid);
                    }
                    addFriendInfoToMap(data.info[i]);
                }

                // Called with no ids, so GetFriendInfo is dispatched on every successful reply.
                // RefreshFriend still waits until the whole page is loaded.
                checkUserIsReady();
                checkCurFrinedIsReady();
            }
            else
            {
                Debug.Log(msg.msg);
                Debuger.LogError(msg.msg);
            }

            return true;
        }

        public void RegetUserInfo(params long[] userId)
        {
            // Forces a reload: loaded entries are dropped first, so sendFriendInfoReq sees them as
            // missing. Entries with a null payload were already treated as missing.
            RemoveFriendInMap(userId);

            sendFriendInfoReq(userId);
        }

        /// <summary>
        /// 获取某些人信息（不影响ui界面）
        /// </summary>
        /// <param name="userId"></param>
        public void getUserInfo(params long[] userId)
        {
            // Fetches only the ids that have no loaded record.
            sendFriendInfoReq(userId);
        }

        /// <summary>
        /// Shows a fixed id list. The stored builder copies the ids into curAllFriend and puts all
        /// of them into curFriend without slicing. It runs at once and stays stored, so a later
        /// search or recommendation reply runs it again with the same ids.
        /// </summary>
        public void showPage(params long[] userId)
        {
            getCurFriendList_CallBack = () =>
            {
                CurAllFriend.Clear();
                CurAllFriend.AddRange(userId);

                ResetCurFriend(CurAllFriend.ToArray());
            };

            if (getCurFriendList_CallBack != null)
            {
                getCurFriendList_CallBack.Invoke();
            }

            sendFriendInfoReq(curFriend.ToArray());
        }

        /// <summary>
        /// 获取粉丝还是关注的对不同的界面显示操作不同 (数组传参)
        /// </summary>
        /// <param name="type"></param>
        /// <param name="userIds"></param>
        public bool showPage(FriendRelationshipType type, long[] userIds)
        {
            // An empty array returns false and leaves the stored builder and the page unchanged.
            if (userIds.Length == 0)
            {
                return false;
            }
            getCurFriendList_CallBack = () =>
            {
                ResetCurFriend(userIds);
            };
            // FANS and FOLLOWER take the same path. Any other type only stores the builder and
            // returns true without running it.
            switch (type)
            {
                case FriendRelationshipType.FANS:
                    if (getCurFriendList_CallBack != null)
                    {
                        getCurFriendList_CallBack.Invoke();
                    }
                    sendFriendInfoReq(curFriend.ToArray());
                    break;
                case FriendRelationshipType.FOLLOWER:
                    if (getCurFriendList_CallBack != null)
                    {
                        getCurFriendList_CallBack.Invoke();
                    }

                    sendFriendInfoReq(curFriend.ToArray());
                    break;
            }
            return true;
        }

        /// <summary>
        /// 获取关系 并置Info // isFriend一定建立在fans和follower获得的情况下
        /// </summary>
        /// <param name="type"></param>
        public bool showPage(FriendRelationshipType type, int head, int end, bool isFriend, string keyword)
        {
            //正确的si 最后一位大于等于第一位
            if (head > end)
            {
                // A reversed range is rejected before any state changes, and the previous builder
                // stays in place.
                Debuger.LogError("showPage error head > end");
                return false;
            }
            Debuger.Log("闭包参数委托");
            Debuger.Log(type);
            Debuger.Log(head);
            Debuger.Log(end);
            Debuger.Log(isFriend);
            Debuger.Log(keyword);
            // The builder picks a source list and then slices it. With a keyword it reads
            // searchFriend; when isFriend is set it narrows the hits to mutual follows by
            // intersecting with the opposite list (fan hits with follower, followed hits with
            // fans). Without a keyword, STRANGER still reads searchFriend, while FANS and FOLLOWER
            // read their own list or the mutual set from RefreshFriend.
            getCurFriendList_CallBack = () =>
            {
                if (keyword != null && keyword.Length > 0)
                {
                    switch (type)
                    {
                        case FriendRelationshipType.FANS:
                            CurAllFriend.Clear();
                            if (isFriend)
                            {
                                CurAllFriend.AddRange(searchFriend.Intersect(follower));
                            }
                            else
                            {
                                CurAllFriend.AddRange(searchFriend);
                            }
                            break;
                        case FriendRelationshipType.FOLLOWER:
                            CurAllFriend.Clear();
                            if (isFriend)
                            {
                                CurAllFriend.AddRange(searchFriend.Intersect(fans));
                            }
                            else
                            {
                                CurAllFriend.AddRange(searchFriend);
                            }
                            break;
                        case FriendRelationshipType.STRANGER:
                            CurAllFriend.Clear();
                            CurAllFriend.AddRange(searchFriend);
                            break;

                    }
                }
                else
                {
                    switch (type)
                    {
                        case FriendRelationshipType.STRANGER:
                            CurAllFriend.Clear();
                            CurAllFriend.AddRange(searchFriend);
                            break;
                        case FriendRelationshipType.FANS:
                            CurAllFriend.Clear();
                            if (isFriend)
                            {
                                CurAllFriend.AddRange(RefreshFriend());
                            }
                            else
                            {
                                CurAllFriend.AddRange(fans);
                            }
                            break;
                        case FriendRelationshipType.FOLLOWER:
                            CurAllFriend.Clear();
                            if (isFriend)
                            {
                                CurAllFriend.AddRange(RefreshFriend());
                            }
                            else
                            {
                                CurAllFriend.AddRange(follower);
                            }
                            break;
                    }
                }

                // Clamps the range into the list before slicing. Example: with 5 ids, head 10 and
                // end 20, head = max(min(10, 3), 0) = 3 and end = max(min(20, 4), 3) = 4, so the
                // ids at indexes 3 and 4 are shown. With 1 id both become 0, and an empty list
                // empties the page.
                if (CurAllFriend.Count > 0)
                {
                    //允许head传0
                    head = Math.Max(Math.Min(head, CurAllFriend.Count - 2), 0);
                    end = Math.Max(Math.Min(end, CurAllFriend.Count - 1), head);

                    ResetCurFriend(CurAllFriend.GetRange(head, end - head + 1).ToArray());
                }
                else
                {
                    ResetCurFriend(CurAllFriend.ToArray());
                }
            };

            // A keyword defers the builder: it runs when the search reply arrives, and the search
            // type sent matches the view.
            if (keyword != null && keyword.Length > 0)
            {
                if (keyword != null && keyword.Length > 0)
                {
                    switch (type)
                    {
                        case FriendRelationshipType.FANS:
                            sendSearchFriendReq(keyword, SearchType.SearchFANS);
                            break;
                        case FriendRelationshipType.FOLLOWER:
                            sendSearchFriendReq(keyword, SearchType.SearchFOLLOWER);
                            break;
                        case FriendRelationshipType.STRANGER:
                            sendSearchFriendReq(keyword, SearchType.SearchALL);
                            break;
                    }
                }
            }
            else
            {
                switch (type)
                {
                    case FriendRelationshipType.STRANGER:
                        // An empty, non-null keyword clears the search hits, so the stranger page
                        // comes out empty and no info is requested. A null keyword keeps the
                        // current hits, such as recommendations, and fetches their records.
                        if (keyword != null) searchFriend.Clear();

                        if (getCurFriendList_CallBack != null)
                        {
                            getCurFriendList_CallBack.Invoke();
                        }

                        if (keyword == null) sendFriendInfoReq(curFriend.ToArray());
                        break;
                    // FANS and FOLLOWER are built from local lists, so the page is ready at once
                    // and only missing records are fetched.
                    case FriendRelationshipType.FANS:

                        if (getCurFriendList_CallBack != null)
                        {
                            getCurFriendList_CallBack.Invoke();
                        }

                        sendFriendInfoReq(curFriend.ToArray());
                        break;
                    case FriendRelationshipType.FOLLOWER:

                        if (getCurFriendList_CallBack != null)
                        {
                            getCurFriendList_CallBack.Invoke();
                        }

                        sendFriendInfoReq(curFriend.ToArray());
                        break;
                }
            }


            return true;
        }

        /// <summary>
        /// 通知界面刷新服务器修改玩家信息
        /// sendFriendInfoReq中的回调通知刷新 和当前用户属性变化通知刷新（非MVC）
        /// </summary>
        /// <param name="userid"></param>
        public void noticeUIRefresh(long userid)
        {
            // Only users on the current page trigger a refresh, and RefreshFriend fires only when
            // every page id has a loaded record.
            if (curFriend.Contains(userid))
            {
                checkCurFrinedIsReady();
            }
        }

        /// <summary>
        /// 通知取关
        /// </summary>
        /// <param name="userid"></param>
        public void noticeCancelFollow(long userid)
        {
            // Raised from receiveCancelFollowBDC, only for ids that were in fans.
            if (FansCancelFollow != null)
            {
                FansCancelFollow(userid);
            }
        }

        /// <summary>
        /// 通知关注
        /// </summary>
        /// <param name="userid"></param>
        public void noticeFollow(long userid)
        {
            // Raised from receiveFollowBDC on every accepted follow broadcast, including repeats
            // for an id already in fans.
            if (FansFollow != null)
            {
                FansFollow(userid);
            }
        }

    }
}
