/*
 * Detects a calendar-day rollover each frame, then advances FiveDayManager's curDay and broadcasts
 * NewDay.
 */
using UnityEngine;
using System;
namespace Sky.Privirex
{
public class TimeEvent : MonoBehaviour
{
    private DateTime startTime;
    // Use this for initialization
    void Start()
    {
        startTime = GameUtil.GetNowDateTime();
    }

    // Update is called once per frame
    void Update()
    {
        //每日事件
		var date = startTime;
		var date2 = GameUtil.GetNowDateTime();

		//只比较日期不比较具体时间
		date2 -= date2.TimeOfDay;
		// Stripping the time of day makes 23:59 to 00:01 count as one day.
		date -= date.TimeOfDay;

		var resultDate = date2 - date;
		if (resultDate.Days > 0) {
               QFramework.QSingleton<FiveDayManager>.Instance.curDay++;
			UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(TimeEventENUM.NewDay.ToString(), null);
			// Resetting startTime stops the event firing again on later frames of the same day.
			startTime = GameUtil.GetNowDateTime();
		}
    }
}
}
