/*
 * Shows a scrolling list of recent chats that reuses a fixed set of rows, with a search box and a
 * pair of action buttons that appear and hide together. Awake finds the child widgets by fixed
 * paths, has every reused row ask the controller for its data by real index, and caches one
 * staggered slide tween per row. Clicks and input changes go to the Social_RecentChatCtrl
 * singleton, which calls back through the view_api methods to set the index range, the scroll
 * position and what is visible. Show resets the list to index range 0..0 at the origin with the
 * action buttons hidden.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class Social_RecentChatView : IView
    {
        /// <summary>
        /// Delay step between rows: row i starts i * 0.05 s after PlayAnimation, so row 3 starts at
        /// 0.15 s.
        /// </summary>
        private float waitSec = 0.05f;
        private float duration = 0.6f;

        private UIScrollView recent_scroll;
        private UIWrapContent recent_wrap;
        private UIPanel recent_panel;

        private UIInput input;
        private UIButton btn_seach, btn_clearword;
        private UIButton btn_removeChat;
        private UIButton btn_invite;
        private UILabel lbl_tip_chat;

        /// <summary>
        /// Holds one tween per pooled row in child order; it is filled once in Awake.
        /// </summary>
        private List<TweenPosition> tp_list;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Social_RecentChatView _instance;

        /// <summary>
        /// Construction publishes the object as Instance, and a later instance replaces an earlier
        /// one.
        /// </summary>
        private Social_RecentChatView()
        {
            Instance = this;
        }

        public static Social_RecentChatView Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }

        /// <summary>
        /// Read from the controller's static instance on every access rather than cached.
        /// </summary>
        private Social_RecentChatCtrl ctrl
        {
            get { return Social_RecentChatCtrl.Instance; }
        }

        protected override void Awake()
        {
            base.Awake();
            // Takes the first UIScrollView found under this object; the wrap content and panel are
            // then looked up relative to it.
            recent_scroll = transform.GetComponentInChildren<UIScrollView>();
            recent_wrap = recent_scroll.GetComponentInChildren<UIWrapContent>();
            recent_panel = recent_scroll.GetComponent<UIPanel>();
            input = transform.Find("seach_/input").GetComponent<UIInput>();
            btn_seach = transform.Find("seach_/btn_seach").GetComponent<UIButton>();
            btn_clearword = transform.Find("seach_/btn_clear").GetComponent<UIButton>();

            btn_removeChat = transform.Find("btn_removeChat").GetComponent<UIButton>();
            btn_invite = transform.Find("btn_invite").GetComponent<UIButton>();

            lbl_tip_chat = transform.Find("lbl_tip_chat").GetComponent<UILabel>();

            // Every time a row is reused, this handler is called with the row and its data index.
            recent_wrap.onInitializeItem = onInitFriendItemMsg;

            // Must run after recent_wrap is assigned, because it walks that object's children.
            CacheTween();
        }

        private void CacheTween()
        {
            tp_list = new List<TweenPosition>();

            for (int i = 0, max = recent_wrap.transform.childCount; i < max; i++)
            {
                // Every wrap child needs a TweenPosition, or tp is null and the next line throws.
                TweenPosition tp = recent_wrap.transform.GetChild(i).GetComponent<TweenPosition>();
                // Sets both tween ends to the row's resting y, so playback never moves it
                // vertically; only the x and z ends from the prefab move it.
                tp.to.y = tp.from.y = tp.transform.localPosition.y;
                tp.duration = duration;
                tp.delay = i * waitSec;

                tp_list.Add(tp);
            }
        }

        public override void Enter()
        {
            ctrl.ShowView();
        }

        public override void Exit()
        {
            ctrl.OutView();
        }

        public override void Show()
        {
            base.Show();
            InitView();
        }

        public override void Out()
        {
            base.Out();
        }

        public void InitView()
        {
            // Sets the range to 0..0 before ResetScrollView lays the rows out again, so an earlier
            // list's range does not carry over.
            SetWrapLimit(0, 0);
            ResetScrollView();
            SetBtnStatu_RemoveChat(false);
        }

        #region btn_click
       
        public void onInputValueChange()
        {
            // The clear button shows only while there is text, and every change, including an
            // empty value, is sent to the controller's search.
            btn_clearword.gameObject.SetActive(!string.IsNullOrEmpty(input.value));
            ctrl.Seach(input.value);
        }

        public void onClickBtn_Seach()
        {
            // Sends the current text again, even when it is empty.
            ctrl.Seach(input.value);
        }

        public void onClickBtn_ClearWord()
        {
            input.value = string.Empty;
            btn_clearword.gameObject.SetActive(false);
        }

        public void onClickBtn_RemoveChatItem()
        {
            ctrl.DeleteItem();
        }

        public void onClickBtn_invite()
        {
            ctrl.InviteFight();
        }

        #endregion

        #region view_api

        public void SetSeachKey(string key)
        {
            input.value = key;
        }

        public void SetBtnStatu_RemoveChat(bool flag)
        {
            btn_removeChat.gameObject.SetActive(flag);
            btn_invite.gameObject.SetActive(flag);
        }

        /// <summary>
        /// The wrap adjusts a copy of the scroll position. Nothing happens unless the copy changed.
        /// A rounded y of 0 does a full reset; otherwise the scroll moves there and the panel clip
        /// offset takes the mirrored y. For example, y 120 gives clipOffset y -120.
        /// </summary>
        public void RoundScrollPos()
        {
            Vector3 pos = recent_scroll.transform.localPosition;
            Vector3 pos2 = pos;
            recent_wrap.RoundSpringLimit(ref pos2);
            if (pos2 != pos)
            {
                if (pos2.y == 0)
                {
                    ResetScrollView();
                }
                else
                {
                    recent_scroll.transform.localPosition = pos2;
                    pos2.y = -pos2.y;
                    // clipOffset is a Vector2, so only x and the negated y of pos2 are kept.
                    recent_panel.clipOffset = pos2;
                }
                // Fills the rows again after the move, so the visible rows show data for their new
                // places.
                recent_wrap.RefreshChildData();
            }
        }

        public void SpringToIndex(int index, bool select = false)
        {
            // The wrap gives the scroll position for the data index; it is applied with the same
            // zero-reset and mirrored clip-offset rule as RoundScrollPos.
            Vector3 pos = recent_wrap.getRealIndexShouldSpringPOS(index);
            if (pos.y == 0)
            {
                ResetScrollView();
            }
            else
            {
                recent_scroll.transform.localPosition = pos;
                pos.y = -pos.y;
                recent_panel.clipOffset = pos;
            }
            recent_wrap.WrapChildPosWithRealIndex(index);

            // Clicks only the first pooled row whose index equals the target; if no visible row
            // holds it, nothing is selected.
            if (select)
            {
                for (int i = 0, max = recent_wrap.transform.childCount; i < max; i++)
                {
                    IMsg item_msg = recent_wrap.transform.GetChild(i).GetComponent<IMsg>();
                    if (item_msg.index == index)
                    {
                        item_msg.onClickBtn();
                        break;
                    }
                }
            }

        }

        public void ResetScrollView()
        {
            // Stops any running spring first, so a spring already in motion cannot pull the list
            // away from the origin after it is zeroed.
            recent_scroll.DisableSpring();
            recent_scroll.transform.localPosition = Vector3.zero;
            recent_panel.clipOffset = Vector3.zero;
            recent_wrap.ResetChildPositions();
        }

        /// <summary>设置滚动最大index</summary>
        public void SetWrapLimit(int min, int max)
        {
            recent_wrap.minIndex = min;
            recent_wrap.maxIndex = max;
        }

        /// <summary>刷新WrapChild数据</summary>
        public void RefreshWrapChildData()
        {
            recent_wrap.RefreshChildData();
        }


        /// <summary>
        /// obj is a pooled row and realIndex is the data index. RecentChatItemMsg is added the
        /// first time a row has no IMsg, and later reuse finds that component.
        /// </summary>
        private void onInitFriendItemMsg(GameObject obj, int index, int realIndex)
        {
            IMsg msg = obj.GetComponent<IMsg>();
            if (msg == null)
            {
                msg = obj.AddComponent<RecentChatItemMsg>();
            }
            ctrl.setFriendItemMsg(msg, realIndex);
        }

        public void setChatTip(bool flag)
        {
            lbl_tip_chat.gameObject.SetActive(flag);
        }

        #endregion

        /// <summary>
        /// Restarts every cached tween from its first frame; the delays set in CacheTween stagger
        /// the rows.
        /// </summary>
        public void PlayAnimation()
        {
            for (int i = 0, max = tp_list.Count; i < max; i++)
            {
                tp_list[i].ResetToBeginning();
                tp_list[i].PlayForward();
            }
        }
    }
}
