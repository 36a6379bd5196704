/*
 * Static string-to-string store shared by all callers. setDic swaps in the caller's dictionary
 * instance, addDate throws on a duplicate key as Dictionary.Add does, and getDate returns null for
 * a missing key.
 */
using System.Collections.Generic;
using UnityEngine;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class SheepJsonDate
    {
        private static Dictionary<string, string> DateDic = new Dictionary<string, string>();

        /// <summary>
        /// 装配Date
        /// </summary>
        public static void setDic(Dictionary<string, string> dic)
        {
            DateDic = dic;
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        public static void addDate(string key, string vaule)
        {
            DateDic.Add(key, vaule);
        }
        public static string getJsonArray(string json)
        {
            // Wraps a JSON text as the value of an array field, e.g. [1,2] gives { "array":
            // [1,2]}.
            return "{ \"array\": " + json + "}";

        }
        /// <summary>
        /// 获取Date
        /// </summary>
        public static string getDate(string key)
        {
            if (!DateDic.ContainsKey(key)) return null;

            return DateDic[key];
        }
    }
}
