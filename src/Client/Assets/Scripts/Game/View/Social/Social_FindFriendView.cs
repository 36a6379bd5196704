/*
 * Runs the find-friend tab. It shows the player's own id, sends searches and next-page requests to
 * Social_FindFriendCtrl, and fills up to three fixed recommendation slots. The instance registers
 * itself in its constructor, and Enter and Exit only tell the controller to show or leave the
 * view. The controller decides, through the view_api methods, which slots to hide and which to
 * fill.
 */
using System.Diagnostics;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 社交-查找好友: 自己的ID, 按ID搜索, 一页3个推荐玩家
    /// </summary>
    public class Social_FindFriendView : IView
    {
        private UILabel lbl_id;
        private UIInput input;
        private UILabel lbl_tip_follow;
        /// <summary>
        /// Slots friends/friend0 to friend2 in the prefab; any index outside 0 to 2 passed to the
        /// view_api methods throws.
        /// </summary>
        private GameObject[] friend_items = new GameObject[3];

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Social_FindFriendView _instance;

        private Social_FindFriendView()
        {
            Instance = this;
        }

        public static Social_FindFriendView Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }

        private Social_FindFriendCtrl ctrl
        {
            get { return Social_FindFriendCtrl.Instance; }
        }

        protected override void Awake()
        {
            base.Awake();
            lbl_id = transform.Find("myId/lbl_id").GetComponent<UILabel>();
            input = transform.Find("seach_/input").GetComponent<UIInput>();
            lbl_tip_follow = transform.Find("lbl_tip_follow").GetComponent<UILabel>();
            for (int i = 0; i < friend_items.Length; i++)
            {
                friend_items[i] = transform.Find("friends/friend" + i).gameObject;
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

        #region btn_click

        public void onClickBtn_seach()
        {
            // Null or empty input sends no request.
            if (!string.IsNullOrEmpty(input.value)) ctrl.Seach(input.value);
        }

        //换一批
        public void onClickBtn_nextPage()
        {
            ctrl.RequestNextPage();
        }

        public void onClickBtn_copyId()
        {
            ctrl.CopyStrToClipBoard(lbl_id.text);
        }

        #endregion

        #region view_api

        public void SetId(string id)
        {
            // Looks the widgets up first if Awake has not run yet, because lbl_id is assigned
            // there.
            if (!isAwake) Awake();
            lbl_id.text = id;
        }

        public void setFllowTip(bool flag)
        {
            lbl_tip_follow.gameObject.SetActive(flag);
        }

        public void setFriendActiveFalse(int index)
        {
            friend_items[index].SetActive(false);
        }

        /// <summary>第index个滑块显示第realIndex个玩家</summary>
        public void onInitFriendItemMsg(int index, int realIndex)
        {
            GameObject obj = friend_items[index];
            obj.SetActive(true);
            IMsg msg = obj.GetComponent<IMsg>();
            if (msg == null)
            {
                msg = obj.AddComponent<FriendItemMsg>();
            }
            ctrl.setFriendItemMsg(msg, realIndex);
        }

        #endregion
    }
}
