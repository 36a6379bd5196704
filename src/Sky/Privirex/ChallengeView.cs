/*
 * Drives the challenge screen, which shows one of three panels depending on the player's challenge
 * record. Show requests that record from ChallengeMgr. When the manager raises its Refresh event,
 * the handler copies ChallengeMgr's Myinfo into the Myinfo setter. The setter then picks the Free,
 * Join or Take state. Each state's enter method hides every panel in root and fills in one of
 * them. Button handlers send sign-up and reward requests or jump to matchmaking. Replies come back
 * through SignInChallengeCallBack and the TakeProp event, which Start subscribes to and OnDestroy
 * unsubscribes from.
 */
using MonsterLove.StateMachine;
using QFramework;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using yangyang.Type;

namespace Sky.Privirex
{
    public class ChallengeView : IView
    {
        public static readonly string PrefabName = "Challenge";
        /// <summary>
        /// Win and loss slot counts in the Join panel grids; the reset loops paint exactly this
        /// many sprites.
        /// </summary>
        private const int maxWin = 12;
        private const int maxLose = 3;
        public GameObject[] root;
        public GameObject btnJoin;
        public GameObject btnExit;

        /// <summary>
        /// MonsterLove state machine whose enter methods are found by name, so each
        /// ChallengeStatesX_Enter method must keep matching its enum value.
        /// </summary>
        StateMachine<ChallengeStates> mode_fsm;
        public ChallengeMyInfo myinfo;
        public ChallengeView()
        {
        }

        public override void Enter()
        {
            Debuger.Log("ChallengeView Enter");
            base.Enter();
            this.Show();
        }

        public override void Exit()
        {
            base.Exit();
            this.Out();
        }

        public override void Out()
        {
            base.Out();
        }

        public override void Show()
        {
            Debuger.Log("ChallengeView show");
            QSingleton<ChallengeMgr>.Instance.sendMyChallengeInfoReq();

            base.Show();
        }

        void Start()
        {
            Debuger.Log("ChallengeView start");

            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(
                ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString(), this.ChallengeViewEvent_Refresh);

            UniEventDispatcher.NotificationCenter.GetInstance().AddEventListener(
                ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_TakeProp.ToString(), this.ChallengeViewEvent_Take);

        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            Debuger.Log("ChallengeView Destroy");

            instance = null;
            QSingleton<ChallengeMgr>.Instance.SignInChallengeCallBack = null;

            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(
                ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_Refresh.ToString(),
                this.ChallengeViewEvent_Refresh);

            UniEventDispatcher.NotificationCenter.GetInstance().RemoveEventListener(
               ChallengeMgr_EVENT_Type.ChallengeMgr_EVENT_Type_TakeProp.ToString(),
               this.ChallengeViewEvent_Take);
        }


