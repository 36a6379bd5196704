/*
 * Keeps the client's world-chat state in a singleton that survives scene loads: the last 100
 * player messages pushed by the server, and the system announcements fetched once at startup.
 * Awake registers a push handler, requests the announcements and starts a polling coroutine. Each
 * accepted push is appended to the queue and only raises a flag. The coroutine turns that flag
 * into at most one NewWorldChat event per second. OnDestroy undoes the registration and clears the
 * static instance.
 */
using System.Collections;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    public class  WorldChatMgr : MonoBehaviour
    {

        public bool IsOpenWorldChat
        {
            get
            {
                return isOpenWorldChat;
            }

            set
            {
                isOpenWorldChat = value;
            }
        }

        public const  int maxChatNum = 100;

        private bool isOpenWorldChat = true;
        private bool newChat = false;

        public readonly List<ChatAnnouncement> sysChat = new List<ChatAnnouncement>();
        public readonly List<ChatInfo> chatQueue = new List<ChatInfo>();

        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so GetInstance returns null before the manager
        /// wakes or after it is destroyed.
        /// </summary>
        private static WorldChatMgr instance = null;
        public static WorldChatMgr GetInstance()
        {
            return instance;
        }

        public void CleanChatQueue()
        {
            chatQueue.Clear();
        }

        /// <summary>
        /// Polls once per real-time second, so Time.timeScale does not affect it. Several messages
        /// arriving within one second produce a single event with no payload, and listeners re-read
        /// the whole queue.
        /// </summary>
        IEnumerator SendNewWorldChat()
        {
            while (true)
            {
                yield return new WaitForSecondsRealtime(1);
                if (newChat)
                {
                    Debug.Log("SendNewWorldChat");
                    newChat = false;
                    UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(WorldChatMgrEvent.NewWorldChat.ToString(), null);
                }
            }

        }

        /// <summary>
        /// Keeps at most maxChatNum entries in arrival order. Adding the 101st message removes
        /// index 0, so the oldest is dropped and Count stays 100.
        /// </summary>
        public void AddChatQueue(ChatInfo chat)
        {
            chatQueue.Add(chat);
            if (chatQueue.Count > maxChatNum)
            {
                chatQueue.RemoveAt(0);
            }

            newChat = true;
        }





        void Awake()
        {
            MSG_CommndManager.getInstance().RegisterCommndType((int)MsgHandlerType.SendChatMsgBDC, typeof(SendChatMsgBDC), new MSG_CommndManager.PushFun(PushWorldChat));
            CleanChatQueue();
            instance = this;
            DontDestroyOnLoad(this);
            GetChatAnnounceReq req = new GetChatAnnounceReq();
            NetWorkManager.GetInstance().SendMessage<GetChatAnnounceReq>(req, ReceiveSystemAnnounceResp, false);
            StartCoroutine(SendNewWorldChat());
        }

        /// <summary>
        /// Callback for the announcement request. On result 200 it appends the notices and orders
        /// them by ascending level. List.Sort is not stable, so notices with equal level may not
        /// keep the server's order.
        /// </summary>
        bool ReceiveSystemAnnounceResp(object temp)
        {
            NotifyProtocol resp = temp as NotifyProtocol;
            if (resp.result == 200)
            {
                sysChat.AddRange(resp.getChatAnnounceResp.notice);
                sysChat.Sort((left,right)=> 
                {
                    if (left.level>right.level)
                    {
                        return 1;
                    }
                    else if (left.level<right.level)
                    {
                        return -1;
                    }
                    return 0;
                });

                return true;
            }
            else
            {
                return false;
            }
        }

        void OnDestroy()
        {
            MSG_CommndManager.getInstance().UnRegisterCommndType((int)MsgHandlerType.SendChatMsgBDC, new MSG_CommndManager.PushFun(PushWorldChat));
            CleanChatQueue();
            instance = null;
        }

        /// <summary>
        /// Queues only messages whose target is 4, the same target SendChat in the view sends. An
        /// OK message with another target is still reported as handled but is not queued.
        /// </summary>
        bool PushWorldChat(NotifyProtocol msg)
        {
            if (MSG_CommndManager.getInstance().IsContainCommandType(msg.protocolId)&& msg.result == (int)HttpSC.HTTP_STATUS_OK)
            {
                if (msg.sendChatMsgBDC.msg.target==4)
                {
                    AddChatQueue(msg.sendChatMsgBDC.msg);
                }

                return true;
            }
            return false;
        }

    }
}
