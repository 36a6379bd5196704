/*
 * Fills one friend row in a list from a protobuf Friend record. Awake caches the row's sprites and
 * labels by child path, and each call to setMsgToView writes the avatar, name, rank, score and a
 * status tint. The rank comes from SkyTools.GetRankInfo for the friend's exp, and where that entry
 * sits in PlayRankHelper's rank list decides the score denominator. setSelect only toggles the
 * selection marker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
	public class FriendItemMsg : IMsg
	{
		#region Field
		private UISprite head_icon;
		private UISprite icon_friends;
		private UISprite icon_select;
		private UISprite icon_status;
		private UISprite icon_rank;  //等级 rank级别
		private UILabel lbl_name;
		private UILabel lbl_level;
		private UILabel lbl_score;
		/// <summary>
		/// Shared by all rows, it maps each friend state to the tint used for icon_status. Only
		/// OFFLINE, FREE and BUSY are filled in, so the dictionary lookup in setMsgToView throws
		/// KeyNotFoundException for any other state value.
		/// </summary>
		private readonly static Dictionary<yangyang.Type.FriendStateType, Color> statuDic;
		#endregion

		/// <summary>
		/// Runs once before the type is first used, so the colour table exists before any row binds
		/// data.
		/// </summary>
		static FriendItemMsg()
		{
			statuDic = new Dictionary<yangyang.Type.FriendStateType, Color>();
			statuDic.Add(yangyang.Type.FriendStateType.OFFLINE, new Color(210f / 255f, 210f / 255f, 210f / 255f));   //离线
			statuDic.Add(yangyang.Type.FriendStateType.FREE, new Color(0, 1f, 65f / 255f));    //闲
			statuDic.Add(yangyang.Type.FriendStateType.BUSY, new Color(1f, 0, 0));     //忙
		}


		#region Method
		protected override void Awake()
		{
			base.Awake();

			// These child paths must match the row prefab, because Find returns null for a missing
			// child and the chained GetComponent call then throws.
			head_icon = transform.Find("left/head/icon").GetComponent<UISprite>();
			icon_friends = transform.Find("center/icon_friends").GetComponent<UISprite>();
			icon_select = transform.Find("selected").GetComponent<UISprite>();
			icon_status = transform.Find("center/icon_status").GetComponent<UISprite>();
			icon_rank = transform.Find("icon_rank").GetComponent<UISprite>();
			lbl_name = transform.Find("center/name").GetComponent<UILabel>();
			lbl_level = transform.Find("center/level").GetComponent<UILabel>();
			lbl_score = transform.Find("center/lbl_score").GetComponent<UILabel>();
		}

		public override void setMsgToView(int index, object body)
		{
			base.setMsgToView(index, body);

			com.melretra.yangyang.protobuf.Friend item = body as com.melretra.yangyang.protobuf.Friend;

			if (item != null)
			{
				// A Friend without its friend detail is only logged, and the row keeps whatever it
				// showed before.
				if (item.friend == null)
                {
                    Debug.Log("friend null " + item.userid);
                    return;
				}
				head_icon.spriteName = SkyTools.getPropIcon(item.friend.headId);

				// The friends icon shows only when relationship equals 3.
				icon_friends.gameObject.SetActive(item.relationship == 3);
				lbl_name.text = item.friend.nickName;
                Dictionary<string, object> RankInfo = SkyTools.GetRankInfo(item.friend.exp);

				List<object> RankDataList = PlayRankHelper.Instance.GetRankList();
                // FindIndex compares by reference, so it finds a match only when GetRankInfo
                // returns the same dictionary object held in the list. Otherwise the index is -1.
                int rankValue = RankDataList.FindIndex(c => c == RankInfo);

                // The last rank and a missing match both use the fixed 99999 denominator. For
                // example, with 5 ranks, index 4 or -1 prints exp/99999, while index 2 prints exp
                // followed by that entry's score.
                if (rankValue >= 0 && rankValue < (RankDataList.Count - 1))
                {
                    lbl_score.text = item.friend.exp.ToString() + "/" + (RankDataList[rankValue] as Dictionary<string, object>)["score"];
                }
                else
                {
                    lbl_score.text = item.friend.exp.ToString() + "/99999";
                }

                lbl_level.text = (RankInfo["name"] as string) + (RankInfo["lv"] as string);
                icon_rank.spriteName = RankInfo["image"] as string;
				// The raw state number is cast to FriendStateType and used directly as the colour
				// key.
				icon_status.color = statuDic[(yangyang.Type.FriendStateType)(item.state)];
			}
		}

		public void setSelect(bool isSelect)
		{
			icon_select.gameObject.SetActive(isSelect);
		}
		#endregion
	}
}
