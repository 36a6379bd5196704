/*
 * Controls the room list for the chosen game mode. ShowView asks RoomChooseMgr to initialise, and
 * its success notification sends the player straight into a game on the first room. Item clicks,
 * sign-up, join and rank requests each pick a room from mgr.m_Rooms by the item's index, then set
 * it as CurRoom or pass it to the manager. Mode id 4 routes to PropReadyView and every other mode
 * to MatchView, while curMim remembers the last item acted on so the sign-up reply can refresh it.
 */
using UnityEngine;
using QFramework;

namespace Sky.Privirex
{
    /// <summary>
    /// Room choose ctrl.
    /// </summary>
    public class RoomChooseCtrl : ICtrl
    {
        /// <summary>
        /// The instance.
        /// </summary>
        public readonly static RoomChooseCtrl Instance = new RoomChooseCtrl();

        /// <summary>
        /// The cur mim.
        /// </summary>
        private IMsg curMim;

        /// <summary>
        /// Initializes a new instance of the <see cref="RoomChooseCtrl"/> class.
        /// </summary>
        private RoomChooseCtrl()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.RoomChooseMgr_ShowView, ShowViewNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.RoomChooseMgr_SignUp, SignUpNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.RoomChooseMgr_MatchRank, RankNotify);
        }

        /// <summary>
        /// Gets the mgr.
        /// </summary>
        /// <value>The mgr.</value>
        private RoomChooseMgr mgr
        {
            get
            {
                return RoomChooseMgr.Instance;
            }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        /// <value>The view.</value>
        private RoomChooseView view
        {
            get
            {
                return RoomChooseView.Instance;
            }
        }

        /// <summary>
        /// Shows the view.
        /// </summary>
        public void ShowView()
        {
            Debuger.LogError("ShowView");
            // The reply arrives as RoomChooseMgr_ShowView and is handled by ShowViewNotify.
            mgr.Init();
        }

        /// <summary>
        /// Outs the view.
        /// </summary>
        public void OutView()
        {
            view.Out();
        }

        /// <summary>
        /// Inits the view.
        /// </summary>
        private void InitView()
        {
            Debug.Log(mgr.m_Mode.type + " ModelType");

            // MATCH mode uses the match layout; every other mode type falls back to the classic
            // layout.
            switch (mgr.m_Mode.type)
            {
                case (int)yangyang.Type.GameModsType.MATCH:
                    view.SwitchSVModel(RoomChooseView.SVModel.match);
                    break;
                default:
                    view.SwitchSVModel(RoomChooseView.SVModel.classic);
                    break;
            }

            // The wrap range follows the room count, so SetFieldItemMsg sees indexes 0 to Count-1
            // as data.
            view.setWrapLimit(0, this.mgr.m_Rooms.Count);
            view.InitView();
        }

        /// <summary>
        /// Shows the view notify.
        /// </summary>
        /// <param name="notifyPro">Notify pro.</param>
        private void ShowViewNotify(object notifyPro)
        {
            Debuger.Log("ShowViewNotify");
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            // On success the room list is skipped and QuickStartGame runs at once; on failure the
            // manager message is shown in an error popup.
            if (pro.result == (int)yangyang.Type.Result.OK)
            {
                Debuger.Log("QuickStart");
                QuickStartGame();
            }
            else
            {
                string msg = pro.msg;
                view.PopupTips("Error", msg);
            }
        }

        /// <summary>
        /// Signs up notify.
        /// </summary>
        /// <param name="notifyPro">Notify pro.</param>
        private void SignUpNotify(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (pro.result == (int)yangyang.Type.Result.OK)
            {
                // curMim is null when no item has been acted on yet, so the refresh is skipped.
                if (curMim != null)
                    curMim.Refresh();
                view.PopupTips("报名成功", "请准时来参赛哦！");
            }
            else
            {
                string msg = pro.msg;
                view.PopupTips("报名失败", msg);
            }
        }

        private void RankNotify(object notifyPro)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol pro = notifyPro as com.melretra.yangyang.protobuf.NotifyProtocol;
            // Success needs no action here; only a failure shows the manager message.
            if (pro.result == (int)yangyang.Type.Result.OK)
            {

            }
            else
            {
                string msg = pro.msg;
                view.PopupTips("", msg);
            }
        }

        /// <summary>
        /// Shows the rule desc.
        /// </summary>
        public void ShowRuleDesc()
        {
            view.PopupTips("规则说明", mgr.m_Mode.instruction);          
        }

        /// <summary>
        /// Opens the prop pack.
        /// </summary>
        public void OpenPropPack()
        {
            ViewManager.JumpTo(PropPackView.PrefabName, ViewType.fortune_back);
        }

        /// <summary>
        /// Ready the fight.
        /// </summary>
        public void ReadyFight()
        {
            ViewManager.JumpTo(ReadyFightView.PrefabName, ViewType.fortune_back);
        }

        /// <summary>
        /// Quicks the start game.
        /// </summary>
        public void QuickStartGame()
        {
            // Always picks the first room, so m_Rooms must hold at least one entry.
            int result = 0;

            mgr.CurRoom = mgr.m_Rooms[result];
            // Mode id 4 goes through PropReadyView, opened as a floating view that cannot go back;
            // other modes go to MatchView. EnterField and JoinFight repeat this same branch.
            if (QSingleton<ModelChooseCtrl>.Instance.getCurrentMode().id == 4)
            {
                ViewManager.JumpTo(PropReadyView.PrefabName, ViewType.levitate | ViewType.cantBack);
            }
            else
            {
                ViewManager.JumpTo(MatchView.PrefabName, ViewType.door_fly_out);
            }
        }

        /// <summary>
        /// Enters the field.
        /// </summary>
        public void EnterField(IMsg im)
        {
            // The list item's index maps directly to m_Rooms, as set up in SetFieldItemMsg.
            mgr.CurRoom = mgr.m_Rooms[im.index];

            if (QSingleton<ModelChooseCtrl>.Instance.getCurrentMode().id == 4)
            {
                ViewManager.JumpTo(PropReadyView.PrefabName, ViewType.levitate | ViewType.cantBack);
            }
            else
            {
                ViewManager.JumpTo(MatchView.PrefabName, ViewType.door_fly_out);
            }
        }

        /// <summary>
        /// Signs up.
        /// </summary>
        /// <param name="im">Im.</param>
        public void SignUp(IMsg im)
        {
            curMim = im;
            // The result returns through RoomChooseMgr_SignUp to SignUpNotify.
            mgr.SignUpRequest(this.mgr.m_Rooms[im.index]);
        }

        public void JoinFight(IMsg im)
        {
            curMim = im;
            // Unlike EnterField, this also records the item in curMim before routing.
            mgr.CurRoom = mgr.m_Rooms[im.index];
            if (QSingleton<ModelChooseCtrl>.Instance.getCurrentMode().id == 4)
            {
                ViewManager.JumpTo(PropReadyView.PrefabName, ViewType.levitate | ViewType.cantBack);
            }
            else
            {
                ViewManager.JumpTo(MatchView.PrefabName, ViewType.door_fly_out);
            }
        }

        public void CheckRank(IMsg mim)
        {
            curMim = mim;
            // The reply is handled by RankNotify.
            mgr.RankRequest(this.mgr.m_Rooms[mim.index]);
        }

        /// <summary>
        /// Sets the field item message.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <param name="im">Im.</param>
        public void SetFieldItemMsg(int index, IMsg im)
        {
            // Items past the room count are hidden rather than left showing stale data.
            if (index >= this.mgr.m_Rooms.Count || index < 0)
            {
                im.gameObject.SetActive(false);
                return;
            }
           
            im.gameObject.SetActive(true);
            // EnterField is bound only when no handler is set, so a handler assigned elsewhere is
            // kept.
            if (im.Notify == null)
            {
                im.Notify = EnterField;
            }

            com.melretra.yangyang.protobuf.RoomInfo r = mgr.m_Rooms[index];
            im.setMsgToView(index, r);
        }
    }
}
