/*
 * Renders one mission record as a row and turns a click into the matching action. Assigning Item
 * fills the labels and shows the survival-score slot. It then shows one slot per prop award,
 * re-lays the award grid, and styles the button by the record's state. onClickGet either opens the
 * view tied to the mission type or asks MissionMgr to claim the reward, and in both cases reports
 * to UmengHelper based on MissionView's current tab. The row keeps no state beyond the record it
 * was last given.
 */
using QFramework;
using UnityEngine;

namespace Sky.Privirex
{
    public class Mission_Item : MonoBehaviour
    {

        /// <summary>
        /// Assigning this field directly skips the UI update that the Item setter performs.
        /// </summary>
        public tbl_mission_info_Item item;
        public UILabel title;//任务名称
        public UILabel desc;//任务的描述
        public UILabel require;//进度 / 要求

        /// <summary>
        /// Prop awards use slots 1 onward, so the array needs at least one more slot than any
        /// record's award list, and each slot's first child must carry a UILabel.
        /// </summary>
        public GameObject[] award;//任务的奖励 0是生存分数 
        public GameObject button;

        #region 任务状态
        /// <summary>
        /// Indexed directly by item.state, so only state values 0 to 2 are valid here.
        /// </summary>
        private static readonly string[] MissionStateText = new string[] {
        "已完成", "前往", "领取"
    };

        public tbl_mission_info_Item Item {
            get { return item; }
            set {
                item = value;
                // 设置任务各控件
                if (title != null) {
                    title.text = item.title;
                }
                if (desc != null) {
                    desc.text = item.desc;
                }

                if (require != null) {
                    // Progress is capped at the requirement; e.g. myrequire 7 with require 5 shows
                    // 进度 5/5.
                    require.text = "进度 " + Mathf.Min (item.myrequire, item.require) + "/" + item.require;
                }

                //设置按钮颜色及可点击状态
                //1. 设置奖励显示
                if (item.alive_score != 0) {
                    GameObject tmpG = award [0];
                    tmpG.GetComponent<propInfoIcon> ().Id = 1004;    //生存分数
                    tmpG.transform.GetChild (0).GetComponent<UILabel> ().text = "+" + item.alive_score;
                    tmpG.SetActive (true);
                } else {
                    award [0].SetActive (false);
                }

                //先清除
                for (int i = 1; i < award.Length; i++) {
                    // Slots 1 and up are hidden first, so a reused row does not keep awards from a
                    // previous record.
                    award [i].SetActive (false);
                }
               
                if (award != null && item.Propawards.array.Count > 0) {
                    // Runs from 1 to Count inclusive, mapping prop i-1 to slot i; e.g. two props
                    // fill slots 1 and 2.
                    for (int i = 1; i < item.Propawards.array.Count + 1; i++) {
                        GameObject tmpG = award [i];
                        tmpG.SetActive (true);
                        tmpG.GetComponent<propInfoIcon> ().Id = item.Propawards.array [i - 1].propId;
                        tmpG.transform.GetChild (0).GetComponent<UILabel> ().text = "+" + item.Propawards.array [i - 1].count.ToString ();
                    }
                }

                //调整appear位置
                if (award.Length > 0) {
                    // The grid is the parent of award[0] and is re-laid after the slots were
                    // toggled.
                    award [0].transform.parent.GetComponent<UIGrid> ().Reposition ();
                }

                // GETAWARD only disables the button and leaves normalSprite as the last state set
                // it.
                switch ((MissionState)(item.state)) {
                    case MissionState.UNFINISHED:
                        button.GetComponent<UIButton> ().normalSprite = buttonBlueStr;
                        // Unfinished mission_type 3 rows get the blue sprite but cannot be
                        // clicked.
                        if (item.mission_type == 3) {
                            button.GetComponent<UIButton> ().isEnabled = false;
                        } else {
                            button.GetComponent<UIButton> ().isEnabled = true;
                        }
                        break;
                    case MissionState.FINISHED:
                        button.GetComponent<UIButton> ().normalSprite = buttonGreenStr;
                        button.GetComponent<UIButton> ().isEnabled = true;

                        break;
                    case MissionState.GETAWARD:
                        button.GetComponent<UIButton> ().isEnabled = false;
                        break;
                }

                button.transform.Find ("Label").GetComponent<UILabel> ().text = MissionStateText [item.state];
            }
        }