        protected override void Awake()
        {
            base.Awake();
            Debuger.Log("MissionView Awake");
            // Starts in ChallengeStatesNULL, so the first Myinfo assignment always counts as a
            // state change and runs an enter method.
            mode_fsm = StateMachine<ChallengeStates>.Initialize(this, ChallengeStates.ChallengeStatesNULL);

            // The manager calls back into this view after a sign-in request; OnDestroy clears this
            // again.
            QSingleton<ChallengeMgr>.Instance.SignInChallengeCallBack = SignInChallengeCallBack;
            instance = this;
        }
        //==index是0
        void ChallengeStatesFree_Enter()
        {
            Debuger.LogError("ChallengeStates_Free_Enter");
            // Hides all panels first, so only the panel chosen below stays visible.
            for (int i = 0; i < root.Length; ++i)
            {
                root[i].SetActive(false);
            }
            GameObject ob = root[(int)0];
            ob.SetActive(true);
            //set rules
            ob.transform.Find("rule1").GetComponent<UILabel>().text = QSingleton<ChallengeMgr>.Instance.Info.rule[0];
            ob.transform.Find("rule2").GetComponent<UILabel>().text = QSingleton<ChallengeMgr>.Instance.Info.rule[1];
            ob.transform.Find("rule3").GetComponent<UILabel>().text = QSingleton<ChallengeMgr>.Instance.Info.rule[2];
            //set awards
            ob.transform.Find("min_award/Grid").GetComponent<PropGrid>().Propawards = QSingleton<ChallengeMgr>.Instance.Info.awards[0];
            // Setting ChestLevel to 1 marks the minimum award as the first tier. First throws
            // InvalidOperationException if no icon in the grid has the chest item id, so each
            // award list needs a chest entry.
            ob.transform.Find("min_award/Grid").GetComponentsInChildren<propInfoIcon>().First(c => c.Id == (int)ItemType.ITEM_SP_CHEST).ChestLevel = 1;
            ob.transform.Find("max_award/Grid").GetComponent<PropGrid>().Propawards = QSingleton<ChallengeMgr>.Instance.Info.awards[QSingleton<ChallengeMgr>.Instance.Info.awards.Count - 1];
            // The last award tier's chest level equals the number of tiers. For example, with 5
            // entries in awards the maximum chest shows level 5.
            ob.transform.Find("max_award/Grid").GetComponentsInChildren<propInfoIcon>().First(c => c.Id == (int)ItemType.ITEM_SP_CHEST).ChestLevel = QSingleton<ChallengeMgr>.Instance.Info.awards.Count;
            //set jion deposit
            ob.transform.Find("btn_join/Label (6)").gameObject.SetActive(false);
            ob.transform.Find("btn_join/Label (5)").gameObject.SetActive(false);
            if (Myinfo.signFee == null)
            {
                ob.transform.Find("btn_join/Label (6)").gameObject.SetActive(true);
            }
            else
            {
                ob.transform.Find("btn_join/Label (5)").gameObject.SetActive(true);
                ob.transform.Find("btn_join/Label (5)/Label (4)").GetComponent<UILabel>().text = PropHelper.Instance.GetProp(Myinfo.signFee.propId).name + string.Empty + Myinfo.signFee.count;
            }

        }
        //==index是1
        void ChallengeStatesJoin_Enter()
        {
            for (int i = 0; i < root.Length; ++i)
            {
                root[i].SetActive(false);
            }
            GameObject ob = root[(int)1];
            ob.SetActive(true);
            // If no games have been played, only the join button shows and it sits at x -19. Once
            // any win or loss exists, the exit button also appears and join moves to x -200 so
            // both fit.
            if (Myinfo.failCount == 0 && Myinfo.winCount == 0)
            {
                btnJoin.SetActive(true);
                btnExit.SetActive(false);
                btnJoin.transform.localPosition = new Vector3(-19, -236, 0);
                btnJoin.transform.Find("Label (5)").GetComponent<UILabel>().text = localization.getValue(40);
            }
            else
            {
                btnJoin.SetActive(true);
                btnExit.SetActive(true);
                btnJoin.transform.localPosition = new Vector3(-200, -236, 0);
                btnJoin.transform.
                    Find("Label (5)").GetComponent<UILabel>().text = localization.getValue(41);
            }
            //reset all bg
            for (int i = 0; i < maxLose; ++i)
            {
                string path = string.Format("Label (2)/Grid/Sprite ({0})", i);
                ob.transform.Find(path).GetComponent<UISprite>().spriteName = "Challenge_loseBg";
            }

            for (int i = 0; i < maxWin; ++i)
            {
                string path = string.Format("Label (1)/Grid/Sprite ({0})", i);
                ob.transform.Find(path).GetComponent<UISprite>().spriteName = "Challenge_winbg";
            }
            //reset tip
            for (int i = 0; i < Myinfo.failCount; ++i)
            {
                string path = string.Format("Label (2)/Grid/Sprite ({0})", i);
                ob.transform.Find(path).GetComponent<UISprite>().spriteName = "Challenge_lose";
            }
            for (int i = 0; i < Myinfo.winCount; ++i)
            {
                string path = string.Format("Label (1)/Grid/Sprite ({0})", i);
                ob.transform.Find(path).GetComponent<UISprite>().spriteName = "Challenge_win";
            }
            ob.transform.Find("cur_award/Grid").GetComponent<PropGrid>().Propawards = Myinfo.curAwards;
            // The current chest level is one above the win count, so 0 wins gives level 1,
            // matching the minimum award shown in the Free panel.
            ob.transform.Find("cur_award/Grid").GetComponentsInChildren<propInfoIcon>().First(c => c.Id == (int)ItemType.ITEM_SP_CHEST).ChestLevel = Myinfo.winCount + 1;
            ob.transform.Find("next_award/Grid").GetComponent<PropGrid>().Propawards = Myinfo.moreAwards;
            // The next chest level is capped at the award tier count. With 5 tiers, 2 wins gives
            // min(3, 4) + 1 = 4, and 4 or more wins give 5, the maximum tier.
            ob.transform.Find("next_award/Grid").GetComponentsInChildren<propInfoIcon>().First(c => c.Id == (int)ItemType.ITEM_SP_CHEST).ChestLevel = Mathf.Min(myinfo.winCount + 1, QSingleton<ChallengeMgr>.Instance.Info.awards.Count - 1) + 1;
        }
        //==index是2
        void ChallengeStatesTake_Enter()
        {
            for (int i = 0; i < root.Length; ++i)
            {
                root[i].SetActive(false);
            }
            root[(int)2].SetActive(true);
            // Shows the final loss and win counts as text, plus the earned award with the same
            // winCount + 1 chest level as the Join panel.
            root[(int)2].transform.Find("Label (2)/Label (2)").GetComponent<UILabel>().text = Myinfo.failCount + string.Empty;
            root[(int)2].transform.Find("Label (1)/Label (2)").GetComponent<UILabel>().text = Myinfo.winCount + string.Empty;
            root[(int)2].transform.Find("cur_award/Grid").GetComponent<PropGrid>().Propawards = Myinfo.curAwards;
            root[(int)2].transform.Find("cur_award/Grid").GetComponentsInChildren<propInfoIcon>().First(c => c.Id == (int)ItemType.ITEM_SP_CHEST).ChestLevel = Myinfo.winCount + 1;
        }

