#region Info
/*
 * 宝箱的详细信息界面   不检查自动进入逻辑
 **/
#endregion

using UnityEngine;
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using System;
using QFramework;

namespace Sky.Privirex
{
    /// <summary>
    /// Shows every reward level of the currently selected chest as a horizontally scrolling list of
    /// pages, one page per level, each listing the reward prop icons for that level. Show reads the
    /// chest id from ChestCtrl and looks up its prop and treasure info. It then rebuilds the pages
    /// and jumps straight to the page that matches the chest's own treasureLevel. The arrow buttons
    /// and onChildCenter keep curIndex in step with the centered page, refreshing the reward-count
    /// label and the arrows' visibility. Show takes a NotDeletegateViewRetain that Exit balances
    /// with a release.
    /// </summary>
    public class Chest_DetailInfoHandler : IView
    {
        private UIScrollView scroll;
        private UIPanel panel;
        private UIGrid grid;
        private UICenterOnChild centerOnChild;

        private UILabel lbl_awardNum;
        private UISprite arrow_left;
        private UISprite arrow_right;

        private ChestCtrl ctrl { get { return ChestCtrl.Instance; } }

        private PropInv curChest;
        private UserTreasure curChestInfo;
        /// <summary>
        /// Sibling index of the centered page, from 0 to childCount - 1; onChildCenter sets it and
        /// the arrow buttons step it.
        /// </summary>
        private int curIndex;

        protected override void Awake()
        {
            base.Awake();
            scroll = transform.Find("content/ScrollView").GetComponent<UIScrollView>();
            panel = scroll.transform.GetComponent<UIPanel>();
            grid = transform.Find("content/ScrollView/Grid").GetComponent<UIGrid>();
            centerOnChild = transform.Find("content/ScrollView/Grid").GetComponent<UICenterOnChild>();
            lbl_awardNum = transform.Find("content/rewardnum").GetComponent<UILabel>();
            arrow_left = transform.Find("content/leftArrow").GetComponent<UISprite>();
            arrow_right = transform.Find("content/rightArrow").GetComponent<UISprite>();
        }

        public override void Enter()
        {
            Show();
        }

        public override void Exit()
        {
            NotDeletegateViewRelease();
            Out();
        }

        public override void Show()
        {
            NotDeletegateViewRetain();
            base.Show();
            RefreshData();

            // Levels are stored as boxed longs, so they are unboxed to long before the int cast.
            // If treasureLevel is not in the list (index -1), nothing is centered and the label
            // and curIndex keep their previous values.
            int index = ChestMgr.Instance.chestId_levels[curChest.PropId].FindIndex(c => (int)(long)c == curChestInfo.treasureLevel);
            if (index >= 0)
            {
                // Page order matches the level list because InitChestLevelItems builds one page
                // per level in list order.
                GameObject chd = grid.transform.GetChild(index).gameObject;
                // Moves the scroll view directly; the following onChildCenter call then updates
                // curIndex, the label and the arrows.
                CenterItemByIndex(index);
                onChildCenter(chd);
            }
        }

        private void RefreshData()
        {
            int chestId = ctrl.curChestId;
            // Both dictionaries are keyed by the same chest id, so a chest missing from either one
            // throws KeyNotFoundException.
            curChest = PropManager.Instance.PropsDic[chestId];
            curChestInfo = ChestMgr.Instance.ChestInfoDic[chestId];

            InitChestLevelItems(curChest);

        }

