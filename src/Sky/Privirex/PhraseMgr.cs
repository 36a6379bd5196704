/*
 * Keeps the player's quick-chat phrases: it groups the shop's phrase entries by prop name, loads
 * and saves where each equipped phrase sits, and sends or receives team chat that uses these
 * phrases. InitData must run InitPhraseList before InitConfig, because CheckConfigExpire and
 * TalkReq look phrases up by name in Dic_PhraseName2Item. The equipped layout lives in two places,
 * the phraseConfig.phrases list and the Dic_config map, which hold the same PhraseItemInfo
 * objects. Equip, unequip and expiry checks change both, save the list to PlayerPrefs as JSON and
 * then notify listeners.
 */
using System.Collections.Generic;
using System;
using QFramework;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    public class PhraseMgr : IMgr
    {
        /// <summary>
        /// Making the instance runs the constructor, which reads ShopMgr, PropManager,
        /// SysConfigHelper and PlayerPrefs, so those must be usable before this class is first
        /// touched.
        /// </summary>
        public static readonly PhraseMgr Instance = new PhraseMgr();
        private PhraseMgr()
        {
            // Set before InitData because InitConfig reads the saved layout under this key.
            ConfigKey = "PhraseConfig";
            // Pushes of this message type are decoded as SendChatMsgBDC and passed to OppTalkBDC.
            MSG_CommndManager.getInstance().RegisterCommndType((int)WSMessageType.WS_PUSH_REQUEST_OPP_SEND_CHATMSG, typeof(SendChatMsgBDC), OppTalkBDC);
            InitData();
        }

        //数据初始化
        public void InitData()
        {
            Debug.LogError("init phrase data");
            // The value is fixed at 10, and outside code can only read it because the setter is
            // private.
            equipLimit = 10;
            InitPhraseList();
            InitConfig();

        }

        #region 配置管理

        /// <summary>
        /// Saved and loaded with JsonUtility, which reads and writes the public fields of
        /// [Serializable] classes, so the layout's data must stay in public fields.
        /// </summary>
        [Serializable]
        public class PhraseConfig
        {
            public List<PhraseItemInfo> phrases;
            public PhraseConfig()
            {

            }
        }
        /// <summary>
        /// 玩家身上携带的快捷语信息
        /// </summary>
        [Serializable]
        public class PhraseItemInfo
        {
            /// <summary>
            /// The same name is the key in both Dic_config and Dic_PhraseName2Item.
            /// </summary>
            public string phraseName;
            /// <summary>
            /// The position is stored as two floats because Vector2 is passed in by EquipPhrase and
            /// ModifyPhrasePos; the default layout from InitConfig leaves both at 0.
            /// </summary>
            public float pos_x;
            public float pos_y;
            public PhraseItemInfo()
            {

            }
        }
        #endregion

        #region 数据实体
        //快捷语信息
        public class PhraseItem
        {
            public int id;
            public string name;
            public Dictionary<string, object> shop_limit;
            public Dictionary<string, object> shop_forever;

            public PhraseItem()
            {

            }

            /// <summary>
            /// Sorts a shop entry by its prop: an entry whose prop has expireSec goes to shop_limit
            /// and any other goes to shop_forever. A later entry of the same kind replaces the
            /// earlier one. "prop_id" and "id" must hold boxed longs, or the casts throw.
            /// </summary>
            public void addShopItem(Dictionary<string, object> shopItem)
            {
                long propId = (long)shopItem["prop_id"];
                PropInv prop = PropManager.Instance.PropsDic[propId];
                name = prop.Name;
                id = (int)(long)shopItem["id"];
                if (prop != null)
                {
                    if (prop.AttriDic.ContainsKey(PropInv.AttriEnum.expireSec))
                    {
                        shop_limit = shopItem;
                    }
                    else
                    {
                        shop_forever = shopItem;
                    }
                }
            }
        }

        /// <summary>
        /// Raw entries from the shop's phrase tab; CacheDic_PhraseName2PhraseItem treats each one
        /// as a Dictionary&lt;string, object&gt;.
        /// </summary>
        private List<object> m_phraseList;
        public List<object> phraseList
        {
            get { return m_phraseList; }
            private set { m_phraseList = value; }
        }

        /// <summary>
        /// Maps a prop name to its grouped shop entries. It is rebuilt from phraseList each time
        /// InitPhraseList runs.
        /// </summary>
        private Dictionary<string, PhraseItem> m_Dic_PhraseName2Item;
        public Dictionary<string, PhraseItem> Dic_PhraseName2Item
        {
            get { return m_Dic_PhraseName2Item; }
            private set { m_Dic_PhraseName2Item = value; }
        }

        /// <summary>
        /// Name lookup over phraseConfig.phrases, holding the same objects, so a change made
        /// through one shows in the other.
        /// </summary>
        private Dictionary<string, PhraseItemInfo> m_Dic_config;
        public Dictionary<string, PhraseItemInfo> Dic_config
        {
            get { return m_Dic_config; }
            private set { m_Dic_config = value; }
        }

        private PhraseConfig m_phraseConfig;
        public PhraseConfig phraseConfig
        {
            get { return m_phraseConfig; }
            private set { m_phraseConfig = value; }
        }

        private int m_equipLimit;
        public int equipLimit
        {
            get { return m_equipLimit; }
            private set { m_equipLimit = value; }
        }


        public void InitPhraseList()
        {
            phraseList = ShopMgr.Instance.GetShopContentWithTabId((int)ShopMgr.ProductEnum.phrase);
            CacheDic_PhraseName2PhraseItem();
        }

        private void CacheDic_PhraseName2PhraseItem()
        {
            if (Dic_PhraseName2Item == null)
            {
                Dic_PhraseName2Item = new Dictionary<string, PhraseItem>();
            }
            // The map is cleared so that a second InitPhraseList rebuilds it instead of merging
            // old and new entries.
            Dic_PhraseName2Item.Clear();

            for (int i = 0, n = phraseList.Count; i < n; i++)
            {
                Dictionary<string, object> item = phraseList[i] as Dictionary<string, object>;
                long propId = (long)item["prop_id"];
                PropInv prop = PropManager.Instance.PropsDic[propId];
                string phraseName = prop.Name;
                // Entries whose props share a name merge into one PhraseItem. For example, a
                // time-limited and a permanent version of the same phrase end up in shop_limit and
                // shop_forever of one item.
                if (Dic_PhraseName2Item.ContainsKey(phraseName))
                {
                    PhraseItem p = Dic_PhraseName2Item[phraseName];
                    p.addShopItem(item);
                }
                else
                {
                    PhraseItem phrase = new PhraseItem();
                    phrase.name = phraseName;
                    phrase.addShopItem(item);
                    Dic_PhraseName2Item.Add(phraseName, phrase);
                }
            }
        }
        #endregion

        #region 快捷语交流
        /// <summary>
        /// content must be a key in Dic_PhraseName2Item, or the lookup throws. The message goes to
        /// the battle team.
        /// </summary>
        public void TalkReq(string content)
        {
            SendChatMsgReq req = new SendChatMsgReq();
            req.target = (int)ChatTargetType.TO_BATTLE_TEAM;
            Dictionary<string, object> shop_limit = Dic_PhraseName2Item[content].shop_limit;
            Dictionary<string, object> shop_forever = Dic_PhraseName2Item[content].shop_forever;
            long propId_limit = shop_limit == null ? -1 : (long)shop_limit["prop_id"];
            long propId_forever = shop_forever == null ? -1 : (long)shop_forever["prop_id"];
            long propId = -1;
            // When only one version exists, that one is used. For example, limit -1 and forever
            // 205 gives 205, and both -1 gives -1, so nothing is sent. When both exist, the
            // permanent prop is used if CheckExpire returns true for the limited one; otherwise
            // the limited one is used.
            if (propId_limit == -1 || propId_forever == -1)
            {
                propId = propId_limit > -1 ? propId_limit : propId_forever;
            }
            else
            {
                propId = PropManager.Instance.CheckExpire(propId_limit) ? propId_forever : propId_limit;
            }
            if (propId < 0)
            {
                return;
            }
            req.propId = (int)propId;
            NetWorkManager.GetInstance().SendMessage(req, TalkResp, false);
        }

        /// <summary>
        /// Every response, success or not, goes to PhraseMgr_talk listeners unchanged.
        /// </summary>
        private bool TalkResp(System.Object notify)
        {
            NotifyProtocol notifyPro = notify as NotifyProtocol;
            if (notifyPro.result == (int)ProtoErrorDef.SUCCESS)
            {
            }
            DispachNotify(MgrNotify.PhraseMgr_talk, notify);
            return true;
        }

        private bool OppTalkBDC(NotifyProtocol notify)
        {
            Debug.Log("OppTalkBDC");
            SendChatMsgBDC BDC = notify.sendChatMsgBDC;

            if (notify.result == (int)ProtoErrorDef.SUCCESS)
            {

            }

            // Only messages aimed at the battle team reach PhraseMgr_oppTalkBDC listeners; other
            // targets are dropped here.
            if (BDC.msg.target == (int)ChatTargetType.TO_BATTLE_TEAM)
            {
                DispachNotify(MgrNotify.PhraseMgr_oppTalkBDC, notify);
            }
            return true;
        }
        #endregion

        #region 配置读取
        string ConfigKey;
        private void InitConfig()
        {
            //配置的持久数据读取并检效
            string config = PlayerPrefsManager.getVal<string>(ConfigKey, string.Empty);
            phraseConfig = JsonUtility.FromJson<PhraseConfig>(config);
            // If nothing can be parsed, a default layout is built from the comma-separated prop
            // ids in "Phrase.init". For example, "101,102" gives two phrases at position 0,0. This
            // default is written to PlayerPrefs only at the next save.
            if (phraseConfig == null)
            {
                phraseConfig = new PhraseConfig();
                phraseConfig.phrases = new List<PhraseItemInfo>();
                string init = SysConfigHelper.Instance.getValue("Phrase.init");
                string[] props = init.Split(',');
                for (int i = 0, n = props.Length; i < n; i++)
                {
                    int prop = int.Parse(props[i]);
                    string phraseName = PropManager.Instance.PropsDic[prop].Name;
                    PhraseItemInfo p = new PhraseItemInfo()
                    {
                        phraseName = phraseName,
                    };
                    phraseConfig.phrases.Add(p);

                }
            }
            // Covers saved JSON that parsed into a config without a phrase list.
            if (phraseConfig.phrases == null)
            {
                phraseConfig.phrases = new List<PhraseItemInfo>();
            }
            CacheDic_Config();
        }

        private void CacheDic_Config()
        {
            if (Dic_config == null)
            {
                Dic_config = new Dictionary<string, PhraseItemInfo>();
            }
            Dic_config.Clear();
            for (int i = 0, n = phraseConfig.phrases.Count; i < n; i++)
            {
                PhraseItemInfo info = phraseConfig.phrases[i];
                // If a name appears twice in the list, the last entry wins in Dic_config while the
                // list keeps both.
                if (Dic_config.ContainsKey(info.phraseName))
                {
                    Dic_config[info.phraseName] = info;
                }
                else
                {
                    Dic_config.Add(info.phraseName, info);
                }
            }
        }

        /// <summary>
        /// Unequips each saved phrase whose limited and permanent props are both missing or
        /// expired. Every saved name must be in Dic_PhraseName2Item. RemoveAt(i--) steps back so
        /// the element that moves into slot i is checked next. The config is saved even when
        /// nothing is removed.
        /// </summary>
        public void CheckConfigExpire()
        {
            for (int i = 0; i < phraseConfig.phrases.Count; i++)
            {
                string phraseName = phraseConfig.phrases[i].phraseName;
                PhraseItem phrase = Dic_PhraseName2Item[phraseName];
                long propId_limit = phrase.shop_limit == null ? -1 : (long)phrase.shop_limit["prop_id"];
                long propId_forever = phrase.shop_forever == null ? -1 : (long)phrase.shop_forever["prop_id"];
                bool check_limit = propId_limit >= 0 && !PropManager.Instance.CheckExpire(propId_limit);
                bool check_forever = propId_forever >= 0 && !PropManager.Instance.CheckExpire(propId_forever);
                if (!check_forever && !check_limit)
                {
                    phraseConfig.phrases.RemoveAt(i--);
                    Dic_config.Remove(phraseName);
                }
            }
            SavePhraseConfig();
        }

        public void SavePhraseConfig()
        {
            // The whole layout is written each time; each method that changes the layout calls
            // this afterwards.
            string config = JsonUtility.ToJson(phraseConfig);
            PlayerPrefsManager.setVal<string>(ConfigKey, config);
        }

        public void ModifyPhrasePos(string phraseName, Vector2 pos)
        {
            // Unknown names are ignored. Because the map's object is also in phraseConfig.phrases,
            // the new position is saved too.
            if (Dic_config == null || !Dic_config.ContainsKey(phraseName) || Dic_config[phraseName] == null) return;
            PhraseItemInfo info = Dic_config[phraseName];
            info.pos_x = pos.x;
            info.pos_y = pos.y;
            SavePhraseConfig();
        }

        public void EquipPhrase(string phraseName, Vector2 pos)
        {
            // A phrase that is already equipped is only moved; no PhraseMgr_equip notice is sent
            // for it.
            if (Dic_config.ContainsKey(phraseName))
            {
                ModifyPhrasePos(phraseName, pos);
                return;
            }
            if (phraseConfig == null)
            {
                phraseConfig = new PhraseConfig();
            }
            if (phraseConfig.phrases == null)
            {
                phraseConfig.phrases = new List<PhraseItemInfo>();
            }

            PhraseItemInfo phrase = new PhraseItemInfo()
            {
                phraseName = phraseName,
                pos_x = pos.x,
                pos_y = pos.y
            };
            phraseConfig.phrases.Add(phrase);
            if (Dic_config.ContainsKey(phraseName))
            {
                Dic_config[phraseName] = phrase;
            }
            else
            {
                Dic_config.Add(phraseName, phrase);
            }
            SavePhraseConfig();

            // Listeners receive { true, phraseName }.
            DispachNotify(MgrNotify.PhraseMgr_equip, new object[] { true, phraseName });
        }

        public void unEquipPhrase(params string[] phraseName)
        {
            // An empty or missing layout returns before saving or notifying.
            if (phraseConfig == null || phraseConfig.phrases == null || phraseConfig.phrases.Count == 0) return;
            for (int j = 0, n2 = phraseName.Length; j < n2; j++)
            {
                int ret = phraseConfig.phrases.FindIndex(c => c.phraseName == phraseName[j]);
                // Names that are not equipped are skipped. The save and the notice still happen,
                // and the notice carries the whole name array.
                if (ret < 0) continue;
                phraseConfig.phrases.RemoveAt(ret);
                Dic_config.Remove(phraseName[j]);

            }
            SavePhraseConfig();
            DispachNotify(MgrNotify.PhraseMgr_unEquip, new object[] { true, phraseName });
        }
        #endregion
    }
}
