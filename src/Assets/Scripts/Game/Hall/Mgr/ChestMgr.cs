/*
 * Keeps the player's chest state and handles chest requests to the server through a lazily built
 * singleton. ChestInfoReq fills ChestInfoDic and ChestList from the response and loads each chest
 * type's per-level reward config once. Opening, buying and the new-chest push do not edit local
 * lists; on success they refresh the prop bag through PropManager. Every response handler
 * dispatches its MgrNotify event whatever the result code, and bag changes are relayed only when
 * they touch a chest in ChestList.
 */
using System.Collections.Generic;
using UnityEngine;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    /// <summary>
    /// 宝箱管理: 玩家宝箱信息(等级/经验), 开启, 购买, 新宝箱推送, 各等级奖励配置
    /// </summary>
    public class ChestMgr : IMgr
    {
        private static ChestMgr instance;
        public static ChestMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ChestMgr();
                }
                return instance;
            }
        }

        //每日宝箱
        private const int DAY_CHEST_ID = 8003;
        //宝箱等级奖励配置 [[最少,最多],[碎片id...]]
        private const string KEY_CHEST_REWARDS_LEVEL_INFO = "treasure_rewards_level_view_";

        /// <summary>
        /// 玩家的宝箱(道具数据)
        /// </summary>
        public List<PropInv> ChestList { get; private set; }

        /// <summary>
        /// 宝箱id => 玩家宝箱信息
        /// </summary>
        public Dictionary<long, UserTreasure> ChestInfoDic { get; private set; }

        /// <summary>
        /// 宝箱id => 等级列表
        /// </summary>
        public Dictionary<int, List<object>> chestId_levels { get; private set; }

        /// <summary>
        /// "宝箱id_等级" => 奖励个数范围
        /// </summary>
        public Dictionary<string, List<object>> chestId_level_rewardNum { get; private set; }

        /// <summary>
        /// "宝箱id_等级" => 奖励道具
        /// </summary>
        public Dictionary<string, List<object>> chestId_level_rewardProps { get; private set; }

        /// <summary>
        /// 宝箱界面左右宝箱的数量标签
        /// </summary>
        public GameObject chestLeftNum;
        public GameObject chestRightNum;

        private ChestMgr()
        {
            ChestList = new List<PropInv>();
            ChestInfoDic = new Dictionary<long, UserTreasure>();
            chestId_levels = new Dictionary<int, List<object>>();
            chestId_level_rewardNum = new Dictionary<string, List<object>>();
            chestId_level_rewardProps = new Dictionary<string, List<object>>();

            // Registered in the constructor, so the push handler and the bag-change callback are
            // live from the first access to Instance.
            MSG_CommndManager.getInstance().RegisterCommndType(ProtocolConsts_Fields.PROTOCOL_PROP_GET_NEW_TREASURE_BDC, typeof(GetNewTreasureBDC), GetNewChestBDC);
            PropManager.Instance.RegisterUpdateNotify(PropChangeBDC);
        }

        #region 宝箱信息
        public void ChestInfoReq()
        {
            GetUserTreasureInfoReq req = new GetUserTreasureInfoReq();
            NetWorkManager.GetInstance().SendMessage(req, ChestInfoResp, true);
        }

        private bool ChestInfoResp(object notify)
        {
            NotifyProtocol noti = notify as NotifyProtocol;
            // Only a 200 result replaces the cached data. On any other code the old lists stay,
            // and listeners still receive the notify to handle the error.
            if (noti.result == 200)
            {
                ChestInfoDic.Clear();
                ChestList.Clear();
                List<UserTreasure> treasures = noti.getUserTreasureInfoResp.userTreasure;
                for (int i = 0, max = treasures.Count; i < max; i++)
                {
                    UserTreasure info = treasures[i];
                    // A chest type with no entry in PropsDic is logged and skipped, which keeps
                    // ChestList and ChestInfoDic in step.
                    if (!PropManager.Instance.PropsDic.ContainsKey(info.treasureTypeId))
                    {
                        Debug.LogError("宝箱道具不存在 " + info.treasureTypeId);
                        continue;
                    }
                    ChestInfoDic[info.treasureTypeId] = info;
                    // ChestList holds the entries taken from PropsDic, and PropChangeBDC matches
                    // changed props against them with Contains.
                    ChestList.Add(PropManager.Instance.PropsDic[info.treasureTypeId]);
                    InitChestRewards(info.treasureTypeId);
                }
                // Sorted by ascending PropId, independent of server order.
                ChestList.Sort((left, right) => left.PropId.CompareTo(right.PropId));
            }
            DispachNotify(MgrNotify.ChestMgr_getChestInfo, notify);
            return true;
        }

        /// <summary>
        /// 读取宝箱各等级的奖励配置
        /// </summary>
        private void InitChestRewards(int chestId)
        {
            // Config is read once per chest id for the life of the singleton, so later info
            // refreshes do not reread it.
            if (chestId_levels.ContainsKey(chestId))
            {
                return;
            }
            List<object> levels = new List<object>();
            // Levels are probed upward from 1 until a key has no value, so levels must be
            // contiguous. For example, if levels 1, 2 and 4 exist, only 1 and 2 are loaded.
            for (long level = 1; ; level++)
            {
                string config = SysConfigHelper.Instance.getValue(KEY_CHEST_REWARDS_LEVEL_INFO + chestId + "_" + level);
                if (string.IsNullOrEmpty(config))
                {
                    break;
                }
                // Each value is a JSON array: element 0 is the [min, max] reward count and element
                // 1 is the reward prop list, both stored under the key "chestId_level".
                List<object> num_props = GameUtil.getJsonByString(config) as List<object>;
                levels.Add(level);
                chestId_level_rewardNum[chestId + "_" + level] = num_props[0] as List<object>;
                chestId_level_rewardProps[chestId + "_" + level] = num_props[1] as List<object>;
            }
            // Levels are stored as boxed long values because the loop variable is long. The list
            // is empty when level 1 is missing.
            chestId_levels.Add(chestId, levels);
        }
        #endregion

        #region 开宝箱
        public void OpenChestReq(int chestId)
        {
            OpenTreasureBoxReq req = new OpenTreasureBoxReq();
            req.treasureTypeId = chestId;
            NetWorkManager.GetInstance().SendMessage(req, (notify) =>
            {
                return OpenChestResp(chestId, notify);
            }, true);
        }

        private bool OpenChestResp(int chestId, object notify)
        {
            NotifyProtocol noti = notify as NotifyProtocol;
            if (noti.result == 200)
            {
                // The daily chest also records its claimed state and the claim time in
                // PlayerPrefs, the time as a UTC file-time string.
                if (chestId == DAY_CHEST_ID)
                {
                    //每日宝箱今日已领取 记下领取时间 次日再开
                    PlayerPrefsManager.setVal("dayChest", (int)DayChestState.BEENGET);
                    PlayerPrefsManager.setVal("dayChestTime", GameUtil.GetNowDateTime().ToFileTimeUtc().ToString());
                }
                PropManager.Instance.GetPropBagReq();
            }
            // The daily chest has its own event, so its listeners are separate from those for
            // other chests.
            DispachNotify(chestId == DAY_CHEST_ID ? MgrNotify.ChestMgr_openDayChest : MgrNotify.ChestMgr_openChest, notify);
            return true;
        }
        #endregion

        #region 买宝箱
        public void BuyChestReq(int[] chestIds)
        {
            BuyPropReq req = new BuyPropReq();
            for (int i = 0; i < chestIds.Length; i++)
            {
                // A single request carries every chest id, each as one prop with num 1. An empty
                // array still sends a request with no props.
                req.prop.Add(new Prop() { id = chestIds[i], num = 1 });
            }
            NetWorkManager.GetInstance().SendMessage(req, BuyChestResp, true);
        }

        private bool BuyChestResp(object notify)
        {
            NotifyProtocol noti = notify as NotifyProtocol;
            if (noti.result == 200)
            {
                // Local counts are not changed here; the new bag comes from GetPropBagReq.
                PropManager.Instance.GetPropBagReq();
            }
            DispachNotify(MgrNotify.ChestMgr_buyChest, notify);
            return true;
        }
        #endregion

        #region 推送
        /// <summary>
        /// 获得新宝箱
        /// </summary>
        private bool GetNewChestBDC(NotifyProtocol notify)
        {
            if (notify.result == 200)
            {
                PropManager.Instance.GetPropBagReq();
            }
            DispachNotify(MgrNotify.ChestMgr_getNewChestBDC, notify);
            return true;
        }

        /// <summary>
        /// 背包刷新 宝箱数量有变化时通知
        /// </summary>
        private void PropChangeBDC(List<PropInv> props)
        {
            // Relayed only when at least one changed prop is contained in ChestList. Before the
            // first successful info response ChestList is empty, so nothing is relayed.
            if (props.Exists(c => ChestList.Contains(c)))
            {
                DispachNotify(MgrNotify.ChestMgr_chestListChange, props);
            }
        }
        #endregion
    }
}
