/*
 * Holds the loading tips parsed from JSON and hands out one tip at a time. InitTips must run
 * before getTip, because getTip reads the parsed records. Each getTip call returns the current tip
 * and moves on to the next one if at least five unscaled seconds have passed since the last move.
 */
using System.Collections.Generic;
using QFramework;
using UnityEngine;

namespace Sky.Privirex
{
    public class LoadingMgr : QSingleton<LoadingMgr>
    {
        int curIndex = 0;

        LoadingTips tips;

        float getTime = 0;

        private LoadingMgr()
        {
        }

        public LoadingTips Tips
        {
            get
            {
                return tips;
            }
            set
            {
                tips = value;
            }
        }

        public void InitTips(string json)
        {
            Tips = JsonUtility.FromJson<LoadingTips>(json);
            // The integer overload of Random.Range excludes its maximum, so the starting index is
            // never the last record. For example, with 4 records the start is 0, 1 or 2.
            curIndex = Random.Range(0, Tips.RECORDS.Count - 1);
        }

        public string getTip()
        {
            int cnt = tips.RECORDS.Count;
            if (cnt > 0)
            {
                // Unscaled time keeps the rotation going while the game is paused. For example,
                // with 4 records, index 3 wraps to 0.
                if (Time.unscaledTime > getTime + 5)
                {
                    curIndex = (curIndex + 1) % cnt;
                    getTime = Time.unscaledTime;
                }
                return tips.RECORDS[curIndex].tip;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// JsonUtility maps only serializable types and public fields, so these field names must match
    /// the JSON keys exactly.
    /// </summary>
    [System.Serializable]
    public class LoadingTips
    {
        public List<LoadingTip> RECORDS;
    }

    [System.Serializable]
    public class LoadingTip
    {
        public int id;
        public string tip;
    }
};
