/*
 * Drives the grass field upgrade screen. It is a singleton NGUI view that reads the level, upgrade
 * state, costs and finish time from GrassUpManager and passes button clicks to GrassUpCtrl.
 * Refresh lights the grass pieces below the current level, moves the top piece onto the current
 * slot and chooses between the upgrade and speed-up buttons by state. While the state is 2,
 * FixedUpdate redraws the countdown through UpdateInfo. A level exactly one above the level saved
 * in PlayerPrefs counts as a fresh upgrade: Refresh saves the new level, UpGrassSuccess plays the
 * leaf effect, and FinishAnim restores the weight labels afterwards.
 */
using QFramework;
using System;
using UnityEngine;

namespace Sky.Privirex
{
    public class GrassUpView : IView
    {

        private static GrassUpView instance;
        public static readonly string PrefabName = "GrassUp";
        /// <summary>
        /// 界面单例(外部只可读，内部可修改)
        /// </summary>
        public static GrassUpView Instance
        {
            get
            {
                // Created lazily from the prefab named by PrefabName on first access; later reads
                // return the same view.
                if (instance == null)
                {
                    instance = InitInstance<GrassUpView>(GrassUpView.PrefabName);
                }
                return instance;
            }
        }

        private GrassUpCtrl ctrl { get { return GrassUpCtrl.Instance; } }

        public GameObject btnUp;

        public GameObject btnSpeed;

        public GameObject levelMax;

        public GameObject par_leaf;

        public GameObject[] childGrass;

        public GameObject topGrass;

        public GameObject topGrassAnim;

        DateTime finishTime;

        /// <summary>
        /// Loaded from PlayerPrefs in Refresh and not overwritten there, so FinishAnim can still
        /// subtract the old level's weight after the new level has been saved.
        /// </summary>
        int lastGrassLevel;//点击升级玩没返回前的上一次等级

        int curGrasslevel;