        public ChallengeMyInfo Myinfo
        {
            get
            {
                return myinfo;
            }

            // Assigning Myinfo selects the panel. A signed and completed record goes to Take,
            // signed but unfinished goes to Join, and unsigned goes to Free.
            set
            {
                myinfo = value;
                Debuger.LogError("ChallengeMyInfo set myinfo");
                if (myinfo.isSign)
                {
                    if (myinfo.completed)
                    {
                        if (mode_fsm.State != ChallengeStates.ChallengeStatesTake)
                        {
                            mode_fsm.ChangeState(ChallengeStates.ChallengeStatesTake);
                        }
                        else
                        {
                            // When the state is already the target, the enter method is called
                            // directly, so the panel is redrawn with the new data without a state
                            // transition.
                            ChallengeStatesTake_Enter();
                        }
                    }
                    else
                    {
                        if (mode_fsm.State != ChallengeStates.ChallengeStatesJoin)
                        {
                            mode_fsm.ChangeState(ChallengeStates.ChallengeStatesJoin);
                        }
                        else
                        {
                            ChallengeStatesJoin_Enter();
                        }
                    }
                }
                else
                {
                    if (mode_fsm.State != ChallengeStates.ChallengeStatesFree)
                    {
                        mode_fsm.ChangeState(ChallengeStates.ChallengeStatesFree);
                    }
                    else
                    {
                        ChallengeStatesFree_Enter();
                    }
                }
            }
        }

        public StateMachine<ChallengeStates> Mode_fsm
        {
            get
            {
                return mode_fsm;
            }

            set
            {
                mode_fsm = value;
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        private static ChallengeView instance = null;
        public static ChallengeView Instance
        {
            get
            {
                // The casts make the comparison use UnityEngine.Object equality, so a destroyed
                // view also counts as null and a fresh instance is created from the Challenge
                // prefab.
                if ((UnityEngine.Object)instance == (UnityEngine.Object)null)
                {
                    instance = IView.InitInstance<ChallengeView>(ChallengeView.PrefabName);
                }
                return ChallengeView.instance;
            }
        }


        public void onClick_sign(UIButton temp)
        {
            QSingleton<ChallengeMgr>.Instance.sendSignInChallengeReq();
        }
        public void onClick_join(UIButton temp)
        {
            // Selects the memory challenge room before jumping to the match view, which then works
            // with RoomChooseMgr's current room.
            RoomChooseMgr.Instance.CurRoom = new com.melretra.yangyang.protobuf.RoomInfo()
            {
                id = (int)RoomType.MemoryChallenge,
            };
            ViewManager.JumpTo(MatchView.PrefabName, ViewType.ViewTypeStage);
        }
        public void onClick_take(UIButton temp)
        {
            QSingleton<ChallengeMgr>.Instance.sendTakeChallengeRewardsReq();
        }
        public void onClick_Exit()
        {
            ViewManager.BackView();
        }

        private void SignInChallengeCallBack(int result, string msg)
        {
            // Any result other than 200 shows popup 1002. On success nothing happens here; the
            // panel updates through the Refresh event instead.
            if (result != 200)
            {
                AdsPopupTips(1002);
                return;
            }
        }
        void ChallengeViewEvent_Refresh(UniEventDispatcher.Notification notific)
        {
            Myinfo = QSingleton<ChallengeMgr>.Instance.Myinfo;
        }

        void ChallengeViewEvent_Take(UniEventDispatcher.Notification notific)
        {
            // Converts the exchanged props into two award lists, the original props and the final
            // props, and opens the award tip view with them. Both lists are cleared first so
            // entries from an earlier display are not kept.
            var res = (notific.param as com.melretra.yangyang.protobuf.ExchangedProps);
            var view = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName);
            view.Props.Clear();
            view.RealProps.Clear();
            view.Props.AddRange(
                res.oriProps.ConvertAll<awards_Prop>(
                    temp => new awards_Prop() { propId = temp.id, count = temp.num }
                    ));
            view.RealProps.AddRange(
                res.finalProps.ConvertAll<awards_Prop>(
                    temp => new awards_Prop() { propId = temp.id, count = temp.num }
                    ));
            view.Enter();

        }
    }
}
