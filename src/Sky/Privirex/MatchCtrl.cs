/*
 * Drives the matchmaking screen as a singleton that tracks the local player's table state and
 * reacts to server notifications. Construction registers seven handlers with the match manager,
 * and ShowView resets the state to Free, shows the view and immediately asks for a table. The
 * request methods (enter, exit, ready) check the current state before calling the manager. The
 * notification handlers move the state forward on result 200, or show a tip and navigate back on
 * failure. The manager, the view and runtime game data such as the opposing team are reached
 * through shared singletons.
 */
using UnityEngine;
using com.melretra.yangyang.protobuf;
using com.melretra.server.yangyang.client;

namespace Sky.Privirex
{
    public class MatchCtrl
    {
        /// <summary>
        /// Created eagerly on first use of the class, and the constructor is private, so the
        /// handlers in Init are registered exactly once before any request can go out.
        /// </summary>
        public static readonly MatchCtrl Instance = new MatchCtrl();

        /// <summary>
        /// 当前配房状态
        /// </summary>
        MatchStateEnum matchState;

        /// <summary>
        /// 配房状态枚举
        /// </summary>
        public enum MatchStateEnum
        {
            Free,//空闲
            EntingTable,//正在进入房间中
            InTable,//已经在房间中
            Ready,//已经准备完成
        }

        private MatchCtrl()
        {
            Init();
        }

        /// <summary>
        /// Both properties re-read the singleton on every access instead of caching it.
        /// </summary>
        MatchMgr mgr { get { return MatchMgr.Instance; } }
        MatchView view { get { return MatchView.Instance; } }
        public MatchStateEnum MatchState { get { return matchState; } }