        public override void Enter()
        {
            base.Enter();
            UmengHelper.EnterGrassUpView();
            ctrl.ShowView();
            gameObject.SetActive(true);
        }
        public override void Show()
        {
            base.Show();
        }
        public override void Exit()
        {
            gameObject.SetActive(false);
            base.Exit();

            Out();
        }
        private void FixedUpdate()
        {
            // Runs every physics step, so the countdown text, fee and progress bar track the clock
            // while an upgrade is in progress.
            if(QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 2)
            {
                UpdateInfo();
            }
        }
        public void SetTopGrass()
        {
            topGrass.transform.Find("group").gameObject.SetActive(true);
            
            topGrass.transform.Find("group/blood").GetComponent<UILabel>().text = QSingleton<GrassUpManager>.Instance.GrassLevelInfoDic[curGrasslevel].weight + string.Empty;
            // GrassLevelInfoDic is keyed by level and 10 is treated as the top. Below it, the
            // label shows the gain to the next level; for example, weights 300 and 450 give
            // "+150".
            if (curGrasslevel < 10)
            {
                topGrass.transform.Find("group/addnum").GetComponent<UILabel>().text = "+" + (QSingleton<GrassUpManager>.Instance.GrassLevelInfoDic[curGrasslevel+1].weight- QSingleton<GrassUpManager>.Instance.GrassLevelInfoDic[curGrasslevel].weight);
            
            }
            else
            {
                // At the top level there is no entry for level 11, so the next-level labels are
                // hidden rather than computed.
                topGrass.transform.Find("group/nextlevel").gameObject.SetActive(false);
                topGrass.transform.Find("group/addnum").gameObject.SetActive(false);
            }
        }
        public void Refresh()
        {
            lastGrassLevel = PlayerPrefsManager.getVal<int>("LastGrassLevel",1);
            curGrasslevel = QSingleton<GrassUpManager>.Instance.CurGrassState.curLevel;
            // Only indices 1 to cur-1 are activated and the top piece sits on childGrass[cur], so
            // the array needs cur+1 entries and index 0 is never used. Level 4 lights 1 to 3 and
            // puts the top on slot 4.
            for (int i = 1; i < curGrasslevel; i++)
                childGrass[i].SetActive(true);
            topGrass.transform.localPosition = new Vector3(childGrass[curGrasslevel].transform.localPosition.x, childGrass[curGrasslevel].transform.localPosition.y, childGrass[curGrasslevel].transform.localPosition.z);
            // The weight group and animation start hidden; SetTopGrass or FinishAnim shows them
            // again.
            topGrass.transform.Find("group").gameObject.SetActive(false);
            topGrassAnim.SetActive(false);
            if (QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 1 || QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 3 || QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 4)
            {
                // Example: a saved level of 3 and a current level of 4 plays the animation and
                // saves 4, so the next Refresh at level 4 only sets the labels.
                if (lastGrassLevel == (curGrasslevel - 1))
                {
                    PlayerPrefsManager.setVal<int>("LastGrassLevel", curGrasslevel);
                    UpGrassSuccess();//播放升级动画
                }
                else
                    SetTopGrass();//正常设置当前草秤重量
            }
                
            else if (QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 2)
            {
                SetTopGrass();
            }

            // Level 10 replaces both buttons with the max-level marker, whatever the upgrade state
            // is.
            if (QSingleton<GrassUpManager>.Instance.CurGrassState.curLevel == 10)
            {
                btnUp.SetActive(false);
                btnSpeed.SetActive(false);
                levelMax.SetActive(true);
            }
            else
            {
                levelMax.SetActive(false);
                if (QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 1 || QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 3)
                {
                    btnUp.SetActive(true);
                    btnSpeed.SetActive(false);
                    // Only the first cost entry is shown; an empty cost list leaves the old fee
                    // and icon on the button.
                    if (QSingleton<GrassUpManager>.Instance.CurGrassState.nextLevelCost.Count > 0)
                    {
                        btnUp.transform.Find("fee").GetComponent<UILabel>().text = QSingleton<GrassUpManager>.Instance.CurGrassState.nextLevelCost[0].num + string.Empty;
                        btnUp.transform.Find("icon").GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(QSingleton<GrassUpManager>.Instance.CurGrassState.nextLevelCost[0].id);
                    }
                }
                else if (QSingleton<GrassUpManager>.Instance.CurGrassState.curUpState == 2)
                {
                    btnUp.SetActive(false);
                    btnSpeed.SetActive(true);
                    UpdateInfo();
                }
            }
        }
        public void UpdateInfo()
        {
            finishTime = GameUtil.CovertIntDateTime(QSingleton<GrassUpManager>.Instance.CurGrassState.finishTime);
            btnUp.SetActive(false);
            btnSpeed.SetActive(true);
            DateTime now = GameUtil.GetNowDateTime();
            TimeSpan span = finishTime.Subtract(now);
            string timeText = string.Empty;
            if (span.Days > 0)
            {
                // The format gets coarser as the time shrinks: 1 day 5 h shows days and hours, 2 h
                // shows hh:mm:ss, 4 min shows mm:ss, and under a minute shows ss. Negative seconds
                // are clamped to 0.
                timeText = string.Format("{0}天{1}小时", span.Days, span.Hours);
            }
            else if (span.Hours > 0)
            {
                timeText = string.Format("{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
            }
            else if (span.Minutes > 0)
            {
                timeText = string.Format("{0:00}:{1:00}", span.Minutes, span.Seconds);
            }
            else
            {
                int Temp = Math.Max(span.Seconds, 0);
                timeText = string.Format("{0:00}", Temp);
            }
            // The cast truncates the minutes before integer division, giving one diamond per
            // started five minutes plus one. 12.5 min gives 12/5+1 = 3; an overdue span of -3.2
            // min gives 0+1 = 1.
            int needDiamond = (int)span.TotalMinutes / 5 + 1;

            btnSpeed.transform.Find("fee").GetComponent<UILabel>().text = needDiamond + string.Empty;
            int gl = QSingleton<GrassUpManager>.Instance.CurGrassState.curLevel + 1;
            // The progress is measured against the next level's timeCost. A timeCost of 600 with
            // 150 seconds left fills 0.75.
            btnSpeed.transform.Find("process").GetComponent<UISprite>().fillAmount = 1 - ((float)span.TotalSeconds) / QSingleton<GrassUpManager>.Instance.GrassLevelInfoDic[gl].timeCost;
            btnSpeed.transform.Find("time").GetComponent<UILabel>().text = timeText;
        }
        public void UpGrassSuccess()
        {
            #region -->飘草
            // Two leaf effects are parented to the top piece at ±50, and the left one is mirrored
            // through a negative x scale.
            GameObject part = Instantiate(par_leaf, topGrass.transform);
            part.transform.localPosition = new Vector3(50, 0);
            part.transform.localScale = new Vector3(1, 1, 1);
            GameObject part2 = Instantiate(par_leaf, topGrass.transform);
            part2.transform.localPosition = new Vector3(-50, 0);
            part2.transform.localScale = new Vector3(-1, 1, 1);
            topGrassAnim.SetActive(true);
            // Invoke finds FinishAnim by its string name, so renaming that method silently stops
            // the animation from finishing.
            Invoke("FinishAnim", 0.7f);
            #endregion
        }
        private void FinishAnim()
        {
            // The capacity gain shown is the current level's weight minus the weight of the level
            // saved before the upgrade.
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush("草场升级成功,容量+" + (QSingleton<GrassUpManager>.Instance.GrassLevelInfoDic[curGrasslevel].weight - QSingleton<GrassUpManager>.Instance.GrassLevelInfoDic[lastGrassLevel].weight), Root);
            topGrass.transform.Find("group").gameObject.SetActive(true);
            topGrassAnim.SetActive(false);
            SetTopGrass();
        }

        public void OnClickGrassUpBtn()
        {
            UmengHelper.ClickGrassUp();
            Debug.LogError(QSingleton<GrassUpManager>.Instance.CurGrassState.nextLevelCost[0].num+" / "+ NetworkGameData.Users.gold);
            // If gold is short, the ads popup for the gold entrance opens instead of the upgrade
            // request.
            if (!QSingleton<GrassUpManager>.Instance.CheckIsMoneyEnough())
            {
                AdsPopupTips((int)AdsViewCtrl.EntranceType.GrassUpGold);
            }
            else
            {
                ctrl.GrassUpBtn();
            }
        }
        public void OnClickGrassUpSpeed()
        {
            UmengHelper.ClickGrassUpSpeed();
            finishTime = GameUtil.CovertIntDateTime(QSingleton<GrassUpManager>.Instance.CurGrassState.finishTime);
            DateTime now = GameUtil.GetNowDateTime();
            TimeSpan span = finishTime.Subtract(now);
            // Uses the same cost formula as UpdateInfo, so the diamonds checked here match the fee
            // on the button; change both together.
            int needDiamond = (int)span.TotalMinutes / 5 + 1;
            if (needDiamond > NetworkGameData.Users.diamond)
            {
                AdsPopupTips((int)AdsViewCtrl.EntranceType.GrassUpDiamond);
            }
            else
                ctrl.GrassUpSpeed();
        }
    }
}
