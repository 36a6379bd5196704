/*
 * Singleton that loads bubble records from the "bubble" JSON, overwrites three tuning values from
 * system config, and returns a random bubble picture name for a given rule type.
 */
using UnityEngine;
using Sky.Privirex;
using System;
using System.Collections.Generic;
using QFramework;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
	public class BubbleMgr : QSingleton<BubbleMgr>
	{
		readonly string JsonName;

		public json_bubble bubbleJson;

		private BubbleMgr()
        {
			JsonName = "bubble";

            Debuger.Log(SheepJsonDate.getDate(JsonName));

            // If a config value below is not a valid integer, int.Parse throws and the singleton
            // is not built.
            bubbleJson = JsonUtility.FromJson<json_bubble>(SheepJsonDate.getDate(JsonName));

			bubbleJson.loopRank = int.Parse(SysConfigHelper.Instance.getValue("bubble.loopRank"));
			bubbleJson.triggerRank = int.Parse(SysConfigHelper.Instance.getValue("bubble.triggerRank"));
			bubbleJson.MaxNum = int.Parse(SysConfigHelper.Instance.getValue("bubble.MaxNum"));
		}

		//得到一个气泡图片
		public string getBubblePic(BUBBLE_RULE_TYPE type)
		{
			// Each record's rule string is parsed as an enum name, and a name that does not match
			// throws.
			var tLst = bubbleJson.RECORDS.FindAll(c => (BUBBLE_RULE_TYPE)Enum.Parse(typeof(BUBBLE_RULE_TYPE), c.rule) == type);

            Debuger.Log("getBubblePic" + bubbleJson.RECORDS);
            Debuger.Log("getBubblePic" + tLst.Count);
			// The integer Range excludes its upper bound, so with 3 matches the index is 0, 1 or
			// 2; with no matches, indexing throws.
			return tLst[UnityEngine.Random.Range(0,tLst.Count)].name;
		}

	}

    /// <summary>
    /// Serializable so JsonUtility fills these public fields by name.
    /// </summary>
    [System.Serializable]
    [Hotfix]
    public class json_bubble
    {
        public List<json_bubble_Info> RECORDS;
        public int loopRank;
        public int triggerRank;
        public int MaxNum;
    }

    [System.Serializable]
    [Hotfix]
    public class json_bubble_Info
	{
		public int id;
		public string name;
        public string rule;
    }

}
