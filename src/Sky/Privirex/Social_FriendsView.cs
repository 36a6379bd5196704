/*
 * Shows the follow and fans lists, with two tabs, a two-way toggle, a search box, count labels and
 * a red dot, over a wrap content that reuses a fixed set of rows. Awake binds the widgets by fixed
 * child paths, has the controller fill each reused row, and sends momentum scrolling to paging.
 * Input goes to the Social_FriendsCtrl singleton, which updates the view through the view_api
 * setters. While the view is shown, it listens for login success and offers to go back into an
 * unfinished game.
 */
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class Social_FriendsView : IView
    {
        /// <summary>
        /// Per-row delay step: row i starts its slide i * 0.05 s after PlayAnimation.
        /// </summary>
        private float waitSec = 0.05f;
        private float duration = 0.6f;

        private UIScrollView relation_scroll;
        private UIWrapContent relation_wrap;
        private UIButton btn_follow, btn_fans;
        private UIToggle tog_show2way;
        private UIInput input;
        private UIButton btn_seach, btn_clearword;
        private UILabel lbl_followNumTip, lbl_fansNumTip;
        private UISprite icon_fansRedPoint;

        private UILabel lbl_tip_follow, lbl_tip_fans;
        private List<TweenPosition> tp_list;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Social_FriendsView _instance;

        private Social_FriendsView()
        {
            Instance = this;
        }

        /// <summary>
        /// Acts only when the login response carries room info, so resp.loginResp must not be null.
        /// Confirming the popup sets the current room to RuntimeGameData.RetryRoom and jumps to the
        /// match view with ViewType.cantBack; the button with a null callback does nothing more.
        /// </summary>
        private void loginCall(NotifyProtocol resp)
        {
            Debuger.Log("loginCall");
            if (resp.loginResp.roomInfo != null)
            {
                PopupTip.Show(Root.gameObject, string.Empty,
                    "您有一盘游戏尚未结束，请确认进入游戏", "确定", null
                   , () =>
                   {
                       RoomChooseMgr.Instance.CurRoom = RuntimeGameData.RetryRoom;
                       ViewManager.JumpTo(MatchView.PrefabName, ViewType.cantBack);
                   }, null);
            }
        }

        public static Social_FriendsView Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }

        private Social_FriendsCtrl ctrl
        {
            get { return Social_FriendsCtrl.Instance; }
        }

        protected override void Awake()
        {
            base.Awake();
            // The list is found by the child path "follows", not by searching for the first scroll
            // view.
            relation_scroll = transform.Find("follows").GetComponent<UIScrollView>();
            relation_wrap = relation_scroll.GetComponentInChildren<UIWrapContent>();

            btn_follow = transform.Find("top/tab_follow").GetComponent<UIButton>();
            btn_fans = transform.Find("top/tab_fans").GetComponent<UIButton>();
            tog_show2way = transform.Find("seach_/Toggle").GetComponent<UIToggle>();
            input = transform.Find("seach_/input").GetComponent<UIInput>();
            btn_seach = transform.Find("seach_/btn_seach").GetComponent<UIButton>();
            btn_clearword = transform.Find("seach_/btn_clear").GetComponent<UIButton>();

            lbl_followNumTip = transform.Find("top/tab_follow/lbl_numtip").GetComponent<UILabel>();
            lbl_fansNumTip = transform.Find("top/tab_fans/lbl_numtip").GetComponent<UILabel>();
            icon_fansRedPoint = transform.Find("top/tab_fans/readPoint").GetComponent<UISprite>();

            lbl_tip_follow = transform.Find("lbl_tip_follow").GetComponent<UILabel>();
            lbl_tip_fans = transform.Find("lbl_tip_fans").GetComponent<UILabel>();

            relation_wrap.onInitializeItem = onInitFriendItemMsg;
            // Each momentum step checks whether the list has reached its bottom, which is how more
            // pages are loaded.
            relation_scroll.onMomentumMove = OnDragging;

            CacheTween();
        }

        private void CacheTween()
        {
            tp_list = new List<TweenPosition>();

            for (int i = 0, max = relation_wrap.transform.childCount; i < max; i++)
            {
                // Each wrap child needs a TweenPosition, or the next line throws on null.
                TweenPosition tp = relation_wrap.transform.GetChild(i).GetComponent<TweenPosition>();
                // Keeps both tween ends at the row's resting y, so only x and z move.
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
            // Paired with the removal in Out. Each Show adds one subscription, so Show and Out
            // must alternate for loginCall to run once per notification.
            LoginMgr.Instance.SuccessNotify += loginCall;
            base.Show();
        }

        public override void Out()
        {
            LoginMgr.Instance.SuccessNotify -= loginCall;
            base.Out();
        }

        private void InitView()
        {
            ResetScrollView();
            RefreshWrapChildData();
        }

        #region btn_click

        public void onClickBtn_follow()
        {
            ctrl.onCheckedFollowTab();
        }

        public void onClickBtn_fans()
        {
            ctrl.onCheckedFansTab();
        }

        public void onTogChange_show2way()
        {
            ctrl.onChecked2wayTab(tog_show2way.value);
        }

        public void onClickBtn_seach()
        {
            // Ignores empty text, unlike onInputValueChanged, which passes every value to the
            // search, including an empty one.
            if (!string.IsNullOrEmpty(input.value)) ctrl.SeachFriend(input.value);
        }

        public void onClickBtn_clearword()
        {
            input.value = string.Empty;
            // Only clears the text and hides the button here; the search is left to the
            // controller's input change path.
            btn_clearword.gameObject.SetActive(false);
        }

        public void onInputValueChanged()
        {
            btn_clearword.gameObject.SetActive(!string.IsNullOrEmpty(input.value));
            ctrl.SeachFriend(input.value);
        }

        #endregion

        #region view_api

        public void selectFollowBtn()
        {
            // The selected tab is disabled so it cannot be clicked again, and its select icon is
            // shown; the other tab is set the opposite way.
            btn_follow.enabled = false;
            btn_follow.transform.Find("icon_select").gameObject.SetActive(true);
            btn_fans.enabled = true;
            btn_fans.transform.Find("icon_select").gameObject.SetActive(false);
        }

        public void selectFansBtn()
        {
            btn_fans.enabled = false;
            btn_fans.transform.Find("icon_select").gameObject.SetActive(true);
            btn_follow.enabled = true;
            btn_follow.transform.Find("icon_select").gameObject.SetActive(false);
        }

        public void setShow2WayTog(bool flag)
        {
            tog_show2way.value = flag;
        }

        public void setInputValue(string str)
        {
            input.value = str;
        }

        public void setFollowNumTip(string tip)
        {
            lbl_followNumTip.text = tip;
        }

        public void setFansNumTip(string tip)
        {
            lbl_fansNumTip.text = tip;
        }

        public void setFansRedPoint(int num)
        {
            // Only a positive count shows the red dot; zero or a negative count hides it.
            icon_fansRedPoint.gameObject.SetActive((num > 0));
        }

        public void setFllowTip(bool flag)
        {
            lbl_tip_follow.gameObject.SetActive(flag);
        }

        public void setFansTip(bool flag)
        {
            lbl_tip_fans.gameObject.SetActive(flag);
        }

        /// <summary>设置滚动最大index</summary>
        public void SetWrapLimit(int min, int max)
        {
            relation_wrap.minIndex = min;
            relation_wrap.maxIndex = max;
        }

        public void ResetScrollView()
        {
            relation_scroll.DisableSpring();
            relation_scroll.transform.localPosition = Vector3.zero;
            // Uses the scroll view's own panel property, since this view keeps no panel field.
            relation_scroll.panel.clipOffset = Vector3.zero;
            relation_wrap.ResetChildPositions();
        }

        /// <summary>刷新WrapChild数据</summary>
        public void RefreshWrapChildData()
        {
            relation_wrap.RefreshChildData();
        }


        private void onInitFriendItemMsg(GameObject obj, int index, int realIndex)
        {
            IMsg msg = obj.GetComponent<IMsg>();
            if (msg == null)
            {
                // FriendItemMsg is added the first time a row has no IMsg, and the controller then
                // fills it for realIndex.
                msg = obj.AddComponent<FriendItemMsg>();
            }
            ctrl.setFriendItemMsg(msg, realIndex);
        }

        #endregion

        #region event_stack

        /// <summary>滚动方式</summary>
        private void OnDragging()
        {
            // Calls RequestNextPage on every momentum step for which isInBottom is true, so the
            // controller may get several calls in a row.
            if (relation_wrap.isInBottom())
            {
                ctrl.RequestNextPage();
            }
        }

        #endregion

        #region override api

        /// <summary>
        /// Only toggles the GameObject and does not call the base SetActive.
        /// </summary>
        public override void SetActive(bool active)
        {
            gameObject.SetActive(active);
        }

        #endregion

        public void PlayAnimation()
        {
            for (int i = 0, max = tp_list.Count; i < max; i++)
            {
                // Rows whose GameObject is inactive have their tween disabled and are skipped. The
                // delays still follow child position, so the active rows keep their original
                // stagger even with gaps.
                if (!tp_list[i].gameObject.activeSelf)
                {
                    tp_list[i].enabled = false;
                    continue;
                }
                tp_list[i].ResetToBeginning();
                tp_list[i].PlayForward();
            }
        }

    }
}
