/*
 * Loads the room list for the battle mode currently chosen in ModelChooseCtrl. With no mode
 * chosen, Init builds a local NotifyProtocol with result 9999 and a prompt to pick a mode, and
 * sends it to the ShowView listener instead of contacting the server. Otherwise RoomRequest stores
 * the mode and sends a RoomReq. RoomResp then stores the rooms on success and notifies the same
 * ShowView listener, so that listener must tell the two cases apart by result.
 */
using com.melretra.yangyang.protobuf;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class RoomChooseMgr : IMgr
    {
        private RoomChooseMgr() {

        }

        /// <summary>
        /// Set in RoomRequest before the request is sent, so it holds the mode even if the request
        /// fails.
        /// </summary>
        public ModeInfo m_Mode;

        public static readonly RoomChooseMgr Instance = new RoomChooseMgr();

        /// <summary>
        /// The room the player has selected, reachable through this public field and through the
        /// CurRoom property.
        /// </summary>
        public RoomInfo curRoom;
        public List<RoomInfo> m_Rooms;

        public RoomInfo CurRoom
        {
            get
            {
                return curRoom;
            }

            set
            {
                curRoom = value;
            }
        }

        public void Init()
        {
            ModeInfo mode = ModelChooseCtrl.Instance.getCurrentMode();
            if (mode == null) {
                NotifyProtocol notify = new NotifyProtocol();
                notify.result=9999;
                notify.msg = "请先选择对战模式";
                if (Notify.ContainsKey(IMgr.MgrNotify.RoomChooseMgr_ShowView))
                {
                    Notify[IMgr.MgrNotify.RoomChooseMgr_ShowView](notify);
                }
                return;
            }
            RoomRequest(mode);
        }


        void RoomRequest(ModeInfo mode)
        {
            RoomReq cs = new RoomReq();
            cs.modeId = mode.id;
            m_Mode = mode;
            NetWorkManager.GetInstance().SendMessage<RoomReq>(cs, RoomResp, true);
        }

        public void SignUpRequest(RoomInfo room)
        {
        }

        public void RankRequest(RoomInfo room)
        {
        }

        private bool RoomResp(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;
            // On any result other than 200, m_Rooms keeps its previous list.
            if (notify.result == 200)
            {
                m_Rooms = notify.roomResp.roomInfo;
            }

            if (Notify.ContainsKey(IMgr.MgrNotify.RoomChooseMgr_ShowView))
                Notify[IMgr.MgrNotify.RoomChooseMgr_ShowView](notifyPro);
            return true;
        }

        private bool EntryResp(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;

            // Marks the current room as entered only on success and when a room is selected. The
            // sign-up listener is notified either way.
            if (notify.result == 200)
            {
                if (curRoom != null)
                {
                    curRoom.matchRoomInfo.isEntry = true;
                }
            }

            if (Notify.ContainsKey(IMgr.MgrNotify.RoomChooseMgr_SignUp))
                Notify[IMgr.MgrNotify.RoomChooseMgr_SignUp](notifyPro);
            return true;
        }

        private bool MatchLeaderboardResp(object notifyPro)
        {
            NotifyProtocol notify = notifyPro as NotifyProtocol;

            // Reads notify.roomResp without a null check before logging the room count.
            Debug.Log(notify.roomResp.roomInfo.Count + " RoomCount");
            if (Notify.ContainsKey(IMgr.MgrNotify.RoomChooseMgr_MatchRank))
                Notify[IMgr.MgrNotify.RoomChooseMgr_MatchRank](notifyPro);
            return true;
        }



    }
}
