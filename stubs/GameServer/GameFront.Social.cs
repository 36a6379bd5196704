// The game server stand-in (a plain stand-in, not the real server): the requests of friends, follows, search and the friend rank list.
using System.Collections.Generic;
using System.Linq;
using com.melretra.server.yangyang.client;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace GameServerStandIn
{
    internal sealed partial class GameFront
    {
        bool Social(Session s, object payload, ref NotifyProtocol n)
        {
            if (s.Player == null) return false;
            long me = s.Player.userId;
            var pushes = new List<(long to, NotifyProtocol push)>();
            switch (payload)
            {
                case FriendListReq _:
                    n.friendListResp = new FriendListResp();
                    n.friendListResp.fans.AddRange(seed.Fans(me).Select(id => seed.FriendOf(me, id, FriendState)));
                    n.friendListResp.follower.AddRange(seed.Follows(me).Select(id => seed.FriendOf(me, id, FriendState)));
                    return true;
                case FriendInfoReq f:
                    n.friendInfoResp = new FriendInfoResp();
                    n.friendInfoResp.info.AddRange(f.userid.Select(id => seed.FriendOf(me, id, FriendState)).Where(x => x != null));
                    return true;
                case FollowReq f:
                    n.result = seed.Follow(me, f.taguserid, pushes, FriendState);
                    if (n.result != ProtocolConsts_Fields.SUCCESS)
                    {
                        n.msg = n.result == ErrorCodes_Fields.USER_NOT_EXIST ? "玩家不存在" : "已经关注了该玩家";
                        return true;
                    }
                    n.followResp = new FollowResp { tagfriend = seed.FriendOf(me, f.taguserid, FriendState) };
                    s.Send(n);
                    n = null;
                    foreach (var (to, push) in pushes) Push(push, to);
                    return true;
                case CancelFollowReq c:
                    n.result = seed.CancelFollow(me, c.taguserid, pushes, FriendState);
                    if (n.result != ProtocolConsts_Fields.SUCCESS)
                    {
                        n.msg = "没有关注该玩家";
                        return true;
                    }
                    n.cancelFollowResp = new CancelFollowResp { tagUserid = c.taguserid };
                    s.Send(n);
                    n = null;
                    foreach (var (to, push) in pushes) Push(push, to);
                    return true;
                case SearchFriendReq q:
                    var found = seed.Search(me, q.keyWord ?? "", q.searchType, FriendState);
                    if (found.Count == 0)
                    {
                        // nothing found: the code and its text, which the find view shows
                        n.result = ErrorCodes_Fields.USER_NOT_EXIST;
                        n.msg = "玩家不存在";
                        return true;
                    }
                    n.searchFriendResp = new SearchFriendResp();
                    n.searchFriendResp.friend.AddRange(found);
                    return true;
                case RecommendFriendReq _:
                    n.recommendFriendResp = new RecommendFriendResp();
                    n.recommendFriendResp.playerList.AddRange(seed.Recommend(me));
                    return true;
                case GetFriendRankListReq r:
                    n.getFriendRankListResp = seed.FriendRank(me, r.rankType, r.friendType);
                    return true;
            }
            return false;
        }

        /// <summary>A player with a session is free (FriendStateType 1); the others have the seed's state.</summary>
        int FriendState(long userId)
        {
            lock (sessions) if (sessions.Any(x => x.Player != null && x.Player.userId == userId)) return 1;
            return seed.FriendState(userId);
        }
    }
}
