using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 启动场景(StartLoading)的资源加载: 装配配置表, 等远程配置(gameResUrl)回来后把AB包下载到本地,
    /// 下载完毕进入登录场景, 由 MemoryPool.init 从本地读取
    /// </summary>
    public class GameLoadResource : MonoBehaviour
    {
        /// <summary>
        /// AB包平台名, 也是根包(依赖关系树)的包名
        /// </summary>
        public static string platform = "Android";
        /// <summary>
        /// AB包保存地址
        /// </summary>
        public static string savePath { get { return Application.persistentDataPath; } }
        public static GameLoadResource Instance;
        /// <summary>
        /// 随游戏发布的配置表(Resources下的json), 按文件名装配到 SheepJsonDate
        /// </summary>
        static readonly string[] jsonTables = { "localization", "tbl_system_config", "bubble", "tbl_prop_info", "tbl_prop_mall", "ShopConfig", "tbl_season_level_rewards", "tbl_mission_info", "tbl_res_warehouse_level_info" };

        void Awake()
        {
            Instance = this;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string name in jsonTables)
                dic[name] = Resources.Load<TextAsset>(name).text;
            SheepJsonDate.setDic(dic);
            localization.init();
        }

        IEnumerator Start()
        {
            yield return new WaitUntil(() => NetworkConfig.GetInstance().config != null);
            AssetBundleLoad.GetInstance().DownLoadAssets2LocalWithDependencies(NetworkConfig.GetInstance().config.url.gameResUrl, platform, savePath, () =>
            {
                Application.LoadLevel("login");
            });
        }
    }
}
