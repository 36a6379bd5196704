/*
 * QSingleton subclass with a private constructor that keeps the mode list from the last successful
 * ModeReq in a static list, plus a current mode picked from that list by id. chooseMode and goRoom
 * both set the current mode before the room selection view opens.
 */
using System.Collections.Generic;
using UnityEngine;
using QFramework;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    /// <summary>
    /// 对战模式选择 ctrl: 模式列表 (ModeReq/ModeResp) 与当前模式
    /// </summary>
    public class ModelChooseCtrl : QSingleton<ModelChooseCtrl>
    {
        /// <summary>
        /// 服务器下发的模式列表
        /// </summary>
        public static List<ModeInfo> ModeInfos = new List<ModeInfo>();

        /// <summary>
        /// 当前选择的模式
        /// </summary>
        private ModeInfo curMode;

        private ModelChooseCtrl()
        {
        }

        public ModeInfo getCurrentMode()
        {
            return curMode;
        }

        /// <summary>
        /// 按模式id选定当前模式
        /// </summary>
        public void setCurrentMode(int id)
        {
            // Find returns null when no mode has this id, so curMode becomes null; it is also null
            // until a mode is first chosen.
            curMode = ModeInfos.Find(m => m.id == id);
        }

        /// <summary>
        /// 请求模式列表, 回来后存入 ModeInfos 再交给 fun
        /// </summary>
        public void sendModeReqInEnter(NetWorkManager.ReceiveFun fun = null)
        {
            NetWorkManager.GetInstance().SendMessage<ModeReq>(new ModeReq(), (obj) =>
            {
                NotifyProtocol notify = obj as NotifyProtocol;
                // Only a result of 200 replaces ModeInfos, and it replaces the whole list; on any
                // other result the old list stays, and fun is still called either way.
                if (notify.result == 200)
                {
                    ModeInfos = notify.modeResp.modeInfo;
                }
                if (fun != null)
                {
                    // The callback's return value becomes this handler's return; without fun the
                    // handler returns true.
                    return fun(obj);
                }
                return true;
            }, fun != null); // 界面等着回调时显示加载
        }

        /// <summary>
        /// 点击模式按钮: 未解锁不处理; 开着模式介绍就先看介绍, 否则直接去选房间
        /// </summary>
        public void chooseMode(ModeButton btn)
        {
            if (btn.Lock.activeSelf)
            {
                Debug.Log("段位不足, 模式未解锁 " + btn.patternID);
                return;
            }
            setCurrentMode(btn.patternID);
            if (Guide.getGuideUIActive() == 1)
            {
                ViewManager.JumpTo(ModelGudieHandler.PrefabName, ViewType.levitate | ViewType.cantBack);
            }
            else
            {
                goRoom(btn.patternID);
            }
        }

        /// <summary>
        /// 进入该模式的房间选择 (房间回来即快速开始进入匹配, 从匹配返回时不再回到这里)
        /// </summary>
        public void goRoom(int id)
        {
            setCurrentMode(id);
            ViewManager.JumpTo(RoomChooseView.PrefabName, ViewType.cantBack);
        }
    }
}
