/*
 * Routes server push notifications by protocol id to handlers, keeping a table of payload types
 * and a table of multicast handler delegates, each read and written under a lock. A lazily created
 * singleton fills both tables on first access; some ids get static handlers that update shared
 * runtime data or show popups, others only get a type so later callers can attach handlers with
 * `+=`. ExecuteCommand looks up the delegate for a notification's id and invokes it. A Msg_Manager
 * subclass handles game-frame broadcasts, either queuing an embedded 503 notification or passing
 * the frame to the game manager. The file also holds a MonoBehaviour with a serialized network id
 * and a prop-slot model filled from a server response.
 */
using com.melretra.yangyang.protobuf;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// The constructor is public, but only getInstance registers the built-in ids, so a separately
    /// constructed manager starts with both tables empty.
    /// </summary>
    public class MSG_CommndManager
    {
        /// <summary>
        /// When several handlers are combined on one id, invoking the delegate returns only the
        /// last handler's bool; ExecuteCommand ignores that value anyway.
        /// </summary>
        public delegate bool PushFun(NotifyProtocol msg);
        //id  = NotifyProtocol.pid
        private Dictionary<int, System.Type> _commndType;
        //id  = NotifyProtocol.pid
        private Dictionary<int, PushFun> _commndfun;
        static MSG_CommndManager instance = null;
        public MSG_CommndManager()
        {
            _commndType = new Dictionary<int, Type>();
            _commndfun = new Dictionary<int, PushFun>();
        }
        /// <summary>
        /// The instance is assigned before the registrations run, so a getInstance call made while
        /// they run returns the same, partly filled instance instead of creating another.
        /// </summary>
        public static MSG_CommndManager getInstance()
        {
            if (instance == null)
            {
                instance = new MSG_CommndManager();

                // Ids registered without a handler store a null delegate; ExecuteCommand returns
                // false for them until someone adds a handler, and combining a handler with that
                // null entry yields the handler alone.
                instance.RegisterCommndType(526, typeof(FruitBuffEffectBDC));
                instance.RegisterCommndType(525, typeof(SetDownFruitBDC));
                instance.RegisterCommndType(508, typeof(SetDownSheepBDC));
                instance.RegisterCommndType(506, typeof(AddSheepInQueueBDC));
                instance.RegisterCommndType(516, typeof(RemoveSheepBDC));
                instance.RegisterCommndType(513, typeof(UsePropBDC));
                instance.RegisterCommndType(511, typeof(CollisionPropBDC));
                instance.RegisterCommndType(509, typeof(SetDownPropBDC));
                instance.RegisterCommndType(524, typeof(SetHandSheepBDC));
                instance.RegisterCommndType(528, typeof(GrassLoseBloodBDC));
                instance.RegisterCommndType(522, typeof(GameModeChangeBDC));
                // The method group binds to the ChatMsg.Instance object that exists at
                // registration time.
                instance.RegisterCommndType(609, typeof(SendChatMsgBDC), ChatMsg.Instance.SendChatMsgBDC);
                instance.RegisterCommndType(224, typeof(ShareRewardInfoRefreshBDC), ShareMsg.Instance.ShareRewardInfoRefreshBDC);
                instance.RegisterCommndType(209, typeof(UserDupLoginBDC), OnUserDupLogin);
                //资源加载
                instance.RegisterCommndType(503, typeof(ResourceLoadBDC), OnResourceLoad);
                instance.RegisterCommndType(210, typeof(PlayerInfoChangeBDC), OnPlayerInfoChange);
                instance.RegisterCommndType(500, typeof(GameFrameBDC));
                instance.RegisterCommndType(505, typeof(GameStartBDC));
                instance.RegisterCommndType(517, typeof(SettleRepotBDC));
                instance.RegisterCommndType(520, typeof(PlayerGiveUpBDC));
                instance.RegisterCommndType(405, typeof(PayResultBDC), OnPayResult);


                FriendSys.getInstance().registerBDC();
                EmailManager.Instance.registerBDC();
            }
            return instance;
        }

        /// <summary>
        /// Runs only when a stored guest user id exists under the key built from "UserID" plus the
        /// guest enum name and the current login mode is guest.
        /// </summary>
        public static void CheckBindThirdId()
        {
            if (!string.IsNullOrEmpty(PlayerPrefs.GetString("UserID" + LoginCtrl.LoginMode.guest)) && LoginMgr.Instance.Loginmode == LoginCtrl.LoginMode.guest)
            {
                // Convert.ToInt32 throws if the stored string is not a number that fits in an int.
                int playerID = Convert.ToInt32(PlayerPrefs.GetString("UserID" + LoginCtrl.LoginMode.guest));
                CheckBindThirdIdReq req = new CheckBindThirdIdReq()
                {
                    playerId = playerID
                };
                Debug.LogError("start check localid " + req.playerId);
                NetWorkManager.GetInstance().SendMessage<CheckBindThirdIdReq>(req, new NetWorkManager.ReceiveFun(CheckBindThirdIdResp), true);
            }
        }
        /// <summary>
        /// Returns the server's binded flag only for result 200; any other result, or an unbound
        /// account, counts as unbound and shows a popup whose button jumps to the settings view.
        /// </summary>
        static bool CheckBindThirdIdResp(object notify)
        {
            bool result = false;
            NotifyProtocol resp = notify as NotifyProtocol;

            if (resp.result == 200)
            {
                CheckBindThirdIdResp login = resp.checkBindThirdIdResp;
                result = login.binded;
            }
            if (!result)
            {
                PopupTip.ShowInRoot("第三方账户已登录", "账户已消费,建议立即绑定账户。\n若有闪失可联系客服找回。", "前往绑定", null, () =>
                {
                    ViewManager.JumpTo(SettingHandler.PrefabName, ViewType.levitate);
                }, null, true, null);
            }
            return result;
        }

        /// <summary>
        /// Removes one handler from the id's multicast delegate and leaves the type table alone; it
        /// does nothing when the id is unknown or pushFun is null. Removing the last handler leaves
        /// a null entry, so ExecuteCommand then returns false for that id.
        /// </summary>
        public void UnRegisterCommndType(int protocolId, PushFun pushFun)
        {
            if (protocolId == 528)
            {
                Debug.LogError("UnRegisterCommndType => 528");
            }
            lock (_commndfun)
            {
                if (_commndfun.ContainsKey(protocolId) && pushFun != null)
                {
                    _commndfun[protocolId] -= pushFun;
                    return;
                }
                else
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Drops both the type and every handler for the id, so IsContainCommandType then returns
        /// false and the default handlers in this class reject the id.
        /// </summary>
        public void UnRegisterCommndType(int protocolId)
        {
            lock (_commndfun)
            {
                if (_commndType.ContainsKey(protocolId))
                {
                    _commndType.Remove(protocolId);
                }
                if (_commndfun.ContainsKey(protocolId))
                {
                    _commndfun.Remove(protocolId);
                }
            }
        }


        /// <summary>
        /// The first registered type for an id is kept; later calls with a different type do not
        /// replace it. Handlers are appended, so registering the same method twice makes it run
        /// twice per notification. The result is always true.
        /// </summary>
        public bool RegisterCommndType(int protocolId, Type protocolType, PushFun pushFun = null)
        {
            lock (_commndType)
            {
                if (!_commndType.ContainsKey(protocolId))
                {
                    _commndType.Add(protocolId, protocolType);
                }
            }

            lock (_commndfun)
            {
                if (_commndfun.ContainsKey(protocolId))
                {
                    Debuger.LogWarning(protocolId + "is aready register pushFun");
                    _commndfun[protocolId] += pushFun;
                }
                else
                {
                    _commndfun.Add(protocolId, pushFun);
                }

            }

            return true;
        }

        /// <summary>
        /// The delegate is copied inside the lock and invoked after it, so the lock is not held
        /// while handlers run. The method returns true whenever a handler exists, whatever that
        /// handler returns, and false for unknown ids or ids with a null entry.
        /// </summary>
        public bool ExecuteCommand(NotifyProtocol proto)
        {
            PushFun fun = null;

            lock (_commndfun)
            {
                if (_commndfun.ContainsKey(proto.protocolId))
                {
                    fun = _commndfun[proto.protocolId];
                }
            }

            if (fun != null)
            {
                fun(proto);
                return true;
            }

            return false;
        }

        public bool IsContainCommandType(int id)
        {
            lock (_commndType)
            {
                return _commndType.ContainsKey(id);
            }
        }

        /// <summary>
        /// Returns null for an unknown id; the check and the read take the lock separately.
        /// </summary>
        public Type GetCommandType(int id)
        {
            if (!IsContainCommandType(id))
            {
                return null;
            }
            lock (_commndType)
            {
                return _commndType[id];
            }
        }

        /// <summary>
        /// On result 200, sets the replay flag and shows a popup whose button runs the network
        /// manager's replay. Setting depth 101 raises the panel's draw order.
        /// </summary>
        static bool OnUserDupLogin(NotifyProtocol _msg)
        {
            if (getInstance().IsContainCommandType(_msg.protocolId) && _msg.result == 200)
            {
                NetWorkManager.GetInstance().isReplay = true;
                Debuger.LogWarning("UserDupLoginBDC");

                PopupTip.Show(IView.Root, null, localization.getValue(27), "返回", null, NetWorkManager.GetInstance().replay, null, false, null).GetComponent<UIPanel>().depth = 101;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Copies the resource-load payload into runtime game data only while a room exists, but
        /// returns true for any result-200 message even when no room exists.
        /// </summary>
        static bool OnResourceLoad(NotifyProtocol _msg)
        {
            if (getInstance().IsContainCommandType(_msg.protocolId) && _msg.result == 200)
            {
                if (RuntimeGameData.Room != null)
                {
                    ResourceLoadBDC temp = _msg.resourceLoadBDC;
                    RuntimeGameData.NetFrameRate = temp.frameRate;
                    RuntimeGameData.GameGroundRock = temp.groundRock;
                    // The loop body clears and refills the list once per element, which gives the
                    // same contents as doing it once. When refreshFruitTime is empty the body
                    // never runs, so the previous list is kept rather than cleared.
                    for (int i = 0; i < temp.refreshFruitTime.Count; i++)
                    {
                        RuntimeGameData.BuffFruitRefresh.Clear();
                        RuntimeGameData.BuffFruitRefresh.AddRange(temp.refreshFruitTime);
                    }


                    // For the local user, every prop slot is first reset to id 0 and count 0, then
                    // prop j is written into slot j with an EVENT_GETPROP event carrying j. Counts
                    // above the slot maximum are refused by the propnum setter.
                    for (int i = 0; i < temp.playerInGame.Count; i++)
                    {
                        if (temp.playerInGame[i].playerInfo.userId == NetworkGameData.Users.userId)
                        {
                            for (int j = 0; j < PropManager.Instance.myInGamePropHole.Count; j++)
                            {
                                PropManager.Instance.myInGamePropHole[j].propId = 0;
                                PropManager.Instance.myInGamePropHole[j].propnum = 0;
                            }

                            for (int j = 0; j < temp.playerInGame[i].props.Count; j++)
                            {
                                PropManager.Instance.myInGamePropHole[j].propId = temp.playerInGame[i].props[j].id;
                                PropManager.Instance.myInGamePropHole[j].propnum = temp.playerInGame[i].props[j].num;
                                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("EVENT_GETPROP", j);
                            }
                        }

                        // Each player record replaces the entry with the same userId in the main
                        // or vice team; a player in neither team is only logged. The log reads
                        // element 0 of all five sheepEquipment lists.
                        int indexMain = RuntimeGameData.MainTeam.FindIndex(c => c.playerInfo.userId == temp.playerInGame[i].playerInfo.userId);
                        int indexVice = RuntimeGameData.ViceTeam.FindIndex(c => c.playerInfo.userId == temp.playerInGame[i].playerInfo.userId);
                        Debuger.Log(string.Format("userid = {0}," +
                            "skinid1 = {1}," +
                            "skinid2 = {2}," +
                            "skinid3 = {3}," +
                            "skinid4 = {4}," +
                            "skinid5 = {5}"
                            , temp.playerInGame[i].playerInfo.userId
                            , temp.playerInGame[i].sheepEquipment.sheepEquipment1[0]
                            , temp.playerInGame[i].sheepEquipment.sheepEquipment2[0]
                            , temp.playerInGame[i].sheepEquipment.sheepEquipment3[0]
                            , temp.playerInGame[i].sheepEquipment.sheepEquipment4[0]
                            , temp.playerInGame[i].sheepEquipment.sheepEquipment5[0]));
                        // Copies headId into playerInfo before the record is stored in the team
                        // lists.
                        temp.playerInGame[i].playerInfo.headId = temp.playerInGame[i].headId;

                        if (indexMain > -1)
                        {
                            RuntimeGameData.MainTeam[indexMain] = temp.playerInGame[i];
                        }
                        if (indexVice > -1)
                        {
                            RuntimeGameData.ViceTeam[indexVice] = temp.playerInGame[i];
                        }
                    }
                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// Replaces the whole cached user object with the server's player record, then broadcasts
        /// EVENT_USERINFO_REFRESH; a null payload still returns true.
        /// </summary>
        static bool OnPlayerInfoChange(NotifyProtocol _msg)
        {
            if (getInstance().IsContainCommandType(_msg.protocolId) && _msg.result == 200)
            {
                PlayerInfoChangeBDC info = _msg.playerInfoChangeBDC;
                if (info != null)
                {
                    NetworkGameData.Users = info.player;
                    UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent("EVENT_USERINFO_REFRESH");
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// In the "level" scene no popup is shown: success returns true and failure returns false.
        /// Elsewhere both popups run CheckBindThirdId from the confirm button and from the close
        /// callback.
        /// </summary>
        static bool OnPayResult(NotifyProtocol _msg)
        {
            if (getInstance().IsContainCommandType(_msg.protocolId))
            {
                if (_msg.result == 200)
                {
                    if (ViewManager.GetCurView().scene == "level")
                    {
                        return true;
                    }

                    // A successful result with a null payload shows nothing and still returns
                    // true.
                    var temp = _msg.payResultBDC;
                    string pname = string.Empty;
                    if (temp != null)
                    {
                        PlatformInterFaceInstance.GetInstance().HideTimeTip();
                        var props = temp.props;
                        // pname is overwritten on each pass, so it ends up holding the last prop's
                        // count; for props with counts 5 then 20 the popup reads 20.
                        for (int j = 0; j < props.Count; j++)
                        {
                            var p = props[j];
                            var prop = PropHelper.Instance.GetProp(p.id);
                            pname = p.num.ToString();
                        }
                        PopupTip.Show(IView.Root, "购买成功", "获得嫩草" + pname + "棵", "确定", null, delegate
                        {
                            CheckBindThirdId();
                        }, null, true, () =>
                        {
                            CheckBindThirdId();
                        }).GetComponent<UIPanel>().depth = 101;
                    }
                    return true;
                }
                else
                {
                    if (ViewManager.GetCurView().scene == "level")
                    {
                        return false;
                    }

                    // The failure popup shows the server's msg text, and the method still returns
                    // false afterwards.
                    PopupTip.Show(IView.Root, "购买失败", _msg.msg, "确定", null, delegate
                    {
                        CheckBindThirdId();
                    }, null, true, () =>
                    {
                        CheckBindThirdId();
                    }).GetComponent<UIPanel>().depth = 101;
                }
            }

            return false;
        }
    }

    /// <summary>
    /// Handles game-frame broadcasts through the Msg_Manager push override; the user id is stored
    /// by the constructor for subclasses.
    /// </summary>
    public class MSG_CommndBDC : Msg_Manager
    {
        protected int userid;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="userid"> userid</param>
        public MSG_CommndBDC(int userid)
        {
            this.userid = userid;
        }

        /// <summary>
        /// Logs the name and value of each public property of the object through reflection;
        /// returns false only for null.
        /// </summary>
        private bool showClassInfo(object _msg)
        {
            if (_msg == null)
            {
                return false;
            }
            PropertyInfo[] infos = _msg.GetType().GetProperties();
            for (int i = 0; i < infos.Length; i++)
            {
                Debuger.LogWarning("name: " + infos[i].Name);
                object tempvalue = infos[i].GetValue(_msg, null);
                Debuger.LogWarning("value :" + tempvalue);
            }
            return true;
        }

        /// <summary>
        /// Accepts result-200 messages whose id is registered, and returns true for them even when
        /// the frame payload is null.
        /// </summary>
        public override bool push(NotifyProtocol _msg)
        {
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId) && _msg.result == 200)
            {
                GameFrameBDC gameframedbc = _msg.gameFrameBDC;
                if (gameframedbc != null)
                {
                    // If the frame contains an embedded notification with id 503, only that
                    // notification is queued on the network manager, and the rest of the frame is
                    // not passed on.
                    NotifyProtocol temp = gameframedbc.notifyProtocol.Find(c => c.protocolId == 503);
                    if (temp != null)
                    {
                        NetWorkManager.GetInstance().AddToNps(temp);
                        return true;
                    }

                    // With no game manager, the frame is dropped: an error is logged when IsReGet
                    // is false, and nothing happens when it is true. Otherwise the frame is
                    // appended to the game manager's command list.
                    if (!NetWorkManager.GetInstance().IsReGet && gameManager.GetInstanceThreadSafe() == null)
                    {
                        Debuger.LogError("Enterlevel");
                    }
                    else if (gameManager.GetInstanceThreadSafe() != null)
                    {
                        gameManager.GetInstanceThreadSafe().addCommndtoList<GameFrameBDC>(gameframedbc, false);
                    }



                }
                return true;
            }

            return false;
        }

    }
    /// <summary>
    /// A base class for network object synchronization.
    /// </summary>
    public class NetWorkObject : MonoBehaviour
    {
        /// <summary>
        /// SerializeField makes Unity serialize the private id and show it in the inspector; Id
        /// reads and writes the same field.
        /// </summary>
        [SerializeField]
        private int id;
        /// <summary>
        /// The network Object ID
        /// </summary>
        public int Id { get { return id; } set { id = value; } }
    }

    /// <summary>
    /// Models one prop slot whose id is its index in the player's slot list. A propId of -1 marks
    /// an empty slot in the constructors and in setPropHole.
    /// </summary>
    public class PropHole
    {
        public PropHole()
        {
            _propId = -1;
        }

        public PropHole(int id, bool islock)
        {
            _propId = -1;
            this.id = id;
            this.isLock = islock;
        }

        public PropHole(int id)
        {
            _propId = -1;
            this.id = id;
            this.isLock = defaultIsLock;
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _id;

        public int id { get { return _id; } set { _id = value; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Coin _unlockPrice;

        public Coin unlockPrice { get { return _unlockPrice; } set { _unlockPrice = value; } }

        /// <summary>
        /// Builds a new Prop on every read, so changes made to the returned object do not reach the
        /// slot.
        /// </summary>
        public Prop prop
        {
            get
            {
                return new Prop()
                {
                    id = propId,
                    num = propnum
                };
            }
        }

        private int _propId;

        public int propId { get { return _propId; } set { _propId = value; } }

        private int _propnum;

        public int propnum
        {
            get
            {
                return _propnum;
            }
            // A value above PropManager.Instance.maxPropInHoleNum is refused with a warning and
            // the old count stays; with a maximum of 99, setting 120 leaves the count unchanged.
            // Values at or below the maximum, including negative ones, are stored.
            set
            {
                if (value > PropManager.Instance.maxPropInHoleNum)
                {
                    Debuger.LogWarning(value + "> propnum limit ");
                }
                else
                {
                    _propnum = value;
                }
            }
        }

        /// <summary>
        /// Used by the one-argument constructor; the parameterless constructor leaves _isLock at
        /// the field's default of false.
        /// </summary>
        private const bool defaultIsLock = false;
        private bool _isLock;

        public bool isLock
        {
            get
            {
                return _isLock;
            }
            set
            {
                _isLock = value;
            }
        }

        /// <summary>
        /// temp.num is the number of unlocked slots. With num 3 and two props, slots 0 and 1 take
        /// props 0 and 1, slot 2 is unlocked and empty (-1, 0), and slots 3 and up are locked,
        /// keeping their previous prop values. The method always returns true.
        /// </summary>
        public bool setPropHole(PropHoleResp temp)
        {
            if (id < temp.num)
            {
                isLock = false;
                if (id < temp.prop.Count)
                {
                    propId = temp.prop[id].id;
                    propnum = temp.prop[id].num;
                }
                else
                {
                    propId = -1;
                    propnum = 0;
                }
            }
            else
            {
                isLock = true;
            }
            return true;
        }
    }
}
