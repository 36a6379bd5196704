/*
 * Keeps per-account red-point counters and bubble strings in two dictionaries that are mirrored to
 * PlayerPrefsManager under the same key constants. Handlers subscribed to the friend, chat, login,
 * chest, season, rank-level and email sources update those values, and most of them also dispatch
 * a NotificationCenter event named by the same constant. A login or register success event runs
 * logincall, which reloads the dictionaries from saved prefs, unsubscribes and then resubscribes
 * the handlers, and replays the saved season and rank-level changes. Season and rank-level changes
 * are only stored when they arrive, so their events fire during that replay. Views listen through
 * RegisterRefreshListener using the constants as event names.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.melretra.yangyang.protobuf;
using QFramework;

namespace Sky.Privirex
{
    //为事件客户端主进程相应对象
    public class BDCProccesser : Singleton2Mono<BDCProccesser>
    {
        /// <summary>
        /// Returns the instance held by the Singleton2Mono base; Awake stores this component there
        /// through SetInstance.
        /// </summary>
        public static BDCProccesser Instance
        {
            get
            {
                return Singleton2Mono<BDCProccesser>.GetInstance();

            }
        }
        #region   变量数据

        /// <summary>
        /// Bubble strings and counters keyed by the constants below; both stay null until InitData
        /// runs, and the setters and savers need them to exist.
        /// </summary>
        private Dictionary<string, string> redPointData_str;
        private Dictionary<string, int> redPointData_num;
        public const string RP_SOCIAL_NEW_CHAT = "RP_SOCIAL_NEW_CHAT";//最近联系人的联系的小红点数量
        public const string RP_SOCIAL_NEW_FANS = "RP_SOCIAL_NEW_FANS";//粉丝小红点数量
        public const string RP_SOCIAL_NEW_FOLLOW = "RP_SOCIAL_NEW_FOLLOW";//关注小红点数量
        public const string BUBBLE_SOCIAL_NEW_CHAT = "BUBBLE_SOCIAL_NEW_CHAT";//消息最新好友的userid
        public const string CHEST_NEWCHEST = "CHEST_NEWCHEST";//'新增宝箱的数据
        public const string SEASON_CHANGE = "SEASON_CHANGE";
        public const string RANKLEVEL_CHANGE = "RANKLEVEL_CHANGE";  //排位星数变化
        public const string RP_EMAIL_NEW_EMAILS = "RP_EMAIL_NEW_EMAILS";//新邮件红点数
        //红点的key, ToString()与上面的常量相同
        public enum BDCStringKey
        {
            RP_SOCIAL_NEW_CHAT,
            RP_SOCIAL_NEW_FANS,
        }
        /// <summary>
        /// User ids already counted in the new-fans counter, so a repeated follow or cancel for the
        /// same id changes the count at most once. InitData does not clear it, so it carries over
        /// between logins until ClearFansMap runs.
        /// </summary>
        private Dictionary<long, bool> FansMap;

        /// <summary>
        /// Shorthand for the NotificationCenter singleton; every event dispatched or listened to
        /// here goes through it.
        /// </summary>
        private UniEventDispatcher.NotificationCenter wacher
        {
            get
            {
                return UniEventDispatcher.NotificationCenter.GetInstance();
            }
        }
        #endregion

        #region 初始化和嵌入处理
        /// <summary>
        /// The order matters. Data is loaded first so the handlers find the dictionaries. RemoveBDC
        /// runs before RegisterBDC so a second login leaves one subscription instead of two. The
        /// replay runs last so it reads the freshly loaded values.
        /// </summary>
        public void logincall(UniEventDispatcher.Notification obj)
        {
            InitData();
            RemoveBDC();
            RegisterBDC();
            OfflineMsgReSend();
        }
        void Awake()
        {
            SetInstance(this);
        }
        // Use this for initialization
        void Start()
        {
            MgrRaiser();
            // Login success and register success both go to the same logincall.
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.LoginSuccessEvent, new UniEventDispatcher.OnNotification(logincall));
            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(LoginCtrl.RegisterSuccessEvent, new UniEventDispatcher.OnNotification(logincall));
        }
        private void OnDestroy()
        {
            // Removal uses new delegate instances; delegates compare equal by target and method,
            // so these match the ones added in Start.
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.RegisterSuccessEvent, new UniEventDispatcher.OnNotification(logincall));
            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(LoginCtrl.LoginSuccessEvent, new UniEventDispatcher.OnNotification(logincall));
            RemoveBDC();

        }

        /// <summary>
        /// Reads the ShopMgr and GuideMgr Instance properties during Start, before any login
        /// callback can run.
        /// </summary>
        void MgrRaiser()
        {
            ShopMgr sm = ShopMgr.Instance;
            GuideMgr gm = GuideMgr.Instance;
        }
        #endregion

        #region 注册BDC
        /// <summary>
        /// GetCommandReq is attached to both login success and register success notifies, so either
        /// one sends the re-get command request.
        /// </summary>
        void RegisterBDC()
        {
            FriendSys.getInstance().FansFollow += Social_FansFollowBDC;
            FriendSys.getInstance().FansCancelFollow += Social_FansCancelFollowBDC;
            ChatMsg.Instance.registerHistoryChangeBdc(Social_NewChatBDC);
            LoginMgr.Instance.SuccessNotify += GetCommandReq;
            LoginMgr.Instance.RegisterSuccessNotify += GetCommandReq;
            ChestMgr.Instance.RegisterForNotify(IMgr.MgrNotify.ChestMgr_getNewChestBDC, Chest_NewChestBDC);
            SeasonMgr.Instance.RegisterForNotify(IMgr.MgrNotify.SeasonMgr_seasonChange, SeasonChangeBDC);
            RankLevelChangeMgr.Instance.RegisterForNotify(IMgr.MgrNotify.RankLevelChangeMgr_levelChange, LevelChangeBDC);
            EmailManager.Instance.newEmailBDC += Email_NewEmailsBDC;

        }

        /// <summary>
        /// Using -= on a delegate that was never added leaves the event unchanged, so this can run
        /// on the first login before anything is registered.
        /// </summary>
        void RemoveBDC()
        {
            FriendSys.getInstance().FansFollow -= Social_FansFollowBDC;
            FriendSys.getInstance().FansCancelFollow -= Social_FansCancelFollowBDC;
            ChatMsg.Instance.DelHistoryChangeBdc(Social_NewChatBDC);
            LoginMgr.Instance.SuccessNotify -= GetCommandReq;
            LoginMgr.Instance.RegisterSuccessNotify -= GetCommandReq;
            SeasonMgr.Instance.RemoveNotify(IMgr.MgrNotify.SeasonMgr_seasonChange, SeasonChangeBDC);
            RankLevelChangeMgr.Instance.RemoveNotify(IMgr.MgrNotify.RankLevelChangeMgr_levelChange, LevelChangeBDC);
            EmailManager.Instance.newEmailBDC -= Email_NewEmailsBDC;
            ChestMgr.Instance.RemoveNotify(IMgr.MgrNotify.ChestMgr_getNewChestBDC, Chest_NewChestBDC);
        }
        #endregion

        /// <summary>
        /// Creates the containers on the first call, then clears and reloads a fixed set of keys
        /// from prefs, with 0 for counters and an empty string for bubbles. Clearing first keeps
        /// Add from throwing on a duplicate key when a second login happens.
        /// </summary>
        public void InitData()
        {
            if (redPointData_num == null)
            {
                redPointData_num = new Dictionary<string, int>();
            }
            if (redPointData_str == null)
            {
                redPointData_str = new Dictionary<string, string>();
            }
            if (FansMap == null)
            {
                FansMap = new Dictionary<long, bool>();
            }
            redPointData_num.Clear();
            redPointData_str.Clear();
            redPointData_num.Add(RP_SOCIAL_NEW_FOLLOW, PlayerPrefsManager.getVal<int>(RP_SOCIAL_NEW_FOLLOW, 0));
            redPointData_num.Add(RP_SOCIAL_NEW_FANS, PlayerPrefsManager.getVal<int>(RP_SOCIAL_NEW_FANS, 0));
            redPointData_num.Add(RP_SOCIAL_NEW_CHAT, PlayerPrefsManager.getVal<int>(RP_SOCIAL_NEW_CHAT, 0));
            redPointData_num.Add(RP_EMAIL_NEW_EMAILS, PlayerPrefsManager.getVal<int>(RP_EMAIL_NEW_EMAILS, 0));
            redPointData_str.Add(BUBBLE_SOCIAL_NEW_CHAT, PlayerPrefsManager.getVal<string>(BUBBLE_SOCIAL_NEW_CHAT, string.Empty));
            redPointData_str.Add(CHEST_NEWCHEST, PlayerPrefsManager.getVal<string>(CHEST_NEWCHEST, string.Empty));
            redPointData_str.Add(SEASON_CHANGE, PlayerPrefsManager.getVal<string>(SEASON_CHANGE, string.Empty));
            redPointData_str.Add(RANKLEVEL_CHANGE, PlayerPrefsManager.getVal<string>(RANKLEVEL_CHANGE, string.Empty));
        }

        /// <summary>
        /// 离线重推
        /// </summary>
        public void OfflineMsgReSend()
        {
            Offline_ReSendSeasonChangeBDC();
            Offline_ReSendLevelChangeBDC();
        }

        /// <summary>
        /// 设置本地红点文件记录 缓存时不立马保存本地.需要保存执行保存操作
        /// </summary>
        public void setRedPointData(string target, int num, bool autoSave = true)
        {

            if (redPointData_num.ContainsKey(target))
            {
                redPointData_num[target] = num;
            }
            else
            {
                redPointData_num.Add(target, num);
            }

            if (autoSave)
            {
                SaveRedPointData(target);
            }
        }
        /// <summary>
        ///  保存红点文件到本地
        /// </summary>
        public void SaveRedPointData(string target = null)
        {
            if (redPointData_num == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(target))
            {
                if (redPointData_num.ContainsKey(target))
                {
                    PlayerPrefsManager.setVal<int>(target, redPointData_num[target]);
                }
            }
            else
            {
                foreach (var item in redPointData_num)
                {
                    PlayerPrefsManager.setVal<int>(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// 获取本地红点文件记录 
        /// </summary>
        public int GetRedPointData(string target)
        {
            if (redPointData_num != null && redPointData_num.ContainsKey(target))
            {
                return redPointData_num[target];
            }
            return 0;
        }
        /// <summary>
        /// 设置气泡本地文件记录 缓存时不立马保存本地.需要保存执行保存操作
        /// </summary>
        public void setBubbleData(string target, string content, bool autoSave = true)
        {
            if (redPointData_str.ContainsKey(target))
            {
                redPointData_str[target] = content;
            }
            else
            {
                redPointData_str.Add(target, content);
            }
            if (autoSave)
            {
                SaveBubbleData(target);
            }
        }
        /// <summary>
        /// 保存气泡数据到本地
        /// </summary>
        public void SaveBubbleData(string target = null)
        {
            if (redPointData_str == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(target))
            {
                if (redPointData_str.ContainsKey(target))
                {
                    PlayerPrefsManager.setVal<string>(target, redPointData_str[target]);
                }
            }
            else
            {
                foreach (var item in redPointData_str)
                {
                    PlayerPrefsManager.setVal<string>(item.Key, item.Value);
                }
            }
        }
        /// <summary>
        /// 获取本地气泡数据 
        /// </summary>
        public string GetBunbbleData(string target)
        {
            if (redPointData_str == null)
            {
                Debug.LogError("redPointData_str null");
            }
            return redPointData_str.ContainsKey(target) ? redPointData_str[target] : null;
        }

        #region 断线重连重新获取通知命令

        /// <summary>
        /// The notify payload is ignored; any login or register success triggers the same re-get
        /// request.
        /// </summary>
        private void GetCommandReq(NotifyProtocol notify)
        {
            ReGetMsg.Instance.sendMsgReGetCommndReq();
        }
        #endregion

        #region 社交BDC 与 推送OK
        /// <summary>
        /// Stores the chat count and the latest user id without saving them, so they reach prefs
        /// only when SaveRedPointData or SaveBubbleData is called later. An empty user id is logged
        /// but still stored. Only the count is dispatched.
        /// </summary>
        void Social_NewChatBDC(int num, string userId)
        {
            if (string.IsNullOrEmpty(userId))
            {
                Debug.LogError("userId null or empty");
            }
            setRedPointData(BDCProccesser.RP_SOCIAL_NEW_CHAT, num, false);
            setBubbleData(BDCProccesser.BUBBLE_SOCIAL_NEW_CHAT, userId, false);
            wacher.DispatchEvent(RP_SOCIAL_NEW_CHAT, new UniEventDispatcher.Notification(num));
        }
        /// <summary>
        /// Counts each follower once while it stays in FansMap. Example: the counter is 2 and user
        /// 42 follows, so 3 is saved and dispatched; a second follow from 42 returns without
        /// change.
        /// </summary>
        void Social_FansFollowBDC(long userid)
        {
            if (FansMap.ContainsKey(userid))
            {
                return;
            }
            FansMap.Add(userid, true);
            int num = GetRedPointData(RP_SOCIAL_NEW_FANS);
            num++;
            setRedPointData(RP_SOCIAL_NEW_FANS, num, true);
            wacher.DispatchEvent(RP_SOCIAL_NEW_FANS, new UniEventDispatcher.Notification(num));
        }
        /// <summary>
        /// Only ids already counted are subtracted, and the counter is clamped at 0, so a cancel on
        /// a counter of 0 saves and dispatches 0.
        /// </summary>
        void Social_FansCancelFollowBDC(long userid)
        {
            if (!FansMap.ContainsKey(userid))
            {
                return;
            }
            FansMap.Remove(userid);
            int num = GetRedPointData(RP_SOCIAL_NEW_FANS);
            num = num > 0 ? (num - 1) : 0;

            setRedPointData(RP_SOCIAL_NEW_FANS, num, true);
            wacher.DispatchEvent(RP_SOCIAL_NEW_FANS, new UniEventDispatcher.Notification(num));
        }
        /// <summary>
        /// Each new-email notification adds one to the saved counter and dispatches the new total.
        /// </summary>
        void Email_NewEmailsBDC()
        {
            int num = GetRedPointData(RP_EMAIL_NEW_EMAILS);
            num++;
            setRedPointData(RP_EMAIL_NEW_EMAILS, num, true);
            wacher.DispatchEvent(RP_EMAIL_NEW_EMAILS, new UniEventDispatcher.Notification(num));
        }

        /// <summary>
        /// Resets both the dedup set and the saved fans counter, then tells listeners the count is
        /// 0.
        /// </summary>
        public void ClearFansMap()
        {
            FansMap.Clear();
            setRedPointData(RP_SOCIAL_NEW_FANS, 0, true);
            wacher.DispatchEvent(RP_SOCIAL_NEW_FANS, new UniEventDispatcher.Notification(0));
        }

        #endregion

        #region 宝箱BDC
        /// <summary>
        /// Only result 200 is handled. Each treasure type id is appended to the saved comma list;
        /// for example, a stored "3" with ids [5, 7] becomes "3,5,7". The list is saved and
        /// dispatched only when the id list is non-empty.
        /// </summary>
        void Chest_NewChestBDC(object notify)
        {
            var ntf = notify as NotifyProtocol;
            if (ntf.result == 200)
            {
                GetNewTreasureBDC gtb = ntf.getNewTreasureBDC;
                string bubble = GetBunbbleData(CHEST_NEWCHEST);
                if (gtb.treasureTypeId != null && gtb.treasureTypeId.Count > 0)
                {

                    for (int i = 0, max = gtb.treasureTypeId.Count; i < max; i++)
                    {
                        if (string.IsNullOrEmpty(bubble))
                        {
                            bubble = gtb.treasureTypeId[i].ToString();
                        }
                        else
                        {
                            bubble += "," + gtb.treasureTypeId[i].ToString();
                        }
                    }
                    setBubbleData(CHEST_NEWCHEST, bubble);//保存本地气泡数据 其实气泡数据是备份 默认是以小红点为准
                    wacher.DispatchEvent(CHEST_NEWCHEST, new UniEventDispatcher.Notification(bubble));
                }
            }
        }

        /// <summary>
        /// Saves an empty list so the next login reloads no chests, and dispatches the empty
        /// string.
        /// </summary>
        public void ClearChestData()
        {
            setBubbleData(CHEST_NEWCHEST, string.Empty);//保存本地气泡数据 其实气泡数据是备份 默认是以小红点为准
            wacher.DispatchEvent(CHEST_NEWCHEST, new UniEventDispatcher.Notification(string.Empty));
        }
        #endregion

        #region  赛季变化
        /// <summary>
        /// Serializes the payload with JsonUtility and prefixes a "1" flag. The change is stored
        /// but not dispatched here; listeners get it from Offline_ReSendSeasonChangeBDC on login.
        /// </summary>
        void SeasonChangeBDC(object notify)
        {
            NewPlayerMatchSeasonBonusBDC value = notify as NewPlayerMatchSeasonBonusBDC;
            string json = JsonUtility.ToJson(value);
            json = "1" + json;
            setBubbleData(SEASON_CHANGE, json);
        }


        /// <summary>
        /// The first character is the flag and the rest is JSON. For example, "1{...}" yields true
        /// and the parsed object. The event payload is object[] { flag, data }.
        /// </summary>
        void Offline_ReSendSeasonChangeBDC()
        {
            string json = GetBunbbleData(SEASON_CHANGE);
            if (string.IsNullOrEmpty(json))
            {
                return;
            }
            bool isNewPlayerMatchSeasonBonus = json.Substring(0, 1) == "1";
            string jsontmp = json.Substring(1);
            NewPlayerMatchSeasonBonusBDC valuetmp = JsonUtility.FromJson<NewPlayerMatchSeasonBonusBDC>(jsontmp);
            wacher.DispatchEvent(SEASON_CHANGE, new UniEventDispatcher.Notification(new object[] { isNewPlayerMatchSeasonBonus, valuetmp }));
        }
        /// <summary>
        /// Keeps the stored JSON but rewrites the flag to "0", so later replays still send the
        /// data, with false as the flag.
        /// </summary>
        public void ExpireSeasonChange()
        {
            string json = GetBunbbleData(SEASON_CHANGE);
            if (string.IsNullOrEmpty(json))
            {
                return;
            }
            string jsontmp = json.Substring(1);
            json = "0" + jsontmp;
            setBubbleData(SEASON_CHANGE, json);
        }

        #endregion

        #region  排位星数
        /// <summary>
        /// Expects object[] holding two boxed longs, old then new. For example, 12 and 15 are saved
        /// as "12,15".
        /// </summary>
        void LevelChangeBDC(object notify)
        {
            object[] lst = notify as object[];
            long oldVal = (long)lst[0];
            long newVal = (long)lst[1];
            setBubbleData(RANKLEVEL_CHANGE, oldVal + "," + newVal);
        }


        /// <summary>
        /// Parses the saved "old,new" pair back into two longs and dispatches them in the same
        /// order. An empty entry means nothing is pending.
        /// </summary>
        void Offline_ReSendLevelChangeBDC()
        {
            string msg = GetBunbbleData(RANKLEVEL_CHANGE);
            if (string.IsNullOrEmpty(msg))
            {
                return;
            }
            string[] tmpMsg = msg.Split(',');
            long oldVal = long.Parse(tmpMsg[0]);
            long newVal = long.Parse(tmpMsg[1]);
            wacher.DispatchEvent(RANKLEVEL_CHANGE, new UniEventDispatcher.Notification(new object[] { oldVal, newVal }));
        }
        /// <summary>
        /// An empty entry makes the next login skip the rank-level replay.
        /// </summary>
        public void ClearLevelChangeMsg()
        {
            setBubbleData(RANKLEVEL_CHANGE, string.Empty);
        }

        #endregion
        /// <summary>
        /// 暂时性替换派遣  可合用
        /// </summary>
        public void RegisterRefreshListener(string target, UniEventDispatcher.OnNotification notifyFunc)
        {
            wacher.AddEventListener(target, notifyFunc);
        }

        public void RemoveRefreshListener(string target, UniEventDispatcher.OnNotification notifyFunc)
        {
            wacher.RemoveEventListener(target, notifyFunc);
        }
    }
}
