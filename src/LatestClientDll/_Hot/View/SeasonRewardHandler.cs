/*
 * Builds a horizontal list of every season rank with its gold and diamond reward, then highlights
 * the player's current rank, scrolls it into view and plays a staggered tween on the visible rows.
 * Awake runs RefreshData once, which reuses existing grid children, clones the first child for
 * extra ranks and removes surplus rows. Each Show then calls CheckLocalMark after a short delay.
 * CheckLocalMark moves the highlight to the rank matching the player's exp, clamps the scroll
 * offset and passes the chosen index on to PlayAnimation. children, tweenList and RankList share
 * the same indexes and must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Sky.Privirex
{
    public class SeasonRewardHandler : IView
    {
        public static readonly string PrefabName = "SeasonReward";
        /// <summary>
        /// Row container heights are interpolated between minHeight and maxHeight by row position,
        /// and secWait is the per-row delay in PlayAnimation.
        /// </summary>
        public float minHeight = 510f;
        public float maxHeight = 552f;
        public float secWait = 0.05f;
        private static SeasonRewardHandler instance ;
        public static SeasonRewardHandler Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<SeasonRewardHandler>(PrefabName);
                return instance;
            }
        }

        UIGrid Grid;
        UIScrollView scroll;
        UIPanel panel;
        UILabel lbl_time;

        /// <summary>
        /// Index of the highlighted row; it starts at 0, so the first CheckLocalMark clears row 0
        /// before marking the real one.
        /// </summary>
        int curLvelIndex;

        
        List<Transform> children;
        List<UITweener> tweenList;
        List<object> RankList;


        protected override void Awake()
        {
            base.Awake();
            Grid = transform.Find("content/Scroll View/grid").GetComponent<UIGrid>();
            scroll = transform.Find("content/Scroll View").GetComponent<UIScrollView>();
            panel = scroll.GetComponent<UIPanel>();
            lbl_time = transform.Find("content/lbl_time/lbl_time").GetComponent<UILabel>();

            // Rows are built only here, once per instance, so the rank list is read when the
            // prefab is created and not on each Show.
            RefreshData();
        }

        public override void Enter()
        {
            base.Enter();
            Show();
        }
        public override void Exit()
        {
            base.Exit();
            Out();
        }

        public override void Show()
        {
            base.Show();

            // Invoke looks the method up by its name string, so renaming CheckLocalMark requires
            // updating this string too.
            Invoke("CheckLocalMark", 0.01f);
        }

        public void onClickBtn_Exit()
        {
            BackView();
        }

        public void RefreshData()
        {
            // Days left in the current month, e.g. day 12 of a 30-day month gives 18.
            lbl_time.text = (DateTime.DaysInMonth(GameUtil.GetNowDateTime().Year, GameUtil.GetNowDateTime().Month) - GameUtil.GetNowDateTime().Day) + "";

            children = new List<Transform>();
            tweenList = new List<UITweener>();

            RankList = PlayRankHelper.Instance.GetRankList();
            // The first grid child serves as the template for extra rows and must exist before
            // RefreshData runs.
            Transform Template = Grid.transform.GetChild(0);
            int childCount = Grid.transform.childCount;
            for (int i = 0, length = RankList.Count; i < length; i++)
            {
                Transform item;
                // Existing children are reused, and only ranks beyond them get a cloned row.
                if (i >= childCount)
                {
                    item = NGUITools.AddChild(Grid.gameObject, Template.gameObject).transform;
                }
                else
                {
                    item = Grid.GetChild(i);
                }

                children.Add(item);
                tweenList.Add(item.GetComponent<UITweener>());

                var Info = RankList[i] as Dictionary<string, object>;

                Transform mark = item.Find("mark");
                mark.gameObject.SetActive(false);

                UISprite bg = item.Find("bg").GetComponent<UISprite>();
                UISprite rank_icon = item.Find("Container/rank_icon").GetComponent<UISprite>();
                UILabel lbl_rankName = item.Find("Container/lbl_rankName").GetComponent<UILabel>();
                UISprite reward1_icon = item.Find("Container/reward1/icon").GetComponent<UISprite>();
                UILabel reward1_val = item.Find("Container/reward1/Label").GetComponent<UILabel>();
                UISprite reward2_icon = item.Find("Container/reward2/icon").GetComponent<UISprite>();
                UILabel reward2_val = item.Find("Container/reward2/Label").GetComponent<UILabel>();

                UIWidget container = item.Find("Container").GetComponent<UIWidget>();

                bg.spriteName = "rank_bg";
                rank_icon.spriteName = Info["image"] as string;
                lbl_rankName.text = (Info["name"] as string) + (Info["lv"] as string);
                reward1_icon.spriteName = SkyTools.getPropIcon(1001);
                reward2_icon.spriteName = SkyTools.getPropIcon(1002);
                reward1_val.text = "x" + Info["gold"].ToString();
                reward2_val.text = "x" + Info["diamond"].ToString();
                // Heights grow with rank index: with 10 ranks and the default bounds, row 5 gets
                // Lerp(510, 552, 0.5) = 531. The last row gets 548 (0.9 of the way), never the
                // full maxHeight.
                container.height = Mathf.RoundToInt(Mathf.Lerp(minHeight, maxHeight, (float)i / (float)length));
            }

            // Surplus rows from index RankList.Count upward are destroyed, and the i > 0 bound
            // always keeps child 0, the template.
            for (int i = childCount - 1, length = RankList.Count; i >= length && i > 0; i--)
            {
                Destroy(Grid.transform.GetChild(i).gameObject);
            }
            Grid.Reposition();
        }

        private void CheckLocalMark()
        {
            //清理旧状态
            children[curLvelIndex].Find("bg").GetComponent<UISprite>().spriteName = "rank_bg";
            children[curLvelIndex].Find("mark").gameObject.SetActive(false);

            //取得段位信息
            var rank = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
            // Reference comparison again: only the very dictionary stored in RankList matches the
            // one GetRankInfo returned.
            int nextIndex = RankList.FindIndex((c) => { return c == rank; });
            // If the rank is not found, the old highlight stays cleared, the scroll position is
            // left as is and the animation still starts from the previous index.
            if (nextIndex >= 0)
            {
                curLvelIndex = nextIndex;
                children[curLvelIndex].Find("bg").GetComponent<UISprite>().spriteName = "rank_bg_self";
                children[curLvelIndex].Find("mark").gameObject.SetActive(true);
                children[curLvelIndex].Find("mark/head_icon").GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);

                scroll.ResetPosition();
                Vector3 pos = scroll.transform.localPosition;
                pos.x -= children[curLvelIndex].transform.localPosition.x;
                // minX is the furthest left the content may move, e.g. cellWidth 200, 10 rows and
                // a view 800 wide give -(2000 - 800) = -1200. Rows near the end therefore clamp
                // instead of scrolling past the last cell.
                float minX = -(Grid.cellWidth * children.Count - panel.GetViewSize().x);
                pos.x = pos.x < minX ? minX : pos.x;
                scroll.transform.localPosition = pos;
                // The clip offset mirrors the moved transform so the clipping region follows the
                // content.
                panel.clipOffset = new Vector2(-pos.x, 0);
            }

            PlayAnimation();
        }

        private void PlayAnimation()
        {
            // count is how many cells fit in the view, rounded up, e.g. 800 / 200 = 4.
            int count = Mathf.CeilToInt(panel.GetViewSize().x / Grid.cellWidth);
            int index = curLvelIndex;
            // Near the end the start index is pulled back so a full screen animates: with 10 rows,
            // count 4 and current row 8, index becomes 6 and rows 6 to 9 play. Otherwise rows
            // index through index + count inclusive play, one more than fit.
            index = index + count >= children.Count ? (children.Count - count): index;
            int maxIndex = index + count;
            for (int i = index, length = children.Count; i < length && i <= maxIndex; i++)
            {
                // Each row's first UITweener must be a TweenPosition for this cast to yield a
                // usable tween.
                var tween = tweenList[i] as TweenPosition;
                // Pinning from.x and to.x to the row's current x keeps the grid layout, so only
                // the other axes animate.
                tween.from.x = tween.transform.localPosition.x;
                tween.to.x = tween.transform.localPosition.x;
                // Rows start secWait apart, which is 0.05 s per step by default.
                tween.delay = (i - index) * secWait;
                tween.ResetToBeginning();
                tween.PlayForward();
            }
        }
    }
}
