/*
 * Drives the world-chat panel: a left panel listing the manager's chat queue, a rotating
 * announcement label, an input with a send cooldown, and a right panel showing a chosen sender's
 * profile with follow and invite actions. Show builds a pool of 100 items from a seed, fills it
 * from WorldChatMgr's queue, and subscribes to NewWorldChat and GetFriendInfo; Exit removes both
 * listeners. On NewWorldChat the pool is refilled from the queue while the scroll position is
 * kept. Clicking a chat item requests the sender's info, and the right panel opens when
 * GetFriendInfo reports that user. Panels open and close through NGUI tweens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class WorldChatView : IView
    {
        /// <summary>
        /// Indexed directly by PlayerData.state, so that state must be 0, 1 or 2.
        /// </summary>
        static string[] stateDes = new string[] { "离线", "空闲", "忙碌" };

        public static readonly string PrefabName = "WorldChatView";

        const int maxChatNum = 100;
        /// <summary>
        /// Sized to match WorldChatMgr.maxChatNum so every queued message has an item. It is filled
        /// only in Show, and NewWorldChat relies on that.
        /// </summary>
        chatItem[] chatItemPool = new chatItem[maxChatNum];

        static WorldChatView instance;
        /// <summary>
        /// Creates the view from the prefab on first access. Start also records the instance when
        /// the view is created another way.
        /// </summary>
        public static WorldChatView Instance
        {
            get
            {
                if (instance==null )
                {
                    instance = InitInstance<WorldChatView>(PrefabName, null);
                }
                return instance;
            }
        }


        public UIInput input;
        public UILabel sysTip;

        public chatItem chatItemSeed;
        public UITable chatRoot;
        public TweenPosition leftTween;
        public TweenScale rightTween;
        public UIScrollBar scrollBar;
        public UIScrollView scrollView;


        public UISprite headIcon;//头像
        public UILabel playerState;
        public UILabel name;
        public UILabel rankNum;
        public UILabel totalWin; ////胜局
        public UILabel rateOfWin; ////胜率
        public UILabel fansNum; //粉丝数

        public followBtn btnFollow; //关注
        public UIButton btnEnd;
        private bool isInitTween;

        Friend playerData;
        public Friend PlayerData
        {
            get { return playerData; }
            set
            {
                playerData = value;

                // Setting null leaves the labels showing the previous player.
                if (PlayerData != null)
                {
                    headIcon.spriteName = SkyTools.getPropIcon(PlayerData.friend.headId);
                    name.text = PlayerData.friend.nickName;
                    rankNum.text = SkyTools.GetRankInfo(PlayerData.friend.exp)["name"] as string;
                    totalWin.text = PlayerData.friend.winCount + "";
                    // Win rate uses integer division: 7 wins in 9 fights gives 700 / 9 = 77, shown
                    // as "77%". Zero fights is handled separately to avoid dividing by zero.
                    if (PlayerData.friend.fightCount == 0)
                    {
                        rateOfWin.text = "0%";
                    }
                    else
                    {
                        rateOfWin.text = string.Format("{0}%",PlayerData.friend.winCount * 100 / PlayerData.friend.fightCount);
                    }
                    fansNum.text = PlayerData.friend.fansNum + "";
                    playerState.text = stateDes[PlayerData.state];
                    btnFollow.init(btnFollow.gameObject.GetComponentInChildren<UILabel>(), playerData.userid);
                }
            }
        }

        const int sendChatCd = 10;//发言间隔/秒
        /// <summary>
        /// MinValue lets the first send pass the cooldown. It is updated only when the server
        /// confirms a send, so a failed send starts no cooldown.
        /// </summary>
        DateTime sendChatTime = DateTime.MinValue;

        public UIScrollView ScrollView
        {
            get
            {
                return scrollView;
            }

        }



        /// <summary>
        /// Only hides the jump-to-end button, once the bar is within 1% of the bottom. Showing it
        /// again is left to NewWorldChat.
        /// </summary>
        public void OnScrollViewChange()
        {
            if (scrollBar.value > 0.99)
            {
                btnEnd.gameObject.SetActive(false);
            }
        }




        void Start()
        {
            instance = this;
        }


        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// On the first frame this takes the left panel's current position as the tween's target.
        /// It moves the start point to the same x while keeping from's y and z, so the slide runs
        /// only along y and z into where the panel sits. ShowLeftView does nothing until this runs,
        /// so Show's earlier call is repeated here.
        /// </summary>
        void Update()
        {
            if (!isInitTween)
            {
                leftTween.from = new Vector3(leftTween.value.x, leftTween.from.y, leftTween.from.z);
                leftTween.to = leftTween.value;
                isInitTween = true;
                ShowLeftView();
            }
           

        }


        /// <summary>
        /// Re-syncs the whole pool with the queue instead of appending, because the event carries
        /// no data and old messages may have left the front. Reposition and ResetPosition move the
        /// scroll bar, so its value is saved and restored. The end button is then shown only if the
        /// reader was not already at the bottom (above 0.99).
        /// </summary>
        void NewWorldChat(UniEventDispatcher.Notification obj)
        {
            Debug.Log("NewWorldChat");
            float scroll = scrollBar.value;
            for (int i = 0; i < maxChatNum; i++)
            {
                chatItemPool[i].gameObject.SetActive(false);
                if (i < WorldChatMgr.GetInstance().chatQueue.Count)
                {
                    chatItemPool[i].Data = WorldChatMgr.GetInstance().chatQueue[i];
                    chatItemPool[i].gameObject.SetActive(true);
                }
            }
            chatRoot.Reposition();
            ScrollView.ResetPosition();

            scrollBar.value = scroll;
            if(scrollBar.value > 0.99)
            {
                btnEnd.gameObject.SetActive(false);
            }
            else
            {
                btnEnd.gameObject.SetActive(true);
            }
        }



        public override void Enter()
        {
            base.Enter();
        }

        /// <summary>
        /// Rebuilds the pool every time. Existing children are destroyed and 100 items are cloned
        /// from the seed; items beyond the queue's length stay hidden. Each item's drag script is
        /// pointed at the panel's scroll view, so dragging on an item scrolls the list.
        /// </summary>
        public override void Show()
        {
            base.Show();
            NGUITools.DestroyChildren(chatRoot.transform);
            for (int i = 0; i < maxChatNum; i++)
            {
                chatItemPool[i] = NGUITools.AddChild(chatRoot.gameObject, chatItemSeed.gameObject).GetComponent<chatItem>();
                chatItemPool[i].gameObject.SetActive(false);
                if (i < WorldChatMgr.GetInstance().chatQueue.Count)
                {
                    chatItemPool[i].Data = WorldChatMgr.GetInstance().chatQueue[i];
                    chatItemPool[i].gameObject.SetActive(true);
                }

                if (chatItemPool[i].GetComponentInChildren<UIDragScrollView>() != null)
                {
                    chatItemPool[i].GetComponentInChildren<UIDragScrollView>().scrollView = scrollBar.GetComponent<UIScrollView>();
                }


            }

            // These listeners are removed in Exit, so chat refreshes and profile display are
            // active only between Show and Exit.
            NotificationCenter.GetInstance().AddEventListener(WorldChatMgrEvent.NewWorldChat.ToString(), NewWorldChat);
            NotificationCenter.GetInstance().AddEventListener(UiMsgType.GetFriendInfo.ToString(), ShowRightView);
            ScrollToEnd();

            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EventWorldChatView.EventWorldChatViewShow.ToString(), null);

            UIWidget widget = leftTween.GetComponent<UIWidget>();
            ShowLeftView();

            chatRoot.Reposition();


            // Cleared so no stale announcement shows before the coroutine sets the first one.
            sysTip.text = string.Empty;
            UmengHelper.WorldChatOpen();
            StartCoroutine(showSysChat());
        }


        /// <summary>
        /// Shows each announcement for 10 real-time seconds in sorted order, then starts a fresh
        /// pass of itself. With no announcements it ends at once and the label stays empty.
        /// </summary>
        IEnumerator showSysChat()
        {
            for (int i = 0; i < WorldChatMgr.GetInstance().sysChat.Count; i++)
            {
                sysTip.text = WorldChatMgr.GetInstance().sysChat[i].text;
                yield return new WaitForSecondsRealtime(10);
            }
            if (WorldChatMgr.GetInstance().sysChat.Count>0)
            {
                StartCoroutine(showSysChat());
            }
        }

        public override void Exit()
        {
            base.Exit();
            NotificationCenter.GetInstance().RemoveEventListener(WorldChatMgrEvent.NewWorldChat.ToString(), NewWorldChat);
            NotificationCenter.GetInstance().RemoveEventListener(UiMsgType.GetFriendInfo.ToString(), ShowRightView);
        }

        public override void Out()
        {
            base.Out();
            
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EventWorldChatView.EventWorldChatViewOut.ToString(), null);
        }


        /// <summary>
        /// Handler for GetFriendInfo. It ignores the event unless the user picked in
        /// ShowRightView(chatItem) is in the friend map. If the right panel is already open, only
        /// its data is refreshed. Otherwise the tween is rewound and the closing callback added by
        /// CloseRightView is cleared so it cannot hide the panel. The panel is then activated and
        /// played forward.
        /// </summary>
        public void ShowRightView(UniEventDispatcher.Notification obj)
        {
            if (!FriendSys.getInstance().IsFriendInMap(new long[] { curFriend }))
            {
                return;
            }

            PlayerData = FriendSys.getInstance().MapFriend[curFriend];
            if (rightTween.gameObject.activeSelf)
            {
                return;
            }

            // Playing forward before ResetToBeginning sets the tween's direction, so the reset
            // rewinds to the from end rather than the to end.
            rightTween.PlayForward();
            rightTween.ResetToBeginning();
            rightTween.onFinished.Clear();
            rightTween.value = rightTween.from;
            rightTween.gameObject.SetActive(true);
            rightTween.PlayForward();
        }

        long curFriend = 0;
        /// <summary>
        /// Only records the clicked sender and asks FriendSys to refetch that user. The panel opens
        /// later, when the resulting GetFriendInfo event reaches the handler above.
        /// </summary>
        public void ShowRightView(chatItem self)
        {
            rightTween.gameObject.transform.localScale = new Vector3(1,1,1);
            curFriend = self.Data.simpleUser.userId;
            FriendSys.getInstance().RegetUserInfo(new long[] { self.Data.simpleUser.userId });
        }

        /// <summary>
        /// Reversing before ResetToBeginning rewinds to the to end, so the reverse play starts from
        /// full size; the panel is deactivated when it finishes. Resetting curFriend stops later
        /// GetFriendInfo events from matching the previous selection.
        /// </summary>
        public void CloseRightView()
        {
            rightTween.PlayReverse();
            rightTween.ResetToBeginning();
            EventDelegate.Add(rightTween.onFinished, () =>
            {
                rightTween.gameObject.SetActive(false);
            }
            );
            rightTween.PlayReverse();
            PlayerData = null;

            curFriend = 0;
        }


        /// <summary>
        /// Also resets the right panel's tween value to its start, then calls Out, which raises the
        /// view's out event.
        /// </summary>
        public void CloseLeftView()
        {
            leftTween.PlayReverse();
            leftTween.ResetToBeginning();
            rightTween.value = rightTween.from;
            EventDelegate.Add(leftTween.onFinished, () =>
            {
                leftTween.gameObject.SetActive(false);
            }
            );
            leftTween.PlayReverse();
            Out();
        }

        /// <summary>
        /// Clears onFinished so the deactivate callback added by CloseLeftView cannot hide the
        /// panel after it reopens.
        /// </summary>
        public void ShowLeftView()
        {
            if (!isInitTween)
            {
                return;
            }
            leftTween.PlayForward();
            leftTween.ResetToBeginning();
            leftTween.onFinished.Clear();
            leftTween.gameObject.SetActive(true);
            leftTween.PlayForward();
        }

        public void ScrollToEnd()
        {
            scrollBar.value = 1;
            btnEnd.gameObject.SetActive(false);
        }


        /// <summary>
        /// Strips line breaks so a submitted message stays on one line.
        /// </summary>
        public void SubmitChat(UIInput temp)
        {
            temp.value = temp.value.Replace("\n", string.Empty);
        }

        /// <summary>
        /// Checks the cooldown before emptiness. With 3.4 s since the last confirmed send, (int)3.4
        /// is 3 and the toast shows 10 - 3 = 7 followed by localized text 58. The analytics call
        /// runs even for rejected attempts.
        /// </summary>
        public void SendChat(string text)
        {
            UmengHelper.WorldChatSend();
            Debuger.Log("SendChat = " + text);
            DateTime now = GameUtil.GetNowDateUTCTime();
            TimeSpan span = now - sendChatTime;
            //冷却时间为10s
            if (span.TotalSeconds < sendChatCd)
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(sendChatCd - ((int)span.TotalSeconds) + localization.getValue(58), IView.Root);
                return;
            }

            if (string.IsNullOrEmpty(text))
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(59), IView.Root);
                return;
            }


            Debug.LogError("send world chat");

           
            NetWorkManager.GetInstance().SendMessage<SendChatMsgReq>( new SendChatMsgReq {
                text = text,
                target = 4,
            },ReceiveSendChatMsgReq, false);

        }

        /// <summary>
        /// Always returns true. On failure the server's message is shown as a toast and the input
        /// is kept. On success the input is cleared and the cooldown clock starts.
        /// </summary>
        bool ReceiveSendChatMsgReq(object msg)
        {
            NotifyProtocol resp = msg as NotifyProtocol;

            if (resp.result!=(int)HttpSC.HTTP_STATUS_OK)
            {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(resp.msg,IView.Root);
            }
            else
            {
                Debug.LogError("send world chat success set cd time");
                input.value = string.Empty;
                sendChatTime = GameUtil.GetNowDateUTCTime();
            }
            return true;
        }

        /// <summary>
        /// The analytics call runs before the null check, so clicks made with no selected player
        /// are still counted.
        /// </summary>
        public void sendFollow()
        {
            UmengHelper.WorldChatFollow();
            if (PlayerData == null)
            {
                return;
            }
            btnFollow.onClickfollow();

        }
        /// <summary>
        /// Like sendFollow, counts the click before checking that a player is selected.
        /// </summary>
        public void sendInvite()
        {
            UmengHelper.WorldChatInvite();
            if (PlayerData == null)
            {
                return;
            }
            InviteSys.getInstance().sendInvitemessageReq(PlayerData.userid);

        }

        /// <summary>
        /// Fills the manager with 300 generated messages alternating between two users, one of them
        /// the local user id 1. Because the queue caps at 100, only messages 200 to 299 remain.
        /// </summary>
        public void test()
        {
            NetworkGameData.Users = new PlayerInfo {
                headId = 6903,
                userId = 1,
            };

            for (int i = 0; i < 300; i++)
            {
                ChatInfo temp = new ChatInfo
                {
                    text = i+"以依依依依依依依依依依依依依依i依依依依依",
                };
                temp.simpleUser = new SimpleUser
                {
                    headId = 6901+i%2,
                    userId = i%2 == 0 ? NetworkGameData.Users.userId:0,
                };

                WorldChatMgr.GetInstance().AddChatQueue(temp);
            }

        }

    }
}
