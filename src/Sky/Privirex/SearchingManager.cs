/*
 * UI message codes for friend, fan, follow and ranking refreshes, numbered 0 to 9 in declaration
 * order.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using yangyang;

namespace Sky.Privirex
{
    /// <summary>
    /// UI菜单前景消息
    /// </summary>
    public enum UiMsgType
    {
        RefreshFriend,
        SearchFriendRefresh,
        FansRefresh,
        FollowRefresh,
        RefreshUserId,
        GetFriendInfo,
        FollowRefresh_Fail,
        FollowRefreshGameOver,
		RefreshRankList,
        RefreshRankItem
	}
}
