/*
 * Handles private chat as a lazily created singleton. SendChatMsgReq sends text to one user; a
 * successful reply goes to chatRespAct, and a failure shows the server message in a floating
 * label. SendChatMsgBDC takes pushed chat messages and ignores failed or non-private ones. It
 * hands each message to an open ChatHandler, or stores it as unread in ChatHandler.ChatRecodes,
 * then recounts unread messages and raises HistoryChangeBdc. Listeners are registered through
 * methods that keep each delegate in the list at most once.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.pub.util.consts;

namespace Sky.Privirex
{
    /// <summary>
    /// 好友私聊: 发送聊天, 收到聊天推送(609 target=私聊)后保存记录并通知未读数变化
    /// </summary>
    public class ChatMsg
    {
        private static ChatMsg instance;
        public static ChatMsg Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ChatMsg();
                }
                return instance;
            }
        }

        /// <summary>
        /// 发送成功回调
        /// </summary>
        public Action<SendChatMsgResp> chatRespAct;

        /// <summary>
        /// 聊天记录变化(未读条数, 发送者userId)
        /// </summary>
        public Action<int, string> HistoryChangeBdc;

        private ChatMsg()
        {
        }

        /// <summary>
        /// Adds the action only when it is not already in the invocation list, so registering it
        /// repeatedly does not make it fire more than once.
        /// </summary>
        public void registerHistoryChangeBdc(Action<int, string> action)
        {
            if (HistoryChangeBdc == null)
            {
                HistoryChangeBdc = action;
            }
            else if (Array.IndexOf(HistoryChangeBdc.GetInvocationList(), action) < 0)
            {
                HistoryChangeBdc += action;
            }
        }

        public void DelHistoryChangeBdc(Action<int, string> action)
        {
            // Removes only a delegate that is already present; an action that is not in the list
            // leaves the list unchanged.
            if (HistoryChangeBdc != null && Array.IndexOf(HistoryChangeBdc.GetInvocationList(), action) >= 0)
            {
                HistoryChangeBdc -= action;
            }
        }

        /// <summary>
        /// 给好友发送聊天
        /// </summary>
        public void SendChatMsgReq(long userId, string words)
        {
            SendChatMsgReq req = new SendChatMsgReq();
            req.text = words;
            req.target = Consts_Fields.CHAT_TARGET_PRIVATE;
            req.tagUserid = userId;
            NetWorkManager.GetInstance().SendMessage(req, SendChatMsgResp, false);
        }

        private bool SendChatMsgResp(object notify)
        {
            NotifyProtocol resp = notify as NotifyProtocol;
            // 200 is the success result; any other result shows resp.msg to the player and skips
            // chatRespAct.
            if (resp.result == 200)
            {
                if (chatRespAct != null)
                    chatRespAct(resp.sendChatMsgResp);
            }
            else
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(resp.msg, IView.Root);
            }
            return true;
        }

        /// <summary>
        /// 聊天推送 只处理私聊
        /// </summary>
        public bool SendChatMsgBDC(NotifyProtocol notify)
        {
            // The result check comes first, so sendChatMsgBDC is read only when the result is 200.
            if (notify.result != 200 || notify.sendChatMsgBDC.msg.target != Consts_Fields.CHAT_TARGET_PRIVATE)
            {
                return false;
            }
            SendChatMsgBDC bdc = notify.sendChatMsgBDC;
            string userId = bdc.msg.simpleUser.userId.ToString();
            if (ChatHandler.Instance != null)
            {
                ChatHandler.Instance.SendChatMsgBDC(bdc);
            }
            else
            {
                //聊天界面未创建 记为未读
                if (!ChatHandler.ChatRecodes.ContainsKey(userId))
                {
                    ChatHandler.ChatRecodes.Add(userId, new List<WordsItemInfo>());
                }
                ChatHandler.ChatRecodes[userId].Add(new WordsItemInfo()
                {
                    bMe = false,
                    Text = bdc.msg.text,
                    Time = bdc.msg.time,
                    IsRead = false
                });
            }

            //未读数: 每个好友最后一条已读之后的记录
            int num = 0;
            foreach (KeyValuePair<string, List<WordsItemInfo>> pair in ChatHandler.ChatRecodes)
            {
                // For each sender, counts the unbroken run of unread records at the end of the
                // list. For example, [read, unread, unread] gives 2 and [unread, read] gives 0.
                for (int i = pair.Value.Count - 1; i >= 0 && !pair.Value[i].IsRead; i--)
                {
                    num++;
                }
            }
            // Passes the total across all senders together with the sender of this push.
            if (HistoryChangeBdc != null)
                HistoryChangeBdc(num, userId);
            return true;
        }
    }
}
