#region Info
/*
 * 宝箱的详细信息界面  不检查自动进入逻辑
 **/
#endregion

using UnityEngine;
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using System;

namespace Sky.Privirex
{
    /// <summary>
    /// Shows the rewards for a single chest at a single level, chosen by setting ChestId and
    /// ChestLevel before Show. The static Instance creates the view from the DetailInfo prefab the
    /// first time it is used. RefreshData reads a config string keyed by chest id and level and
    /// parses it as JSON. The first element of the result is a count range and the second is a list
    /// of reward prop ids, which fill the inner grid of the first page. onChildCenter ignores its
    /// argument and always writes that same range to the label. Show takes a
    /// NotDeletegateViewRetain and Out releases it.
    /// </summary>
    public class DetailInfoHandler : IView
    {
        public static readonly string PrefabName = "DetailInfo";
        /// <summary>
        /// Prefix of the config key. For example, chest 3 at level 2 reads
        /// "treasure_rewards_level_view_3_2".
        /// </summary>
        private const string KEY_CHALLENGE_CHEST_REWARDS_LEVEL_INFO = "treasure_rewards_level_view_";

        //MVC
        private static DetailInfoHandler instance;
        public static DetailInfoHandler Instance
        {
            get
            {
                // The view is built only on first access or after the field has become null; later
                // accesses reuse it.
                if (instance == null)
                {
                    instance = IView.InitInstance<DetailInfoHandler>(PrefabName, null);
                }
                return instance;
            }
        }

        [SerializeField]
        private List<object> num;
        [SerializeField]
        private List<object> prop;
        [SerializeField]
        private int chestLevel;
        /// <summary>
        /// Must be set before Show, because RefreshData builds the config key from this value and
        /// ChestId.
        /// </summary>
        public int ChestLevel { get { return chestLevel; } set { chestLevel = value; } }
        [SerializeField]
        private int chestId;
        public int ChestId { get { return chestId; } set { chestId = value; } }

        //程序控制
        private UIScrollView scroll;
        private UIPanel panel;
        private UIGrid grid;
        private UICenterOnChild centerOnChild;
        private UILabel lbl_awardNum;
        //数据
        private PropInv curChest;
        private int curIndex;

        protected override void Awake()
        {
            base.Awake();
            scroll = transform.Find("content/ScrollView").GetComponent<UIScrollView>();
            panel = scroll.transform.GetComponent<UIPanel>();
            grid = transform.Find("content/ScrollView/Grid").GetComponent<UIGrid>();
            centerOnChild = transform.Find("content/ScrollView/Grid").GetComponent<UICenterOnChild>();
            lbl_awardNum = transform.Find("content/rewardnum").GetComponent<UILabel>();
        }

        public override void Enter()
        {
            Show();
        }

        public override void Exit()
        {
            Out();
        }

        public override void Show()
        {
            NotDeletegateViewRetain();
            base.Show();
            RefreshData();
            scroll.ResetPosition();
            // Passing null is fine here because onChildCenter never reads its argument.
            onChildCenter(null);
            scroll.ResetPosition();
        }

        /// <summary>
        /// Because the release sits in Out, it runs on every exit path, including Exit and
        /// onClickExit.
        /// </summary>
        public override void Out()
        {
            NotDeletegateViewRelease();
            base.Out();
        }

        private void RefreshData()
        {
            // Only the first page is filled; it is activated in case an earlier trim had hidden
            // it.
            Transform modelItem = grid.transform.GetChild(0);
            Transform item = modelItem;
            item.gameObject.SetActive(true);
            UIGrid itemGrid = item.Find("Grid").GetComponent<UIGrid>();
            string rewards_level_info_str = SysConfigHelper.Instance.getValue(KEY_CHALLENGE_CHEST_REWARDS_LEVEL_INFO + ChestId + "_" + ChestLevel);
            Debuger.Log("rewards_str " + rewards_level_info_str);

            // The config value must parse to a list of at least two lists. Otherwise num or prop
            // ends up null, or the indexing throws.
            List<object> num_props_list = GameUtil.getJsonByString(rewards_level_info_str) as List<object>;

            Debuger.Log("num_props_list count " + num_props_list.Count);
            // For example, "[[1,3],[101,102]]" gives num [1, 3] and prop [101, 102].
            num = num_props_list[0] as List<object>;
            prop = num_props_list[1] as List<object>;
            Debuger.Log("num count " + num.Count);
            Debuger.Log("prop count " + prop.Count);

            InitLevelRewardItems(itemGrid, prop);
            grid.Reposition();
        }

        private void InitLevelRewardItems(UIGrid grid, List<object> rewardlist)
        {
            // The inner grid's first child is the icon template and must exist.
            Transform modelItem = grid.transform.GetChild(0);
            int count = grid.transform.childCount;
            for (int i = 0, iMax = rewardlist.Count; i < iMax; i++)
            {
                // Existing icons are reused and only missing ones are cloned from the template.
                Transform item =
                    i >= count ?
                    NGUITools.AddChild(grid.gameObject, modelItem.gameObject).transform :
                    grid.transform.GetChild(i);
                item.gameObject.SetActive(true);
                int propId = (int)(long)rewardlist[i];
                UISprite icon = item.Find("icon").GetComponent<UISprite>();
                icon.spriteName = SkyTools.getPropIcon(propId);
            }
            // Extra icons beyond the reward count are destroyed from the end. Icon 0 is only
            // hidden so it stays available as the template.
            for (int i = (count - 1), iMax = rewardlist.Count; i >= iMax; i--)
            {
                if (i == 0)
                {
                    modelItem.gameObject.SetActive(false);
                }
                else
                {
                    GameObject.Destroy(grid.transform.GetChild(i).gameObject);
                }
            }
            grid.Reposition();
        }

        #region  BTN_Click
        public void onClickExit()
        {
            Exit();
        }

        public void onClickBtn_LeftArrow()
        {
            if (curIndex > 0)
            {
                // The pre-decrement selects the page to the left; this class does not show or hide
                // any arrows.
                GameObject next = grid.transform.GetChild(--curIndex).gameObject;
                centerOnChild.CenterOn(next.transform);
                onChildCenter(next);

            }
        }

        public void onClickBtn_RightArrow()
        {
            if (curIndex < grid.transform.childCount - 1)
            {
                // Steps right only while a later child exists, so curIndex stays below childCount.
                GameObject next = grid.transform.GetChild(++curIndex).gameObject;
                centerOnChild.CenterOn(next.transform);
                onChildCenter(next);
            }
        }

        public void onChildCenter(GameObject centerObj)
        {
            // The text is the same whichever page is centered, because it depends only on num.
            lbl_awardNum.text = "宝箱内含有" + (int)(long)num[0] + "~" + (int)(long)num[1] + "个碎片，碎片内容为上图所示";
        }

        #endregion
    }
}
