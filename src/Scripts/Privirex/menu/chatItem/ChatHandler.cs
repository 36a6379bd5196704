/*
 * Keeps each friend's chat history in a static dictionary keyed by the friend's user id as a
 * string, and draws it as NGUI chat bubbles in a table. showChat clears the drawn bubbles, takes
 * the current friend from SocialCtrl, marks that friend's newest message read, points the ChatMsg
 * send response at this window, redraws the history and reports the unread total through
 * HistoryChangeBdc. Typed text goes out through talkClick and ChatMsg, and it is drawn and saved
 * only when SendChatMsgSuccess receives the response. Incoming broadcasts reach SendChatMsgBDC and
 * are always saved, but drawn only when the sender's conversation is open.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class ChatHandler : MonoBehaviour
    {
        public UITable table;
        public UIScrollView ChatScroll;
        public GameObject ChatItem;
        public UILabel input;//输入聊天内容的框

        /// <summary>
        /// Each list is in arrival order, so its last element is the newest message;
        /// getLastChatItemInfo and getHistoryWordsItemInfoList depend on that.
        /// </summary>
        public static Dictionary<string, List<WordsItemInfo>> ChatRecodes = new Dictionary<string, List<WordsItemInfo>>();//保存聊天记录


        public static ChatHandler Instance
        {
            get;
            private set;
        }
        private ChatMsg chatMsg;
        public long TargetUserId;
        /// <summary>
        /// Instance ends up pointing at whichever ChatHandler was constructed last.
        /// </summary>
        private ChatHandler()
        {
            chatMsg = ChatMsg.Instance;
            Instance = this;
        }
        public void showChat()//打开聊天窗口
        {
            // Existing bubbles are destroyed first so that LoadChatHistory does not draw the
            // history a second time.
            chatItem[] Objs = gameObject.GetComponentsInChildren<chatItem>();
            foreach (chatItem Obj in Objs)
            {
                GameObject.Destroy(Obj.gameObject);
            }
           
            // With no friend selected it returns before the window is activated.
            if (SocialCtrl.Instance.curFriendItem == null)
            {
                return;
            }

            TargetUserId = SocialCtrl.Instance.curFriendItem.friend.userId;

            var dicChat = getLastChatItemInfo(TargetUserId);
            if (dicChat != null)
            {
                // Only the newest message is marked. That is enough for
                // getHistoryWordsItemInfoList, which stops at the first read message when it walks
                // back from the newest one, so this friend then counts as zero unread.
                getLastChatItemInfo(TargetUserId).IsRead = true;
            }

            // Overwrites any earlier callback, so send responses draw into this window.
            chatMsg.chatRespAct = SendChatMsgSuccess;
            gameObject.SetActive(true);
            LoadChatHistory();
            int num = 0;
            // Counts unread messages across all friends after this friend's messages are marked.
            foreach (var item in Instance.getHistoryWordsItemInfoList())
            {
                if (!item.IsRead)
                {
                    num++;
                }
            }
            if (ChatMsg.Instance.HistoryChangeBdc != null)
                ChatMsg.Instance.HistoryChangeBdc(num, string.Empty);

        }
        //聊天记录读取
        void LoadChatHistory()
        {
            if (ChatRecodes.ContainsKey(TargetUserId.ToString()))
            {
                for (int i = 0; i < ChatRecodes[TargetUserId.ToString()].Count; i++)
                {
                    // The WordsItemInfo returned by boxItem is discarded here, so redrawing the
                    // history adds no new entries.
                    boxItem(ChatRecodes[TargetUserId.ToString()][i].Text, ChatRecodes[TargetUserId.ToString()][i].bMe);
                }
            }
            else
            {
                // A missing key gets an empty list, so later lookups for this friend find an
                // entry.
                ChatRecodes.Add(TargetUserId.ToString(), new List<WordsItemInfo>());
            }

        }
        /// <summary>
        /// True builds the player's own bubble with the player's head icon; false builds the other
        /// side's bubble with the current friend's head icon.
        /// </summary>
        GameObject NewItem(bool bSend)
        {
            var item = NGUITools.AddChild(table.gameObject, ChatItem);
            if (bSend)
            {
                item.GetComponent<chatItem>().Selfchat.SetActive(true);
                item.GetComponent<chatItem>().SelfchatHead.spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
            }
            else
            {
                item.GetComponent<chatItem>().oppchat.SetActive(true);
                item.GetComponent<chatItem>().oppchatHead.spriteName = SkyTools.getPropIcon(SocialCtrl.Instance.curFriendItem.friend.headId);
            }
            return item;
        }

        void addItem(string Words, GameObject Item)
        {
            Item.GetComponentInChildren<TextAdapter>().SetValue(Words);
            if (Item.GetComponentInChildren<UILabel>().height == 40)
            {
            }
            // Reposition lays out the new bubble before ResetPosition fits the scroll view to it.
            table.Reposition();
            ChatScroll.ResetPosition();
        }
        void resetChatItemBg()
        {
        }
        //点击说话按钮
        public void talkClick(string Words)
        {
            input.gameObject.GetComponent<UIInput>().value = string.Empty;
            // The input is cleared first; empty text or the placeholder text is not sent.
            if (Words == string.Empty || Words == "输入聊天内容")
                return;
            // Nothing is stored yet; the message appears once SendChatMsgSuccess runs on the
            // response.
            SendChatMsgReq(Words);

            
        }
        //清空聊天记录
        public static void cleanChat()
        {
            ChatRecodes.Clear();
        }
        public void delClick(long Id)
        {
            // Drops that friend's whole history; it does nothing if the id is absent.
            ChatRecodes.Remove(Id.ToString());
        }
        //保存聊天记录
        public void saveWords(string UserId, WordsItemInfo ItemInfo)
        {
            if (!ChatRecodes.ContainsKey(UserId))
            {
                ChatRecodes.Add(UserId, new List<WordsItemInfo>());
            }
            ChatRecodes[UserId].Add(ItemInfo);
        }
        private void SendChatMsgReq(string words)
        {
            long UserId = SocialCtrl.Instance.curFriendItem.friend.userId;
            chatMsg.SendChatMsgReq(UserId, words);
        }

        private void SendChatMsgSuccess(SendChatMsgResp chatRespAct)
        {
            var wordItem = boxItem(chatRespAct.text, true);
            // Saved under TargetUserId, which is the friend open when the response arrives.
            saveWords(TargetUserId.ToString(), wordItem);
        }
        public void SendChatMsgBDC(SendChatMsgBDC chatBdc)
        {
            var wordItem = boxItem(chatBdc.msg.text, chatBdc);
            // Saved under the sender's id even when another conversation is open, so unread
            // messages build up for that sender.
            saveWords(chatBdc.msg.simpleUser.userId.ToString(), wordItem);
        }

        private WordsItemInfo boxItem(string text, bool Beme)
        {
            GameObject item = NewItem(Beme);
            addItem(text, item);
            // Stamped with the current local time and already marked as read.
            var wordsItemInfo = new WordsItemInfo()
            {
                bMe = Beme,
                Text = text,
                Time = GameUtil.getLocalUtcTime(GameUtil.GetNowDateUTCTime()),
                IsRead = true
            };
            return wordsItemInfo;
        }

        private WordsItemInfo boxItem(string text, SendChatMsgBDC chatBdc)
        {
            bool isRead = false;

            // Drawn only when the sender is the open friend and the window is active; in every
            // other case the entry stays unread.
            if (chatBdc.msg.simpleUser.userId == TargetUserId && gameObject.activeSelf)
            {

                var item = NewItem(false);
                addItem(text, item);
                isRead = true;
            }

            var wordsItemInfo = new WordsItemInfo()
            {
                bMe = false,
                Text = text,
                Time = chatBdc.msg.time,
                IsRead = isRead
            };
            return wordsItemInfo;
        }
        public void ChatHistoryReq()
        {
            // The ordered ids go to FriendSys.showPage.
            long[] PageList = getHistoryLongSort(ChatRecodes);
            FriendSys.getInstance().showPage(PageList);
        }
        public WordsItemInfo getLastChatItemInfo(long userId)
        {
            if (!ChatRecodes.ContainsKey(userId.ToString()))
            {
                return null;
            }
            if (ChatRecodes[userId.ToString()].Count <= 0)
            {
                return null;
            }
            return ChatRecodes[userId.ToString()][ChatRecodes[userId.ToString()].Count - 1];
        }

        /// <summary>
        /// Compares each friend's newest Time with the previous friend's value. An older one is
        /// appended and any other is put at the front. For example, newest times A=5, B=9, C=3 in
        /// dictionary order: A goes to the front giving [A]; B (9 is not &lt; 5) goes to the front
        /// giving [B,A]; C (3 &lt; 9) is appended giving [B,A,C].
        /// </summary>
        private long[] getHistoryLongSort(Dictionary<string, List<WordsItemInfo>> chatRecodes)
        {
            List<long> PageList = new List<long>();
            long temp = 0;
            foreach (KeyValuePair<string, List<WordsItemInfo>> keyValuePair in chatRecodes)
            {
                if (keyValuePair.Value.Count <= 0)
                {
                    continue;
                }
                if (keyValuePair.Value[keyValuePair.Value.Count - 1].Time < temp)
                {
                    PageList.Add(long.Parse(keyValuePair.Key));
                }
                else
                {
                    PageList.Insert(0, long.Parse(keyValuePair.Key));
                }
                temp = keyValuePair.Value[keyValuePair.Value.Count - 1].Time;
            }
            return PageList.ToArray();
        }
        public List<WordsItemInfo> getHistoryWordsItemInfoList()
        {
            List<WordsItemInfo> templist = new List<WordsItemInfo>();
            foreach (var keyValuePair in ChatRecodes)
            {
                if (keyValuePair.Value.Count <= 0)
                {
                    continue;
                }
                // Walks back from the newest message and collects unread messages until it reaches
                // a read one. For [read, unread, read, unread, unread] it collects the last two,
                // newest first. It writes userId onto the stored objects themselves.
                for (int i = keyValuePair.Value.Count - 1; i >= 0; i--)
                {
                    var temp = keyValuePair.Value[i];
                    if (!temp.IsRead)
                    {
                        temp.userId = keyValuePair.Key;
                        templist.Add(temp);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            return templist;
        }
        public void Exit()
        {
            // A zero id stops incoming broadcasts from matching a conversation that is no longer
            // shown.
            TargetUserId = 0;
        }
    }
    public class WordsItemInfo
    {
        public bool bMe;
        public string Text;
        public long Time;
        public bool IsRead;
        public string userId;
    }
}
