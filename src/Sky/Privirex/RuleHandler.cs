/*
 * Shows a rules panel with each sheep's star rating, name, icon and three stats read from
 * sheepInfo.json, plus a two-position switch for the guide UI. Awake caches the widgets of each
 * child of the sheeps grid into parallel lists in child order. RefreshData writes entry sheepN
 * into index N-1 of those lists, so grid order and json keys must line up. Each Show refreshes the
 * data and then staggers the icon tweens, and the switch's tween and label tints follow Guide's
 * stored guide UI state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Sky;

namespace Sky.Privirex
{
    public class RuleHandler : IView
    {
        public static readonly string PrefabName = "Rule";

        private static RuleHandler instance;
        /// <summary>
        /// Created on first access by InitInstance with the "Rule" prefab name, then reused.
        /// </summary>
        public static RuleHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = InitInstance<RuleHandler>(PrefabName);
                }

                return instance;
            }
        }


        UIGrid Grid;
        List<UIGrid> starGrids;
        List<UISprite> sheepIcons;
        List<UILabel> lbl_names, lbl_powers, lbl_volecitys, lbl_scores;
        List<UITweener> tweens;

        TweenPosition btn_moveBtn;
        UISprite moveBtnSprite;
        public UILabel openTeach, closeTeach;

        private RuleHandler() { }

        /// <summary>
        /// All seven lists get one entry per grid child at the child's index. Every child needs the
        /// stars, sheep_icon, lbl_name and desc_* paths, and its icon needs a UITweener.
        /// RefreshData runs here so the rows are filled before the first Show.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            Grid = transform.Find("content/sheeps").GetComponent<UIGrid>();
            btn_moveBtn = transform.Find("content/btn_guideSwitch/moveBtn").GetComponent<TweenPosition>();
            moveBtnSprite = transform.Find("content/btn_guideSwitch/moveBtn").GetComponent<UISprite>();

            starGrids = new List<UIGrid>();
            sheepIcons = new List<UISprite>();
            lbl_names = new List<UILabel>();
            lbl_powers = new List<UILabel>();
            lbl_volecitys = new List<UILabel>();
            lbl_scores = new List<UILabel>();
            tweens = new List<UITweener>();

            for (int i = 0, count = Grid.transform.childCount; i < count; i++)
            {
                Transform child = Grid.transform.GetChild(i);
                UIGrid star = child.Find("stars").GetComponent<UIGrid>();
                UISprite icon = child.Find("sheep_icon").GetComponent<UISprite>();
                UILabel lbl_name = child.Find("lbl_name").GetComponent<UILabel>();
                UILabel lbl_power = child.Find("desc_power/lbl_Val").GetComponent<UILabel>();
                UILabel lbl_volecity = child.Find("desc_volecity/lbl_Val").GetComponent<UILabel>();
                UILabel lbl_score = child.Find("desc_score/lbl_Val").GetComponent<UILabel>();
                starGrids.Add(star);
                sheepIcons.Add(icon);
                lbl_names.Add(lbl_name);
                lbl_powers.Add(lbl_power);
                lbl_volecitys.Add(lbl_volecity);
                lbl_scores.Add(lbl_score);
                tweens.Add(icon.GetComponent<UITweener>());
            }

            RefreshData();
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
            base.Show();
            RefreshData();
            StartCoroutine(ShowSheepAnim());
        }

        public override void Out()
        {
            base.Out();
        }

        public void OnClickExit()
        {
            BackView();
        }

        /// <summary>
        /// Sets the guide flags to level 0 before calling enterGuideMode(false), then hides the
        /// panel with Out rather than BackView.
        /// </summary>
        public void OnClickTeachLevel()
        {
            UmengHelper.TutorialEnter();
            Guide.bGuideLevel = true;
            Guide.guideLevel = 0;
            IngameGuide.enterGuideMode(false);
            Out();
        }

        /// <summary>
        /// The switch position is compared by exact x. At from, it stores state 0 and plays
        /// forward. At to, it stores state 1 and plays in reverse. Each case greys the opposite
        /// label, and any other x changes nothing.
        /// </summary>
        public void OnClickOpenGuide(Vector3 from, Vector3 to, Vector3 movePos)
        {
            if (movePos.x == from.x)
            {
                Guide.setGuideUIActive(0);
                btn_moveBtn.Play();
                openTeach.color = new Color(125f / 255f, 125f / 255f, 125f / 255f, 1);
                closeTeach.color = new Color(1, 1, 1, 1);

            }
            if (movePos.x == to.x)
            {
                Guide.setGuideUIActive(1);
                btn_moveBtn.Play(false);
                closeTeach.color = new Color(125f / 255f, 125f / 255f, 125f / 255f, 1);
                openTeach.color = new Color(1, 1, 1, 1);
            }
        }


        /// <summary>
        /// Keys run from sheep1 to sheepN, where N is the json's entry count, so N must not exceed
        /// the cached rows. The star, kg, velocity and score fields must be boxed long or the casts
        /// throw. The icon name comes from the index, not the json.
        /// </summary>
        void RefreshData()
        {
            Dictionary<string, object> json = GameUtil.getJson("sheepInfo.json");
            for (int i = 0, count = json.Count; i < count; i++)
            {
                Dictionary<string, object> sheep = json["sheep" + (i + 1)] as Dictionary<string, object>;
                long star = (long)sheep["star"];
                string name = sheep["name"] as string;
                string iconName = "sheep_" + (i + 1);
                long power = (long)sheep["kg"];
                long volecity = (long)sheep["velocity"];
                long score = (long)sheep["score"];

                UIGrid starGrid = starGrids[i];

                // The first star is the clone template, so the stars grid needs at least one
                // child. For example, 1 child and star 3 adds two clones, while 5 children and
                // star 2 destroys children 4, 3 and 2.
                GameObject star_obj = starGrid.transform.GetChild(0).gameObject;
                for (int j = starGrid.transform.childCount; j < star; j++)
                    NGUITools.AddChild(starGrid.gameObject, star_obj);

                for (int j = starGrid.transform.childCount; j > star; j--)
                    Destroy(starGrid.transform.GetChild(j - 1).gameObject);

                // Reposition is delayed because Destroy removes objects only at frame end, so an
                // immediate layout would still count the destroyed stars.
                starGrid.Invoke("Reposition", 0.01f);

                lbl_names[i].text = name;
                sheepIcons[i].spriteName = iconName;
                lbl_powers[i].text = power.ToString();
                lbl_volecitys[i].text = volecity.ToString();
                lbl_scores[i].text = score.ToString();
            }

            // State 1 plays the switch in reverse and any other state plays it forward, the same
            // mapping OnClickOpenGuide uses.
            btn_moveBtn.Play(Guide.getGuideUIActive() == 1 ? false : true);

            if (Guide.getGuideUIActive() == 0)
            {
                openTeach.color = new Color(125f / 255f, 125f / 255f, 125f / 255f, 1);
                closeTeach.color = new Color(1, 1, 1, 1);
            }
            else
            {
                closeTeach.color = new Color(125f / 255f, 125f / 255f, 125f / 255f, 1);
                openTeach.color = new Color(1, 1, 1, 1);
            }
        }


        /// <summary>
        /// Resetting first makes every opening replay from the start. With four icons, the tweens
        /// begin at 0.25, 0.30, 0.35 and 0.40 s.
        /// </summary>
        IEnumerator ShowSheepAnim()
        {
            for (int i = 0, count = tweens.Count; i < count; i++)
                tweens[i].ResetToBeginning();
            yield return new WaitForSeconds(0.2f);
            for (int i = 0, count = tweens.Count; i < count; i++)
            {
                yield return new WaitForSeconds(0.05f);
                tweens[i].PlayForward();
            }
        }
    }
}