        #endregion

        #region 点击事件
        public void onClickGet ()
        {
           
            // Acts on the state captured when Item was last set; it is not re-read from
            // MissionMgr.
            switch ((MissionState)(item.state)) {

                case MissionState.UNFINISHED:
                    // Types with no case here open no view, yet the tab statistics below still
                    // run.
                    switch (item.mission_type) {
                        case 4:
                        case 5:
                            ViewManager.JumpTo (ChestView.PrefabName, ViewType.hideTitle);    //抽同款道具
                            break;
                        case 6:
                            ViewManager.JumpTo (IapShopView.PrefabName, ViewType.levitate);    //内购
                            break;
                     
                        case 7:
                            ViewManager.JumpTo (ShareHandler.PrefabName, ViewType.hideTitle);    //分享
                            break;
                        //狼(灰兔子火狗)的击杀 就只是进入游戏
                        case 8:   
                        case 9:  
                        case 10:  
                        case 12:  
                        case 13:   
                        case 14:   
                        case 15:   
                        case 16: 
                        case 18:  
                            ViewManager.JumpTo (ModelChooseView.PrefabName, ViewType.fortune_back);    //进入游戏  
                            break;
    
                        case 11:
                            ViewManager.JumpTo (ChallengeView.PrefabName, ViewType.fortune_back);    //进入游戏
                            break;
                           
                        case 17:
                            ViewManager.JumpTo (SocialView.PrefabName, ViewType.hideTitle);    //加好友
                            break;
                        case 21:    
                            AdsView.Instance.enterName = "AdsMission";
                            ViewManager.JumpTo (AdsView.PrefabName, ViewType.levitate); 
                            break;
                    }
                   
                    //统计友盟数据
                    switch ((Mission_tab_TYPE)(MissionView.Instance.Tab_type)) {
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY:
                           
                            UmengHelper.DailyMissionForward ();   
                            break;
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT:
                           
                            UmengHelper.AchievementForward ();   
                            break;
                    }

                    break;
                case MissionState.FINISHED:
                    Debuger.Log ("onClickGet " + item.id);
                    // The statistics below are sent as soon as the request goes out, before
                    // receiveTakeMissionRewardsResp knows whether the claim succeeded.
                    QSingleton<MissionMgr>.Instance.sendTakeMissionRewardsReq (item.id);

                    //成功领取后统计数据
                    switch ((Mission_tab_TYPE)(MissionView.Instance.Tab_type)) {
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_EVERYDAY:
                            switch (item.mission_type) {
                                //只有每日任务的领取几可以，每日任务宝箱 不是领取 而是打开
                                case 1:
                                    // Type 1 records report their require value.
                                    UmengHelper.DailyMissionOpenTreasure (item.require);  
                                    break;
                                default:
                                    UmengHelper.DailyMissionAwards ();   
                                    break;
                            }

                            break;
                        case Mission_tab_TYPE.MISSION_TAB_TYPE_ACHIEVEMENT:
                            UmengHelper.AchievementAwards ();   
                            break;
                    }

                    break;
                case MissionState.GETAWARD:
                    //不可点击
                    break;   
            }
        }
        #endregion

        // Use this for initialization
        void Start ()
        {
        }
        // Update is called once per frame
        void Update ()
        {
        
        }
        #region 按钮
        /// <summary>
        /// Sprite names assigned to normalSprite for unfinished and finished rows.
        /// </summary>
        private const string buttonBlueStr = "icon_btn_blue";
        private const string buttonGreenStr = "icon_btn_green";
        #endregion
    }
}
