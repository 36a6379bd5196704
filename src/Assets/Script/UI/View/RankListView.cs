/*
 * Hosts the ranking screen: a recycled scroll list of rows, a two-way ranking-type switch, season
 * and today tabs, and a summary of the local player's own rank. Enter and Exit hand off to
 * RankListCtrl, which supplies row data through SetRankListItem whenever the UIWrapContent
 * initialises a row. The chosen ranking type is kept in PlayerPrefs under rankListType, with 1 as
 * the default, and Show restores the label colours and switch position from it. Show then resets
 * the tabs to season, and InitView rewinds the scroll list and refreshes its children.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Sky;

namespace Sky.Privirex
{
    public class RankListView: IView
    {
        public static readonly string PrefabName = "RankList";
        /// <summary>
        /// Set when the object is constructed. The getter creates nothing, so Instance is null
        /// until the view exists.
        /// </summary>
        private static RankListView instance;
        public static RankListView Instance
        {
            get {
                return instance;
            }
            private set { instance = value; }
        }
        private RankListView() {
            Instance = this;
        }
        public UIScrollView rankListScroll;
        public UIWrapContent rankListWrap;
        public TweenPosition btnMove;
        public UILabel[] lblTypes;
        public UILabel lbl_name;
        public UILabel lbl_level;
        public UILabel lbl_score;
        public UILabel lbl_rank;
        public UISprite my_icon;
        public GameObject tabSeasonUnCheck;
        public GameObject tabSeasonChecked;
        public GameObject tabTodayUnCheck;
        public GameObject tabTodayChecked;
        public GameObject level;
        public GameObject score;
        public GameObject win;
        public UILabel lbl_win;

        protected override void Awake()
        {
            base.Awake();
            // Every row the wrap content initialises or recycles goes through OnInitRankListItem.
            rankListWrap.onInitializeItem += OnInitRankListItem;
            rankListScroll.onMomentumMove += OnDragging;
        }

        private void OnDragging() {
        }

        /// <summary>
        /// Reads the controller singleton on each access instead of caching it.
        /// </summary>
        private RankListCtrl ctrl
        {
            get {
                return RankListCtrl.Instance;
            }
        }

        private void OnInitRankListItem(UnityEngine.GameObject obj, int index, int realIndex)
        {
            // A row without an IMsg component gets a RankListItem added once. realIndex, not the
            // recycled child index, selects the row's data.
            IMsg item = obj.GetComponent<IMsg>();
            if (item == null){
                item = obj.AddComponent<RankListItem>();
            }
            ctrl.SetRankListItem(item, realIndex);
        }
        /// <summary>
        /// Enter and Exit only delegate to the controller and do not call the base methods.
        /// </summary>
        public override void Enter()
        {
            ctrl.ShowView();
        }

        public override void Exit()
        {
            ctrl.OutView();
        }

        public override void Show() {
            base.Show ();
            // For type 1, the first label is white and the second uses the 183/111/66 tint. Type 2
            // swaps them and plays the switch tween forward to match the saved state.
            if(PlayerPrefsManager.getVal<int>("rankListType", 1) == 1) {
                lblTypes[0].color = new Color(1f, 1f, 1f);
                lblTypes[1].color = new Color(183.0f/255, 111.0f/255, 66.0f/255, 1f);
            }else {
                lblTypes[0].color = new Color(183.0f/255, 111.0f/255, 66.0f/255, 1f);
                lblTypes[1].color = new Color(1f, 1f, 1f);
                btnMove.Play();
            }
            TabReset();
            
            // RefreshData
            InitView();
        }

        public override void Out () {
            base.Out ();
        }

        public void onClickExit()
        {
            Debuger.Log("onClickExit");
            BackView();
        }

        #region Wrap处理列表
        public void InitView() {
            ResetScrollView();
            RefreshWrapChildData();
        }

        public void ResetScrollView()
        {
            // Spring is disabled first so that an ongoing spring movement does not pull the panel
            // away from the reset position. Position and clipOffset are zeroed together so the
            // panel stays aligned with its contents.
            rankListScroll.DisableSpring();
            rankListScroll.transform.localPosition = Vector3.zero;
            rankListScroll.panel.clipOffset = Vector3.zero;
            rankListWrap.ResetChildPositions();
        }

        /// <summary>
        /// Sets the range of indices that UIWrapContent will hand out to rows.
        /// </summary>
        public void SetWrapLimit(int min, int max)
        {
            rankListWrap.minIndex = min;
            rankListWrap.maxIndex = max;
        }

        public void RefreshWrapChildData()
        {
            rankListWrap.RefreshChildData();
        }
        #endregion
        
        //切换排行标签值
        public void OnClickSwitch(Vector3 from, Vector3 to, Vector3 movePos) {
            // If movePos matches from, the switch was at the type-1 end, so it moves to type 2 and
            // plays forward. If it matches to, it plays in reverse back to type 1. The controller
            // is notified in every case.
            if(movePos.x == from.x) {
                PlayerPrefsManager.setVal<int>("rankListType", 2);
                btnMove.Play();
                lblTypes[1].color = new Color(1f, 1f, 1f);
                lblTypes[0].color = new Color(183.0f/255, 111.0f/255, 66.0f/255, 1f);
            }
            if(movePos.x == to.x) {
                PlayerPrefsManager.setVal<int>("rankListType", 1);
                btnMove.Play(false);
                lblTypes[0].color = new Color(1f, 1f, 1f);
                lblTypes[1].color = new Color(183.0f/255, 111.0f/255, 66.0f/255, 1f);
            }
            ctrl.OnSwitchBtn();
        }        
        
        public void SetMyRankInfo( int rankValue, int winCount,int rankType) {
            (lbl_rank as UIWidget).gameObject.SetActive(true);
            // Zero or a negative value is shown as 100+; for example, 7 shows 7.
            if(rankValue <= 0) {
                lbl_rank.text = "100+";
            }else {
                lbl_rank.text = rankValue + "";
            }
            if (rankType == 1)//积分
            {
                score.SetActive(true);
                win.SetActive(false);
                level.SetActive(true);                
                var RankInfo = SkyTools.GetRankInfo(NetworkGameData.Users.exp);
                var rankList = PlayRankHelper.Instance.GetRankList();
                // Uses the same target-score rule as RankListItem: the current rank's score, or
                // 99999 for the last rank or when no reference match is found.
                int curRankIndex = rankList.FindIndex(c => c == (object)RankInfo);
                if (curRankIndex >= 0 && curRankIndex < rankList.Count-1)
                {
                    lbl_score.text = NetworkGameData.Users.exp + "/" + (rankList[curRankIndex] as Dictionary<string, object>)["score"];                    
                }
                else
                {
                    lbl_score.text = NetworkGameData.Users.exp + "/" + "99999" ;
                }                              
                lbl_level.text = (RankInfo["name"] as string) + (RankInfo["lv"] as string);
            }
            else
            {
                score.SetActive(false);
                win.SetActive(true);
                level.SetActive(false);
                lbl_win.text = winCount + "";
            }
            // Icon and name come from the local player for both ranking types.
            my_icon.spriteName = SkyTools.getPropIcon(NetworkGameData.Users.headId);
            lbl_name.text = NetworkGameData.Users.nickName;
        }

        /// <summary>
        /// Each tab click shows its checked object and hides its unchecked one, does the opposite
        /// for the other tab, and then tells the controller which tab is active.
        /// </summary>
        public void OnClickBtnSeason() {
            tabSeasonUnCheck.SetActive(false);
            tabSeasonChecked.SetActive(true);
            tabTodayUnCheck.SetActive(true);
            tabTodayChecked.SetActive(false);
            ctrl.OnCheckedSeasonTab();
        }
        public void OnClickBtnToday() {
            tabSeasonUnCheck.SetActive(true);
            tabSeasonChecked.SetActive(false);
            tabTodayUnCheck.SetActive(false);
            tabTodayChecked.SetActive(true);
            ctrl.OnCheckedTodayTab();
        }
        
        /// <summary>
        /// Puts the tabs back to season checked, which Show does every time.
        /// </summary>
        public void TabReset() {
            tabSeasonUnCheck.SetActive(false);
            tabSeasonChecked.SetActive(true);
            tabTodayUnCheck.SetActive(true);
            tabTodayChecked.SetActive(false);
        }
    }
}