        private void InitChestLevelItems(PropInv chest)
        {
            List<object> levels = ChestMgr.Instance.chestId_levels[chest.PropId];
            int clc = levels.Count;
            int count = grid.transform.childCount;
            // Child 0 serves as the template for cloned pages, so the grid needs at least one
            // child or GetChild throws.
            Transform modelItem = grid.transform.GetChild(0);
            for (int i = 0, iMax = clc; i < iMax; i++)
            {
                // Existing children are reused and only missing ones are cloned. For example, with
                // 2 children and 4 levels, children 0 and 1 are reused and pages 2 and 3 are
                // cloned from child 0.
                Transform item =
                    i >= count ?
                    NGUITools.AddChild(grid.gameObject, modelItem.gameObject).transform :
                    grid.transform.GetChild(i);
                item.gameObject.SetActive(true);
                UIGrid itemGrid = item.Find("Grid").GetComponent<UIGrid>();
                // Reward lists are keyed as treasureTypeId, an underscore, then the level value.
                List<object> propsList = ChestMgr.Instance.chestId_level_rewardProps[curChestInfo.treasureTypeId + "_" + levels[i]];
                InitLevelRewardItems(itemGrid, propsList);
            }
            // Surplus children are removed from the end down to index clc. Child 0 is only hidden,
            // never destroyed, so the template survives for later refreshes. For example, with 5
            // children and 3 levels, children 4 and 3 are destroyed.
            for (int i = (count - 1), iMax = clc; i >= iMax; i--)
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

        private void InitLevelRewardItems(UIGrid grid, List<object> rewardlist)
        {
            // Does the same reuse, clone and trim pass as InitChestLevelItems, but over the icons
            // inside one page's inner grid.
            Transform modelItem = grid.transform.GetChild(0);
            int count = grid.transform.childCount;
            for (int i = 0, iMax = rewardlist.Count; i < iMax; i++)
            {
                Transform item =
                    i >= count ?
                    NGUITools.AddChild(grid.gameObject, modelItem.gameObject).transform :
                    grid.transform.GetChild(i);
                item.gameObject.SetActive(true);
                int propId = (int)(long)rewardlist[i];
                // Passes the prop id to the propInfoIcon component on the icon as well as setting
                // its sprite.
                item.GetComponent<propInfoIcon>().Id = propId;
                UISprite icon = item.Find("icon").GetComponent<UISprite>();
                icon.spriteName = SkyTools.getPropIcon(propId);
            }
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
                // The pre-decrement moves curIndex before the child is fetched, so the call
                // targets the new page; onChildCenter then reads the same index back from the
                // sibling index.
                GameObject next = grid.transform.GetChild(--curIndex).gameObject;
                centerOnChild.CenterOn(next.transform);
                onChildCenter(next);
                // Lays out the newly centered page's inner reward grid again.
                next.GetComponentInChildren<UIGrid>().Reposition();

            }
        }

        public void onClickBtn_RightArrow()
        {
            // Stops at the last page, so curIndex never goes past childCount - 1.
            if (curIndex < grid.transform.childCount - 1)
            {
                GameObject next = grid.transform.GetChild(++curIndex).gameObject;
                centerOnChild.CenterOn(next.transform);
                onChildCenter(next);
                next.GetComponentInChildren<UIGrid>().Reposition();
            }
        }

        public void onChildCenter(GameObject centerObj)
        {
            curIndex = centerObj.transform.GetSiblingIndex();

            // Turns the centered page index back into its level value, using the list keyed by
            // treasureTypeId.
            int level = (int)(long)ChestMgr.Instance.chestId_levels[curChestInfo.treasureTypeId][curIndex];

            // The first two entries are shown as the low and high ends of the reward count.
            List<object> numRange = ChestMgr.Instance.chestId_level_rewardNum[curChestInfo.treasureTypeId + "_" + level];
            string rewardNumInfo = (string)PropHelper.Instance.GetPropInfoWithPropId(curChestInfo.treasureTypeId)["prop_desc"];
            if (!string.IsNullOrEmpty(rewardNumInfo))
            {
                // Every X, Y and Z in the configured description is replaced. For example, a range
                // of [2, 5] at level 3 turns "X~Y at Z" into "2~5 at 3".
                rewardNumInfo =
                    rewardNumInfo
                    .Replace("X", numRange[0].ToString())
                    .Replace("Y", numRange[1].ToString())
                    .Replace("Z", level.ToString());
            }
            else
            {
                // Built-in fallback text used when the prop has no description.
                rewardNumInfo = level + "级宝箱内含下列碎片" +
                         (int)(long)numRange[0] + "~" + (int)(long)numRange[1] + "个";
            }
            lbl_awardNum.text = rewardNumInfo;
            // Each arrow is hidden at its end of the list, so it only shows when there is a page
            // in that direction.
            arrow_left.gameObject.SetActive(curIndex > 0);
            arrow_right.gameObject.SetActive(curIndex < grid.transform.childCount - 1);
        }

        private void CenterItemByIndex(int index)
        {
            // Resets the scroll view, then shifts it left by the target page's x offset. The
            // panel's clipOffset is set to the negated position so the visible window follows the
            // move. For example, a page at x = 600 with a view at x = 0 gives a view at x = -600
            // and a clipOffset x of 600.
            scroll.ResetPosition();
            Vector3 tmp = scroll.transform.localPosition;
            tmp.x -= grid.transform.GetChild(index).localPosition.x;
            scroll.transform.localPosition = tmp;
            tmp.x = -tmp.x;
            panel.clipOffset = tmp;
        }

        #endregion
    }
}
