/*
 * Shows one match room row from a protobuf RoomInfo and moves its button through the match's
 * stages. setMsgToView writes the static texts, then DealWithStatus compares the current time with
 * the room's enrolment and fight times to choose the time label, the button caption and the Notify
 * handler from RoomChooseCtrl. Before the fight starts, a coroutine re-checks the time every
 * timeCount seconds and calls DealWithStatus again once the start has passed. Every rebind, and
 * every call to DealWithStatus, stops earlier coroutines first, so one row never runs two timers.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Sky.Privirex
{
	public class MatchItemMsg : IMsg
	{
		#region Field
		/// <summary>
		/// Seconds between countdown ticks, set to 60 by the constructor.
		/// </summary>
		private int timeCount;
		private UILabel lbl_name;
		private UILabel lbl_content;
		private UILabel lbl_cost;
		private UILabel lbl_time;
		private UILabel lbl_btninfo;
		private UIButton btn;
		private UITexture tex_bg;
		#endregion

		public MatchItemMsg()
		{
			timeCount = 60;
		}

		#region Method
		protected override void Awake()
		{
			base.Awake();
			lbl_name = transform.Find("lbl_name").GetComponent<UILabel>();
			lbl_content = transform.Find("lbl_content").GetComponent<UILabel>();
			lbl_cost = transform.Find("lbl_cost").GetComponent<UILabel>();
			lbl_time = transform.Find("lbl_time").GetComponent<UILabel>();
			btn = transform.Find("btn").GetComponent<UIButton>();
			// The button caption is the first UILabel found under btn.
			lbl_btninfo = btn.transform.GetComponentInChildren<UILabel>();
            tex_bg = transform.GetComponent<UITexture>(); 
		}

		public override void setMsgToView(int index, object body)
		{
			base.setMsgToView(index, body);

			var item = body as com.melretra.yangyang.protobuf.RoomInfo;

			var matchRoomInfo = item.matchRoomInfo;
			// When there is no matchRoomInfo, the texts are cleared and any running countdown is
			// stopped.
			if (matchRoomInfo == null)
			{
				lbl_name.text = string.Empty;
				lbl_content.text = string.Empty;
				lbl_cost.text = string.Empty;
                tex_bg.mainTexture.name = string.Empty; 
				StopAllCoroutines();
			}
			else 
			{ 
				lbl_name.text = string.Empty;
				lbl_content.text = matchRoomInfo.rewardDescription;
				lbl_cost.text = "报名费: " + matchRoomInfo.entryFee;

                tex_bg.mainTexture.name = item.picurl; 
				DealWithStatus();
			}
		}

		private void DealWithStatus()
		{
			StopAllCoroutines();

			// This reads the bound body again rather than taking a parameter, so the countdown
			// callback always works on the row's current data.
			var item = body as com.melretra.yangyang.protobuf.RoomInfo;
			var matchRoomInfo = item.matchRoomInfo;
			
			var enrollStart = matchRoomInfo.matchEntryStartTime;
			var enrollEnd = matchRoomInfo.matchEntryEndTime;
			var fightStart = matchRoomInfo.matchFrightStartTime;
			var fightEnd = matchRoomInfo.matchFrightEndTime;
			var matchEnd = matchRoomInfo.matchEndTime;
			// Times are compared as the long values GameUtil produces, and the countdown treats
			// their differences as milliseconds.
			long nowTime = GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime());

			// Before enrolment opens, the row shows the fight window and hides the button. If both
			// ends fall on the same month and day, it shows one date (or the today text) plus the
			// start~end clock times; otherwise it shows only the two dates.
			if (nowTime < enrollStart)
			{
				DateTime time1 = GameUtil.CovertIntDateTime(fightStart);
				DateTime time2 = GameUtil.CovertIntDateTime(fightEnd);
				DateTime time3 = GameUtil.GetNowDateTime();
				if (time1.Month == time2.Month && time1.Day == time2.Day)
				{
					if (time1.Month == time3.Month && time1.Day == time3.Day)
					{
						lbl_time.text = "今天" + string.Format("{0:t}", time1) + "~" + string.Format("{0:t}", time2);
					}
					else
					{
						lbl_time.text = string.Format("{0:M}", time1) + string.Format("{0:t}", time1) + "~" + string.Format("{0:t}", time2);
					}
				}
				else
				{
					lbl_time.text = string.Format("{0:M}", time1) + "~" + string.Format("{0:M}", time2);
				}
				btn.gameObject.SetActive(false);
			}
			else
			{
				// While enrolment is open and the fight has not started, the button signs up and a
				// countdown keeps the label current.
				if (nowTime < fightStart)
				{
					var leftTime = fightStart - nowTime;
					var span = TimeSpan.FromMilliseconds(leftTime);
					lbl_time.text = "即将开赛 " + span.TotalHours + ":" + span.TotalSeconds;
					lbl_btninfo.text = "报名";
					Notify = RoomChooseCtrl.Instance.SignUp;
					btn.gameObject.SetActive(true);
					// Each tick works out the remaining time again. Once that time reaches zero,
					// the callback calls DealWithStatus, which stops this coroutine and moves the
					// row to the in-progress state.
					StartCoroutine(CountTime(timeCount, leftTime, delegate
					{
						nowTime = GameUtil.CovertDateTimeInt(GameUtil.GetNowDateTime());
						span = TimeSpan.FromMilliseconds(fightStart - nowTime);
						if (fightStart - nowTime > 0)
						{
							lbl_time.text = "即将开赛 " + span.TotalHours + ":" + span.TotalSeconds;
						}
						else
						{
							DealWithStatus();
						}
					}));
				}
				else
				{
					// During the fight the button joins it and shows the remaining fight count;
					// after fightEnd it opens the ranking. Neither branch starts a timer, so these
					// two states change only on a rebind.
					if (nowTime < fightEnd)
					{
						lbl_time.text = "比赛进行中";
						lbl_btninfo.text = "参战(" + matchRoomInfo.restFightNum + ")";
						Notify = RoomChooseCtrl.Instance.JoinFight;
						btn.gameObject.SetActive(true);
					}
					else
					{
						lbl_time.text = "比赛结束";
						lbl_btninfo.text = "查看排名";
						Notify = RoomChooseCtrl.Instance.CheckRank;
						btn.gameObject.SetActive(true);
					}
				}
			}
		}

		/// <summary>
		/// Each step waits perCount real seconds, which timeScale does not affect, then subtracts
		/// perCount from totalCount and fires perNotify. The loop ends once totalCount is no longer
		/// positive.
		/// </summary>
		IEnumerator CountTime(int perCount, long totalCount, Action perNotify)
		{
			while (totalCount > 0)
			{
				yield return new WaitForSecondsRealtime(perCount);
				totalCount -= perCount;
				if (perNotify != null)
				{
					perNotify();
				}
			}
		}
		#endregion
	}
}
