/*
 * Drives one row of the ranking list. It fills the player's avatar, name, online state and rank
 * position, shows either rank score or win count, and shows a follow or invite button.
 * setMsgToView receives the row index and a Friend and also registers two listeners. Clicking the
 * row asks FriendSys to reload that user; when the friend-refresh event arrives, only the row that
 * is both selected and clicked opens RankListDetailView with the fresh data. A follow broadcast
 * carrying a user id re-evaluates the buttons of the matching row.
 */
using com.melretra.yangyang.protobuf;
using Sky;
using System;
using System.Collections.Generic;
using UniEventDispatcher;
using UnityEngine;
using yangyang.Type;

namespace Sky.Privirex
{
    public class RankListItem : IMsg
    {
        public UISprite head_icon;
        public UISprite topRank;
        public GameObject itemSelectBg;
        public UILabel rank_num;
        public UILabel lbl_name;
        public GameObject level;
        public UILabel lbl_level;
        public GameObject score;
        public UILabel lbl_score;
        public GameObject win;
        public UILabel lbl_win;
        public GameObject btnFollow;
        public GameObject btnInvite;
        public UILabel lbl_state;
        /// <summary>
        /// Score and win count shown for this row. setMsgToView reads them, so they must hold this
        /// row's values before it runs.
        /// </summary>
        public int realexp;
        public int wincount;
        Friend itemInfo;
        /// <summary>
        /// isCurSelect follows setSelect, and isClick is set by a row click. Both must be true for
        /// the detail view to open.
        /// </summary>
        bool isCurSelect = false;
        bool isClick = false;
        /// <summary>
        /// A value of 1 shows rank level and score; any other value shows the win count.
        /// </summary>
        public int RankType;

        static Dictionary<FriendStateType, string> statuDic = new Dictionary<FriendStateType, string>{
            {FriendStateType.OFFLINE, "离线"},
            {FriendStateType.FREE, "在线"},
            {FriendStateType.BUSY, "战斗中"}
        };

        public override void setMsgToView(int index, object body)
        {
            base.setMsgToView(index, body);
            // A body that is not a Friend yields null and leaves the row unfilled, but the
            // listeners are still added.
            itemInfo = body as Friend;
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.RefreshRankItem.ToString(), FollowUserBDC);
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.RefreshFriend.ToString(), RegetUserInfoResp);
            if (itemInfo != null)
            {
                SetBtnState();
                // For the local player, the name and icon come from NetworkGameData.Users instead
                // of the Friend record.
                if (itemInfo.userid == NetworkGameData.Users.userId)
                {
                    head_icon.spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
                    lbl_name.text = NetworkGameData.Users.nickName;
                }
                else
                {
                    head_icon.spriteName = SkyTools.getPropIcon(itemInfo.friend.headId);
                    lbl_name.text = itemInfo.friend.nickName;
                }
                lbl_state.text = statuDic[(FriendStateType)itemInfo.state];

                if (RankType == 1)
                {
                    level.SetActive(true);
                    score.SetActive(true);
                    win.SetActive(false);
                    var RankInfo = SkyTools.GetRankInfo(realexp);
                    var rankList = PlayRankHelper.Instance.GetRankList();
                    // Comparing with == against object compares references, so the index is found
                    // only when GetRankInfo returns the same dictionary object stored in the list.
                    int curRankIndex = rankList.FindIndex(c => c == (object)RankInfo);
                    // On any rank except the last, the row shows that rank entry's score as the
                    // target; for example, index 2 of 5 shows realexp/score of entry 2. The last
                    // rank or a missing match shows 99999.
                    if (curRankIndex >= 0 && curRankIndex < rankList.Count - 1)
                    {
                        lbl_score.text = realexp + "/" + (rankList[curRankIndex] as Dictionary<string, object>)["score"];
                    }
                    else
                    {
                        lbl_score.text = realexp + "/" + "99999";
                    }
                    lbl_level.text = (RankInfo["name"] as string) + (RankInfo["lv"] as string);
                }
                else
                {
                    level.SetActive(false);
                    score.SetActive(false);
                    win.SetActive(true);
                    lbl_win.text = wincount + "";
                }

                // index is zero-based. Index 0 gives rank 1 and the sprite ranklist_1, while index
                // 3 gives rank 4 shown as plain text.
                int rankNum = index + 1;
                if (rankNum > 3)
                {
                    rank_num.gameObject.SetActive(true);
                    rank_num.text = rankNum.ToString();
                    topRank.gameObject.SetActive(false);
                }
                else
                {
                    rank_num.gameObject.SetActive(false);
                    topRank.gameObject.SetActive(true);
                    topRank.spriteName = "ranklist_" + rankNum;
                }
            }
        }

        public void SetBtnState()
        {
            // The local player gets neither button, a followed player gets the invite button, and
            // anyone else gets the follow button.
            if(itemInfo.userid == NetworkGameData.Users.userId)
            {
                btnInvite.SetActive(false);
                btnFollow.SetActive(false);
            }else if (FriendSys.getInstance().follower.Contains(itemInfo.userid))
            {
                btnInvite.SetActive(true);
                btnFollow.SetActive(false);
            }
            else
            {
                btnInvite.SetActive(false);
                btnFollow.SetActive(true);
            }
        }

        public void setSelect(bool isSelect)
        {
            isCurSelect = isSelect;
            itemSelectBg.SetActive(isSelect);
        }

        public void OnClickBtn()
        {            
            onClickBtn();
            if (itemInfo.userid == NetworkGameData.Users.userId)
            {
                return;
            }
            isClick = true;
            // The detail view opens only after the resulting RefreshFriend event reaches
            // RegetUserInfoResp. Clicking your own row stops earlier and opens nothing.
            FriendSys.getInstance().RegetUserInfo(new long[] { itemInfo.userid });
        }

        void RegetUserInfoResp(Notification notific)
        {
            // Every row receives RefreshFriend, so this guard lets only the selected, clicked row
            // react.
            if (!isCurSelect || !isClick)
            {
                return;
            }
            UmengHelper.OpenRankListDetail();
            // Cleared before jumping so that later refresh events do not reopen the detail view.
            isClick = false;
            ViewManager.JumpTo(RankListDetailView.PrefabName, ViewType.levitate);
            var user = FriendSys.getInstance().MapFriend[itemInfo.userid];
            // Setting Data after JumpTo fills the detail view through its Refresh.
            RankListDetailView.Instance.Data = user;
        }

        public void OnClickFollow()
        {
            FriendSys.getInstance().sendFollowReq(itemInfo.userid);
        }

        public void OnClickInvite()
        {
            InviteSys.getInstance().sendInvitemessageReq(itemInfo.userid);
        }

        void FollowUserBDC(Notification notific)
        {
            // The event parameter must be a boxed long, otherwise the cast throws.
            long userid = (long)notific.param;
            if (userid == itemInfo.userid)
            {
                SetBtnState();
            }
        }

        void OnDestroy()
        {
            // Removes both listeners that setMsgToView registers.
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.RefreshRankItem.ToString(), FollowUserBDC);
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.RefreshFriend.ToString(), RegetUserInfoResp);
        }

    }
}
