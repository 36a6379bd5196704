/*
 * Awake fills the config table store from Resources and starts listening for ExitNotice; the Start
 * coroutine waits for the network config, starts the bundle download, then checks each frame until
 * both the download callback has fired and the static noticeExited flag is set, and loads the
 * login scene. The flag is set by event, so it may already be true before Start begins waiting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 启动场景(StartLoading)的资源加载: 装配配置表, 等远程配置(gameResUrl)回来后把AB包下载到本地,
    /// 下载完毕且公告已取回(没有停服公告: NoticeMgr 派发 ExitNotice)后进入登录场景, 由 MemoryPool.init 从本地读取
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
        /// <summary>
        /// Set in Awake, so it refers to the most recently awakened loader.
        /// </summary>
        public static GameLoadResource Instance;
        /// <summary>
        /// 随游戏发布的配置表(Resources下的json), 按文件名装配到 SheepJsonDate
        /// </summary>
        /// <summary>
        /// 公告已取回且没有停服公告; 返回登录(重进本场景)时不再等待
        /// </summary>
        static bool noticeExited;
        /// <summary>
        /// Each name is loaded as a TextAsset from Resources and used as its dictionary key;
        /// tbl_loading_tips must stay in this list because Awake reads it back by that key.
        /// </summary>
        static readonly string[] jsonTables = { "localization", "tbl_system_config", "bubble", "tbl_prop_info", "tbl_prop_mall", "ShopConfig", "tbl_season_level_rewards", "tbl_mission_info", "tbl_res_warehouse_level_info", "tbl_loading_tips", "sheepInfo", "sheepShape", "ingameGuide" };

        void Awake()
        {
            Instance = this;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string name in jsonTables)
                dic[name] = Resources.Load<TextAsset>(name).text;
            SheepJsonDate.setDic(dic);
            localization.init();
            LoadingMgr.Instance.InitTips(dic["tbl_loading_tips"]);
            // Registered in Awake, before the Start coroutine begins, so a notice event raised
            // early still sets the flag; OnDestroy removes it.
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(NoticeViewEvent.ExitNotice.ToString(), ExitNotice);
        }

        void OnDestroy()
        {
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(NoticeViewEvent.ExitNotice.ToString(), ExitNotice);
        }

        void ExitNotice(UniEventDispatcher.Notification notific)
        {
            noticeExited = true;
        }

        IEnumerator Start()
        {
            yield return new WaitUntil(() => NetworkConfig.GetInstance().config != null);
            bool downloaded = false;
            AssetBundleLoad.GetInstance().DownLoadAssets2LocalWithDependencies(NetworkConfig.GetInstance().config.url.gameResUrl, platform, savePath, () =>
            {
                downloaded = true;
            });
            // downloaded is a local captured by the callback, so each run of Start waits for its
            // own download.
            yield return new WaitUntil(() => downloaded && noticeExited);
            Application.LoadLevel("login");
        }
    }
}