        void Init()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_EnterTableBDC, EnterTableBDC);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_EnterTableNotify, EnterTableNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_ExitTableNotify, ExitTableNotify);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_ResourceLoadBDC, ResourceLoadStart);
            mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_PropPrepareBDC, PropPrepareBDC);
			mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_PlayerGetReadyBDC, PlayerGetReadyBDC);
			mgr.RegisterForNotify(IMgr.MgrNotify.MatChMgr_PlayerGetReadyNotify, PlayerGetReadyNotify);
		}

        public void ShowView()
        {
            // Resetting to Free first is what lets EnterTableReq below pass its state check, even
            // if an earlier match left the state elsewhere.
            setMatchState(MatchStateEnum.Free);
            view.Show();
            view.ShowMatching();
            EnterTableReq(); 
        }

        public void OutView()
        {
            // Passing null clears the opponent display, the same call used when another player
            // leaves the table.
            view.Refresh(null);
            view.Out();            
        }

        public void EnterTableReq()
        {
            RoomInfo roomInfo = RoomChooseMgr.Instance.curRoom;
            // Without a chosen room no request is sent and the state is left unchanged.
            if (roomInfo == null)
            {
                view.PopupTips(string.Empty, "请先选择一个房间!");
                return;
            }
            // Only Free proceeds. The state is set before the request goes out, so repeated calls
            // made while entering or seated do nothing.
            if (matchState == MatchStateEnum.Free)
            {
                setMatchState(MatchStateEnum.EntingTable);//匹配中...
                
                 // A non-zero TableId asks for that specific table and locks the exit button. Zero
                 // leaves table choice to the server and leaves the button as it was.
                 if (RuntimeGameData.TableId != 0L)
                 {
                    Debuger.Log("designated RoomId = " + RuntimeGameData.TableId);
                    mgr.EnterTableReq(roomInfo.id, RuntimeGameData.TableId);
                    //匹配状态标志是不能退出，必须等
                    view.SetExitBtnEnable(false);
                }
                else
                {
                    mgr.EnterTableReq(roomInfo.id);
                } 
            }
        }


        public void ExitTableReq()
        {
            // Exit is allowed in every state except Free, including EntingTable, so a pending
            // entry can be cancelled.
            if (matchState == MatchStateEnum.InTable
                || MatchState == MatchStateEnum.EntingTable
                || matchState == MatchStateEnum.Ready)
            {
                mgr.ExitTableReq();
            }
        }

        public void GetReadyReq()
        {
            // Ready can be requested only while seated, so once the state is Ready a second
            // request is blocked.
            if (matchState == MatchStateEnum.InTable)
            {
                mgr.PlayerGetReadyReq();
            }
        }

        void EnterTableNotify(object notifyPro)
        {
            // This is a direct cast, unlike the as-casts in the other handlers, so an argument of
            // another type throws InvalidCastException here.
            NotifyProtocol protocol = (NotifyProtocol)notifyPro;
            int result = protocol.result;
            switch (result)
            {
                // Result 200 counts as success in every handler of this class, and any other value
                // takes the failure path.
                case 200://进入房间
                    {
                        setMatchState(MatchStateEnum.InTable);//已经进入房间
                        view.EnterRoom(protocol.enterTableResp.team1, protocol.enterTableResp.team2);
                        //刷新对方头像
                        if (RuntimeGameData.ViceTeam != null && RuntimeGameData.ViceTeam.Count != 0)
                        {
                            // Only the first member of the opposing team is shown.
                            view.Refresh(RuntimeGameData.ViceTeam[0].playerInfo);
                        }
                    }
                    break;
                default://进入房间失败
                    {
                        // On failure the state returns to Free, runtime data is cleared and the
                        // screen goes back, so a later ShowView starts a fresh request.
                        setMatchState(MatchStateEnum.Free);//空白状态
                        string msg = protocol.msg;
                        Debuger.LogError(msg);

                        RuntimeGameData.ClearRunTimeData();
                        view.PopupTips(string.Empty, string.Empty + msg);
                        ViewManager.BackView();
                    }
                    break;

            }
        }

        void ExitTableNotify(object notifyPro)
        {
            NotifyProtocol protocol = notifyPro as NotifyProtocol;
            
            // Re-enabled on every exit notification, success or failure, which undoes the lock set
            // for a designated table.
            view.SetExitBtnEnable(true);
            int result = protocol.result;
            if (result == 200)
            {
                Debug.Log("protocolId = "+protocol.protocolId);
                
                // For protocolId 306 the exitTableBDC payload is read. Its player id decides
                // whether the local user left, which leaves the screen, or someone else did, which
                // only clears the opponent.
                if (protocol.protocolId == 306)
                {

                    if (protocol.exitTableBDC.playerId == NetworkGameData.Users.userId)
                    {
                        setMatchState(MatchStateEnum.Free);
                        MatchView.bShowFindWord=false;
                        ViewManager.BackView();
                    }
                    else
                    {
                        view.Refresh(null);
                    }
                }
                else if (protocol.protocolId == ProtocolConsts_Fields.PROTOCOL_ROOM_EXIT_ROOM_RESP)
                {
                    // This is the reply to this client's own exit request, and it gets the same
                    // reset as a broadcast naming the local user.
                    setMatchState(MatchStateEnum.Free);
                    MatchView.bShowFindWord = false;
                    ViewManager.BackView();
                }

            }
            else
            {
                // On failure the match state is not touched, so the player stays in whatever state
                // they were in.
                Debuger.LogError("ExitTableNotify" + protocol.msg);
                view.PopupTips("提示", string.Empty + protocol.msg);
            }
        }

        void EnterTableBDC(object notifyPro)
        {
            // Handles another player entering. Only the portrait is refreshed and the match state
            // does not change.
            NotifyProtocol protocol = notifyPro as NotifyProtocol;

            int result = protocol.result;
            if (result == 200)
            {
                //刷新对方头像
                if (RuntimeGameData.ViceTeam != null && RuntimeGameData.ViceTeam.Count != 0)
                {
                    view.Refresh(RuntimeGameData.ViceTeam[0].playerInfo);
                }
            }
            else
            {
                Debuger.LogError("EnterTableBDC" + protocol.msg);
                view.PopupTips("提示", " " + protocol.msg);
            }
        }

        void PlayerGetReadyNotify(object notifyPro)
        {
            NotifyProtocol protocol = notifyPro as NotifyProtocol;
            int result = protocol.result;
            switch (result)
            {
                case 200:
                    {
                        // Either this reply or the broadcast in PlayerGetReadyBDC can set Ready.
                        // setMatchState ignores a repeat, so receiving both is harmless.
                        setMatchState(MatchStateEnum.Ready);//已经准备好了
                    }
                    break;
                default:
                    {
                        string msg = protocol.msg;
                        Debuger.LogError("PlayerGetReadyNotify" + msg);
                        // Dismissing the tip leaves the match screen. The state is not reset here
                        // and stays InTable.
                        view.PopupTips("提示", " " + msg, localization.getValue(36),
                            null,
                            () =>
                            {
                                ViewManager.BackView();
                            }
                );
                    }
                    break;
            }
        }

        void PlayerGetReadyBDC(object notifyPro)
        {
            NotifyProtocol protocol = notifyPro as NotifyProtocol;
            int result = protocol.result;
            // Results other than 200 are ignored silently.
            switch (result)
            {
                case 200:
                    {
                        setMatchState(MatchStateEnum.Ready);//已经准备好了
                    }
                    break;
            }
        }

        /// <summary>指示关卡已收到 可以开始游戏流程（生成游戏界面 计分 等）</summary>
        void ResourceLoadStart(object notifyPro)
        {
            //为关卡视图而立的，之后可以写在 关卡模块里面
            if (ViewManager.GetCurView().scene.Equals("level"))
                return;

            // The check above returns early while the current view's scene is "level", so only
            // screens outside that scene reach this point.
            NotifyProtocol protocol = notifyPro as NotifyProtocol;
            int result = protocol.result;
            switch (result)
            {
                case 200:
                    {
                       if(RuntimeGameData.RetryRoom != null)
                       {
                            // On success IsReGet is raised only when a RetryRoom exists; otherwise
                            // the notification has no effect.
                            NetWorkManager.GetInstance().IsReGet = true;
                       }
                    }
                    break;
            }
        }

        /// <summary>自动补充道具结果通知</summary>
        void PropPrepareBDC(object notifyPro)
        {
            NotifyProtocol protocol = notifyPro as NotifyProtocol;
            int result = protocol.result;
            switch (result)
            {
                case 200:
                    {
                        // Success is handed to the view. Any other result shows the server message
                        // with an empty title.
                        view.PropPrepareBDC();
                    }
                    break;
                default:
                    {
                        view.PopupTips(string.Empty, protocol.msg);
                    }
                    break;
            }
        }

        /// <summary>
        /// 设置 匹配配房状态
        /// </summary>
        /// <param name="State">匹配状态</param>
        void setMatchState(MatchStateEnum State)
        {
            // Every state change in this class goes through here. The write happens only on a real
            // change and has no other side effects.
            if (matchState != State)
            {
                matchState = State;
            }

        }
    }


}
