/*
 * Loads localization text into a static id-to-string table, and getValue reads it back. init must
 * run first, or every lookup throws KeyNotFoundException.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class localization
    {
        private static Dictionary<int, string> locInfo = new Dictionary<int, string>();

        public static void init()
        {                  
            string jsonStr = SheepJsonDate.getDate("localization");
            localizationList jsonArr = new localizationList();
            jsonArr = JsonUtility.FromJson<localizationList>(jsonStr);
            foreach (localizationItem item in jsonArr.localization)
            {
                // A repeated id stops loading at that item. This means a second call to init ends
                // at the first entry and leaves the table unchanged.
                if (locInfo.ContainsKey(item.id))
                {
                    return;
                }
                locInfo.Add(item.id, item.chn);
            }
            return;

        }

        /// <summary>
        /// 获取本地化字符串
        /// </summary>
        /// <param name="id">本地化字符串id</param>
        /// <returns></returns>
        public static string getValue(int id)
        {
            return locInfo[id];
        }

    }
}
