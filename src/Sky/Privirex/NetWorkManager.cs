/*
 * Runs one TCP connection to the game server. A background thread connects, sends requests queued
 * while no stream existed, then reads length-prefixed protobuf NotifyProtocol messages into a
 * locked queue. Update on the main thread starts connecting once NetworkConfig has a config,
 * drains the queue through Dispatch, and reacts when the thread reports the connection lost.
 * Replies whose message id has a registered callback go to that callback, and everything else goes
 * to Msg_commndBDC. sendLock guards client, stream and unsent across both threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using ProtoBuf;
using UnityEngine;
using com.melretra.server.yangyang.pub.util.consts;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// Maps a message id to its reply handler. Registering an id again replaces its handler. A null
    /// handler is still stored, so the id counts as registered.
    /// </summary>
    public class callBack_ReceiveFun
    {
        private Dictionary<int, NetWorkManager.ReceiveFun> _receiveFun;
        
        public callBack_ReceiveFun()
        {
            _receiveFun = new Dictionary<int, NetWorkManager.ReceiveFun>();
        }
        
        public Dictionary<int, NetWorkManager.ReceiveFun> receiveFun
        {
            get { return _receiveFun; }
        }

        public void registerReceiveFun(int id, NetWorkManager.ReceiveFun fun=null)
        {
            //如果是已经存在需要更新列表，该逻辑留存判断，警告时直接更新数据列表
            if (_receiveFun.ContainsKey(id))
            {
                receiveFun[id] = fun;
            }
            else
            {
                receiveFun.Add(id, fun);
            }
        }

        public void receive(int id ,object resp)
        {
            if(_receiveFun.ContainsKey(id) && _receiveFun[id]!=null)
            _receiveFun[id](resp);
        }
    }
    /// <summary>
    /// 网络管理: 连接游戏服务器(TCP), 发送 ReqProtocol, 在主线程分发收到的 NotifyProtocol
    /// 应答交给发送时登记的 ReceiveFun(按 messageId), 其余(推送)交给 Msg_commndBDC
    /// </summary>
    public class NetWorkManager : MonoBehaviour
    {
        public delegate bool ReceiveFun(object resp);

        private static NetWorkManager instance;

        public Action ShowNetLoading;
        public Action UnShowNetLoading;
        public Action<Action, Action> CanConnect;
        public Action NetWorkDisconnect;
        public Action NetWorkReconnect;

        /// <summary>游戏服务器地址(IP)</summary>
        public string url;
        public float replayTime;
        public bool IsReGet { get; set; }
        /// <summary>主动断开(返回登录), 断线不再提示重连</summary>
        public bool isReplay { set { replaying = value; } }
        public bool Connected { get { return client != null && client.Connected; } }
        public MSG_CommndBDC Msg_commndBDC { get; private set; }

        private TcpClient client;
        private Stream stream;
        private bool connecting;
        private bool replaying;
        private int messageId;
        private readonly callBack_ReceiveFun callBack = new callBack_ReceiveFun();
        /// <summary>
        /// Holds the ids of requests that showed the loading indicator. The indicator is hidden
        /// when that id's reply is dispatched, or on replay.
        /// </summary>
        private readonly HashSet<int> loadingIds = new HashSet<int>();
        /// <summary>
        /// The reader thread fills this queue and Update empties it, so every access locks the
        /// queue.
        /// </summary>
        private readonly Queue<NotifyProtocol> received = new Queue<NotifyProtocol>();
        /// <summary>
        /// Holds requests made while there is no stream. The reader thread sends them, in order,
        /// right after connecting.
        /// </summary>
        private readonly List<ReqProtocol> unsent = new List<ReqProtocol>();
        private readonly object sendLock = new object();
        /// <summary>
        /// The reader thread sets this when its connection ends, and Update swaps it back to null.
        /// </summary>
        private TcpClient lostClient;

        /// <summary>
        /// Creates the manager lazily on a GameObject that survives scene loads. Unity's null check
        /// also recreates it after the object is destroyed.
        /// </summary>
        public static NetWorkManager GetInstance()
        {
            if (!instance)
            {
                GameObject go = new GameObject("NetWorkManager");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<NetWorkManager>();
            }
            return instance;
        }

        /// <summary>
        /// The protocol id comes from T's type name. Every ReqProtocol property of type T is set to
        /// req, or to a new T when req is null. Ids start at 1, so a push with id 0 never matches a
        /// callback. Without a stream, the request waits in unsent.
        /// </summary>
        public void SendMessage<T>(T req, ReceiveFun fun = null, bool showLoading = false) where T : class
        {
            ReqProtocol proto = new ReqProtocol();
            proto.protocolId = NetWorkLink.getReqProtocol(typeof(T).Name);
            proto.messageId = ++messageId;
            foreach (PropertyInfo info in typeof(ReqProtocol).GetProperties())
            {
                if (info.PropertyType == typeof(T))
                {
                    info.SetValue(proto, req ?? Activator.CreateInstance(typeof(T)), null);
                }
            }
            callBack.registerReceiveFun(proto.messageId, fun);
            if (showLoading)
            {
                loadingIds.Add(proto.messageId);
                if (ShowNetLoading != null)
                    ShowNetLoading();
            }
            lock (sendLock)
            {
                if (stream == null)
                {
                    unsent.Add(proto);
                    return;
                }
            }
            Send(proto);
        }

        /// <summary>
        /// 游戏帧里的资源加载推送, 下一帧照常分发
        /// </summary>
        public void AddToNps(NotifyProtocol notify)
        {
            lock (received)
            {
                received.Enqueue(notify);
            }
        }

        /// <summary>
        /// 断开连接, 返回登录
        /// </summary>
        public void replay()
        {
            replaying = true;
            Close();
            connecting = false;
            callBack.receiveFun.Clear();
            loadingIds.Clear();
            if (UnShowNetLoading != null)
                UnShowNetLoading();
            // 经页面导航回到启动场景, 登录后重新进入大厅场景
            ViewManager.JumpToScene("StartLoading", true);
            ViewManager.ClearViewStack();
        }

        /// <summary>
        /// Connect runs once, until Reconnect or replay clears connecting. Each frame, every queued
        /// message is dispatched before the lost-connection check runs.
        /// </summary>
        void Update()
        {
            if (!connecting && NetworkConfig.GetInstance() && NetworkConfig.GetInstance().config != null)
            {
                Connect(NetworkConfig.GetInstance().config.url.gamePlayIp, NetworkConfig.GetInstance().config.url.gamePlayPort);
            }
            while (true)
            {
                NotifyProtocol notify;
                lock (received)
                {
                    if (received.Count == 0)
                        break;
                    notify = received.Dequeue();
                }
                Dispatch(notify);
            }
            // Exchange reads and clears the flag in one step. A loss from an earlier client, or
            // one during replay, is dropped without a prompt.
            TcpClient lost = Interlocked.Exchange(ref lostClient, null);
            if (lost != null && lost == client && !replaying)
            {
                Close();
                if (NetWorkDisconnect != null)
                    NetWorkDisconnect();
                if (CanConnect != null)
                    CanConnect(replay, Reconnect);
            }
        }

        void OnDestroy()
        {
            Close();
        }

        /// <summary>
        /// A reply to a registered id is consumed once and then removed. Id 0 or an unregistered id
        /// goes to Msg_commndBDC. A FAIL_USER_NOT_LOGIN reply goes to both.
        /// </summary>
        private void Dispatch(NotifyProtocol notify)
        {
            if (loadingIds.Remove(notify.messageId) && UnShowNetLoading != null)
            {
                UnShowNetLoading();
            }
            ReceiveFun fun;
            if (notify.messageId != 0 && callBack.receiveFun.TryGetValue(notify.messageId, out fun))
            {
                callBack.receiveFun.Remove(notify.messageId);
                if (fun != null)
                    fun(notify);
                // 未登录(10005, 如断线重连后的新连接): Msg_commndBDC.read 用保存的账号重新登录
                if (notify.result == ErrorCodes_Fields.FAIL_USER_NOT_LOGIN)
                    Msg_commndBDC.read(notify);
                return;
            }
            Msg_commndBDC.read(notify);
        }

        /// <summary>
        /// client is set before the thread starts, so Receive can tell whether its TcpClient is
        /// still current. Clearing replaying lets a later loss prompt again.
        /// </summary>
        private void Connect(string ip, int port)
        {
            connecting = true;
            replaying = false;
            url = ip;
            if (Msg_commndBDC == null)
                Msg_commndBDC = new MSG_CommndBDC(0);
            TcpClient tcp = new TcpClient();
            client = tcp;
            Thread reader = new Thread(() => Receive(tcp, ip, port));
            reader.IsBackground = true;
            reader.Start();
        }

        private void Reconnect()
        {
            connecting = false;
            if (NetWorkReconnect != null)
                NetWorkReconnect();
        }

        /// <summary>
        /// Clearing stream under sendLock makes later SendMessage calls queue into unsent.
        /// </summary>
        private void Close()
        {
            lock (sendLock)
            {
                if (client != null)
                    client.Close();
                client = null;
                stream = null;
            }
        }

        /// <summary>
        /// Any exception is only logged. The request is not retried, and its callback stays
        /// registered.
        /// </summary>
        private void Send(ReqProtocol proto)
        {
            try
            {
                lock (sendLock)
                {
                    Serializer.SerializeWithLengthPrefix(stream, proto, PrefixStyle.Base128);
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("send " + proto.protocolId + " failed: " + e.Message);
            }
        }

        /// <summary>
        /// 接收线程: 连接后逐条读取 NotifyProtocol 放入队列
        /// </summary>
        private void Receive(TcpClient tcp, string ip, int port)
        {
            // Returns without publishing a stream if the client was replaced in the meantime. That
            // early return skips setting lostClient. Pending requests are copied under the lock
            // and sent after it. A null message or any exception ends reading and sets lostClient.
            try
            {
                tcp.Connect(ip, port);
                List<ReqProtocol> pending;
                lock (sendLock)
                {
                    if (client != tcp)
                        return;
                    stream = tcp.GetStream();
                    pending = new List<ReqProtocol>(unsent);
                    unsent.Clear();
                }
                foreach (ReqProtocol proto in pending)
                {
                    Send(proto);
                }
                Stream input = tcp.GetStream();
                while (true)
                {
                    NotifyProtocol notify = Serializer.DeserializeWithLengthPrefix<NotifyProtocol>(input, PrefixStyle.Base128);
                    if (notify == null)
                        break;
                    AddToNps(notify);
                }
            }
            catch (Exception e)
            {
                Debug.LogWarning("game server connection: " + e.Message);
            }
            lostClient = tcp;
        }
    }
}
