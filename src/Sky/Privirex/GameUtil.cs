/*
 * Gathers static helpers used across the game: a network-error popup, bounded list access, atlas
 * lookup through the memory pool, millisecond timestamps and server-adjusted clocks, MiniJSON
 * parsing and serializing, coin balance checks and an aspect-ratio interpolation. These helpers
 * hold no state of their own. The clock helpers read GameMain.ServerTimeDiff, and the coin check
 * reads the current user's balances.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using yangyang.Type;

namespace Sky.Privirex
{
    public class GameUtil
    {
        /// <summary>
        /// Shows a network-status message with one confirm button, whose callback quits the
        /// application.
        /// </summary>
        public static void ShowNetConnectError()
        {
            PopupTip.Show(IView.Root, string.Empty, "您当前的网络状态不佳，请检查网络后重启游戏", "确定", string.Empty,
                () => { Application.Quit(); });
        }

        /// <summary>
        /// Returns default(T), such as null or 0, instead of throwing when index is negative or
        /// past the end.
        /// </summary>
        public static T ElementAt<T>(List<T> temp, int index)
        {
            if (index >= 0 && index < temp.Count)
            {
                return temp[index];
            }
            return default(T);
        }
        
        public static void cleanViewRetainCount()
        {
            PopupTip.PopNum = 0;
            IView.NotDeletegateViewReset();

        }
        public static UIAtlas getNoticeActivityAtlas()
        {
            return MemoryPool.GetObjSeed("NoticeActivityAtlas").GetComponent<UIAtlas>();
        }
        /// <summary>
        /// Takes skinId from the prop's client_ext JSON and lowercases it. Only sheep is turned
        /// back into Sheep, so SHEEP loads the Sheep seed while Abc loads abc.
        /// </summary>
        public static UIAtlas getSheepAtlas(int SKIN_id)
        {
            string str=(string)PropHelper.Instance.GetPropInfoWithPropId(SKIN_id)["client_ext"];
            string childId = (string)(getJsonByString(str) as Dictionary<string, object>)["skinId"];
            
            childId=childId.ToLower();
            if (childId.Equals("sheep"))
            {
                childId="Sheep";
            }

            return MemoryPool.GetObjSeed(childId).GetComponent<UIAtlas>();
        }

        /// <summary>
        /// Dividing ticks by 10000 gives milliseconds since DateTime.MinValue, and a fixed offset
        /// is then subtracted. Kind is ignored, so pass a UTC value to get a UTC result.
        /// </summary>
        public static long getLocalUtcTime(DateTime now)
        {
            long time = now.Ticks / 10000;
            return (long)(time - 62135596800000);
        }
        public static long getLocalUtcTime()
        {
            DateTime now = DateTime.UtcNow;
            long time = now.Ticks / 10000;
            return (long)(time - 62135596800000);
        }
        /// <summary>
        /// Uses the same arithmetic on the local clock, so its result differs from getLocalUtcTime
        /// by the device's time-zone offset.
        /// </summary>
        [Obsolete("Use getLocalUtcTime()")]
        public static long getLocalTime()
        {
            DateTime now = DateTime.Now;
            long time = now.Ticks / 10000;
            return (long)(time - 62135596800000);
        }
        public static int getLocalHour()
        {
            return DateTime.Now.Hour;
        }
        public static void playAnim(UITweener pt, EventDelegate.Callback callback)
        {
            pt.onFinished.Clear();
            pt.onFinished.Add(new EventDelegate(callback));
            pt.Play(true);
        }

        public static string getResPath(string path)
        {
            string andr_ios_path = string.Empty;
            andr_ios_path = "jar:file:" + "/" + "/" + "/" + "data/app/" + "com.jalnetix.sheep.apk" + "/" + "!/assets/" + path;
            return andr_ios_path;
        }

        /// <summary>
        /// Looks data up by the part of the name before the first dot, so a.json and a give the
        /// same key. Returns null for null or empty data, or when the JSON root is not an object.
        /// </summary>
        public static Dictionary<string, object> getJson(string jsonName)
        {
            string json_data = SheepJsonDate.getDate(jsonName.Split('.')[0]);
            if (json_data != null && json_data.Length > 0)
            {
                Debuger.Log("" + "json  =" + json_data);
                return MiniJSON.Json.Deserialize(json_data) as Dictionary<string, object>;
            }
            return null;
        }
        
        public static object getJsonByString(string jsonContent)
        {
            return MiniJSON.Json.Deserialize(jsonContent);
        }
        public static string toJson(object obj)
        {
            string jsonStr = MiniJSON.Json.Serialize(obj);
            return jsonStr;
        }
        
        /// <summary>
        /// Adds GameMain.ServerTimeDiff milliseconds to the device's UTC clock. GetNowDateTime then
        /// converts the same value to local time.
        /// </summary>
        public static DateTime GetNowDateUTCTime()
        {
            DateTime dtStart = DateTime.MinValue;
        
            dtStart=DateTime.UtcNow.AddMilliseconds(GameMain.ServerTimeDiff);
        
            return dtStart;
        }
        
        public static DateTime GetNowDateTime()
        {
            DateTime dtStart = DateTime.MinValue;
        
            dtStart = DateTime.UtcNow.AddMilliseconds(GameMain.ServerTimeDiff);
            dtStart = dtStart.ToLocalTime();
        
            return dtStart;
        }
        /// <summary>
        /// Adds the milliseconds to a fixed base DateTime converted to local time.
        /// CovertDateTimeInt reverses this by dividing the tick difference from the same base by
        /// 10000.
        /// </summary>
        public static DateTime CovertIntDateTime(double unixTime)
        {
            DateTime dtStart = DateTime.MinValue;
        
            dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0)).AddMilliseconds(unixTime);
            return dtStart;
        }
        
        public static long CovertDateTimeInt(DateTime time)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            long timeStamp =(time.Ticks-dtStart.Ticks)/ 10000;
            return timeStamp;
        }

        public static bool CheckCoinEnough(Coin coin)
        {
            return CheckCoinEnough(coin.Type, coin.Price);
        }

        /// <summary>
        /// Checks the price against gold when type is GOLD and against diamond for any other type.
        /// </summary>
        public static bool CheckCoinEnough(CoinType type, long price)
        {
            return Coin.CompareCoin(type, price,
                type, type == CoinType.GOLD ?
                          NetworkGameData.Users.gold :
                          NetworkGameData.Users.diamond);
        }

        /// <summary>
        /// Interpolates linearly on the width 1080*aspect. At a width of 1440 the result is cell4,
        /// and at 1920 it is cell16, so aspect 16/9 gives cell16. Widths outside that range
        /// extrapolate.
        /// </summary>
        public static float CalculateAspectVal(float cell16, float cell4, float aspect)
        {
            float p = (cell16 - cell4) / 480;
            float c = cell4 - p * 1440;
            float ch = 1080 * aspect;
            float value = p * ch + c;
            return value;
        }
    }
}
