/*
 * Loads the tbl_system_config table once, when the singleton is created, and returns each entry's
 * value or description by key. JsonUtility cannot read a top-level array, so the data is parsed
 * through the RECORDS field of the JsonRECORDS wrapper.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Sky.Privirex
{
    public class SysConfigHelper
    {
        private string JsonName;
        public static readonly SysConfigHelper Instance = new SysConfigHelper();
        private List<SysConfigItem> sysItems;
        private Dictionary<string, SysConfigItem> sysConfigDic;

        private SysConfigHelper()
        {
            JsonName = "tbl_system_config";
            var json = SheepJsonDate.getDate(JsonName);
            sysItems = JsonUtility.FromJson<JsonRECORDS<SysConfigItem>>(json).RECORDS;
            if (sysConfigDic == null) {
                sysConfigDic = new Dictionary<string, SysConfigItem>();
            }
            sysConfigDic.Clear();
            for (int i =0,count = sysItems.Count; i < count; i++) {
                SysConfigItem item = sysItems[i];
                // For a duplicated key, the first entry is kept and each later one is only logged.
                if (sysConfigDic.ContainsKey(item.key)) {
                    Debug.LogError("配置表key重复：" + item.key);
                } else {
                    sysConfigDic.Add(item.key, item);
                }
            }
        }

        /// <summary>
        /// 获取配置的值
        /// </summary>
        public string getValue(string key)
        {
            // An unknown key gives null, the same as a key whose item is null.
            if (sysConfigDic.ContainsKey(key) && sysConfigDic[key] != null)
            {
                return sysConfigDic[key].value;
            }
            return null;
        }

        /// <summary>
        /// 获取配置的描述
        /// </summary>
        public string getDesc(string key)
        {
            if (sysConfigDic.ContainsKey(key) && sysConfigDic[key] != null)
            {
                return sysConfigDic[key].desc;
            }
            return null;
        }
    }

    /// <summary>
    /// 用于Json解析
    /// </summary>
    [Serializable]
    public class JsonRECORDS<T>
    {
        public List<T> RECORDS;
    }

    [Serializable]
    public class SysConfigItem
    {
        public string key;
        public string value;
        public string desc;
    }
}
