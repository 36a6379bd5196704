/*
 * Matchmaking screen, kept as a lazily built singleton view. Show subscribes to the resource-load
 * broadcast and login success, and Out removes both. Enter and Exit build and free the click
 * particle pool and forward to MatchCtrl. While searching, findLablePointMove animates dots on the
 * label. Refresh with a player stops matchRound, whose end callback onSlotEnd shows success and
 * sends the ready request 0.5 s later.
 */
using UnityEngine;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using System;

namespace Sky.Privirex
{
    /// <summary>
    /// 匹配界面
    /// </summary>
    public class MatchView : IView
    {
        public static readonly string PrefabName = "Match";
        private static MatchView instance;

        public UILabel tips;
        public UILabel lbl_name;

        public UILabel new_lbl_name;

        public UISprite new_sp_head;

        public UIButton ExitBtn;

        public Slot slot;

        public PlayerInfo playInfo;

        private string findWord = "匹配中";

        public static bool bShowFindWord = false;

        public GameObject clickParticleObj;

        #region static method

        public new static MatchView Instance
        {
            get
            {
                if (instance == null)
                {
                    // Built from the "Match" prefab on first access only.
                    instance = InitInstance<MatchView>(PrefabName);
                }
                return instance;
            }
        }

        private MatchCtrl ctrl
        {
            get { return MatchCtrl.Instance; }
        }

        protected override void Awake()
        {
            base.Awake();
            // Set here so the end of a match round reaches onSlotEnd.
            matchRound.GetInstance().onRoundEnd = onSlotEnd;
        }

        public override void BackView()
        {
            ctrl.ExitTableReq();
        }

        public void onClickExitRoomBtn()
        {
            ctrl.ExitTableReq();
        }

        public void onClickReadyBtn()
        {
            GetReady();
        }

        public override void Enter() {
            base.Enter();
            // Pools five click particles under this view; Exit destroys the pool.
            Singleton<ClickParticlePool>.GetInstance().InitPool(clickParticleObj, transform, true, 5);
			ctrl.ShowView ();
		}

        public override void Exit() {
            base.Exit();
            Singleton<ClickParticlePool>.GetInstance().DestoryPool();
            ctrl.OutView ();
        }

        private void ResourceLoadStart(object notifyPro)
        {
            Debuger.Log("ResourceLoadStart = " + ViewManager.GetCurView().scene);
            // A broadcast arriving after the level scene is already loaded is ignored.
            if (ViewManager.GetCurView().scene.Equals("level"))
                return;
            NotifyProtocol resp = notifyPro as NotifyProtocol;
            // Result 200 jumps to the level scene; any other result shows resp.msg in a popup.
            if (resp.result == 200)
            {
                ResourceLoadStart();
            }
            else
            {
                PopupTips(string.Empty, resp.msg, null, null, null, null);
            }
        }

        private void loginCall(NotifyProtocol resp)
        {
            Debuger.Log("loginCall");
            // A room in the login reply means an unfinished game: confirming makes the retry room
            // current and reopens this view. Without one, runtime data is cleared and the view
            // goes back.
            if (resp.loginResp.roomInfo != null)
            {
                PopupTip.Show(IView.Root.gameObject, string.Empty, "您有一盘游戏尚未结束，请确认进入游戏", "确定", null, () => {
                    RoomChooseMgr.Instance.CurRoom = RuntimeGameData.RetryRoom;
                    ViewManager.JumpTo(PrefabName, ViewType.cantBack);
                }, null, false, null);
            }
            else
            {
                PopupTip.Show(IView.Root.gameObject, string.Empty, "匹配失败,请检查您的网络", "确定", null, () => {
                    RoomChooseMgr.Instance.CurRoom = null;
                    RuntimeGameData.ClearRunTimeData();
                    ViewManager.BackView();
                }, null, false, null);
            }
        }

        public override void Show()
        {
            MatchMgr.Instance.RegisterForNotify(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC, ResourceLoadStart);
            SetActive(true);
            InitView();
            ShowMatching();
            tips.text = LoadingMgr.Instance.getTip();

            // Subscribed here and removed in Out, so the handler stays single across show cycles.
            LoginMgr.Instance.SuccessNotify += loginCall;
        }

        public override void Out()
        {
            MatchMgr.Instance.RemoveNotify(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC, ResourceLoadStart);
            SetActive(false);
            LoginMgr.Instance.SuccessNotify -= loginCall;
        }

        #endregion

        #region public method
        private void InitView()
        {
            playInfo = null;
            // bShowFindWord is static, so every MatchView shares it.
            bShowFindWord = true;
            findLablePointMove();
        }

        public void ShowMatching()
        {
        }

        public void EnterRoom(List<PlayerInGame> team1, List<PlayerInGame> team2)
        {
            Debuger.Log("EnterRoom RuntimeGameData.Room.roomType = " + RuntimeGameData.Room.roomType);
            // Exit is locked for network fights and room types 900 to 950.
            if (RuntimeGameData.Room.roomType == (int)ROOM_TYPE.ROOM_TYPE_NET_FIGHT) {   //对战，不能退出房间
                SetExitBtnEnable(false);
            } else if (RuntimeGameData.Room.roomType >=  900 &&  RuntimeGameData.Room.roomType <= 950) {         //绝地求生
                SetExitBtnEnable(false);
            }
        }



        public void SetExitBtnEnable(bool flag)
        {
            // Disables the button component; the object stays visible.
            this.ExitBtn.enabled = flag;
        }

        public void ResourceLoadStart()
        {
            ViewManager.JumpToScene("level", false);
        }

        public void PropPrepareBDC()
        {
            ViewManager.JumpTo(ReadyFightView.PrefabName, ViewType.cantBack);
        }

        private void GetReady()
        {
            ctrl.GetReadyReq();
        }
        #endregion

        public void Refresh(PlayerInfo playinfo)
        {
            if (playinfo != null)
            {
                SetExitBtnEnable(false);
                playInfo = playinfo;
                // A found player freezes the round and the exit button.
                matchRound.GetInstance().stop();
            }
            else
            {
                bShowFindWord = true;
                // With no player, the search restarts: dots resume and exit is allowed again.
                matchRound.GetInstance().restart();
                findLablePointMove();
                SetExitBtnEnable(true);
			} 
        }

        private void onSlotEnd()
        {
            // Invoked by method name; after 0.5 s GetReady sends the ready request through
            // MatchCtrl.
            Invoke("onClickReadyBtn", 0.5f);
            // The dot animation stops at its next tick.
            bShowFindWord = false;
            lbl_name.gameObject.GetComponent<UIWidget>().pivot = UIWidget.Pivot.Center;
			lbl_name.text = "匹配成功";

            ExitBtn.gameObject.SetActive(false);
        }

        private void findLablePointMove()
        {

            if (bShowFindWord == false) return;
            // Trace: it shows "匹配中", then one, two and three dots. When findWord reaches four dots
            // it is reset, so the label cycles every 1.2 s.
            if (findWord == "匹配中....")
            { findWord = "匹配中"; }
            
            lbl_name.text = findWord;
            findWord += ".";
            Invoke("findLablePointMove",0.3f);
        }
    }
}
