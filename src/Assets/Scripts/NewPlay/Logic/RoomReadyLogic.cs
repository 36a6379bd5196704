/*
 * A view for the room-ready step. Enter registers command 503 with the ResourceLoadBDC type and
 * ResourcseLoadBDC as its handler. readyClick sends a GamePrepareReq with ModelResp as the
 * callback. ModelResp calls InitScene when the result is 200 and otherwise logs the error code.
 */
using com.melretra.yangyang.protobuf;
using System;
using UnityEngine;


namespace Sky.Privirex
{
    public class RoomReadyView : IView
    {
        public override void Enter()
        {
            MSG_CommndManager.getInstance().RegisterCommndType(503, typeof(ResourceLoadBDC), ResourcseLoadBDC);
        }


        private bool RropPrepareBDC(NotifyProtocol notifyPro)
        {
            return true;
        }

        /// <summary>
        /// This handler returns true without reading the notification.
        /// </summary>
        private bool ResourcseLoadBDC(NotifyProtocol notifyPro)
        {
            return true;
        }
        /// <summary>
        /// 回调
        /// </summary>
        /// <returns></returns>
        private bool ModelResp(System.Object obj)
        {
            NotifyProtocol msg = obj as NotifyProtocol;
            Int32 res = msg.result;
            if (res == 200)
            {
                InitScene(msg);
            }
            else
            {
                Debuger.LogError("Model Resp Error Code " + res);
            }

            return true;
        }

        public void readyClick()
        {
            GamePrepareReq reqProx = new GamePrepareReq();
            // The reply comes back through ModelResp, which in turn reaches InitScene.
            NetWorkManager.GetInstance().SendMessage<GamePrepareReq>(reqProx, ModelResp, true);

            Debug.LogError(this.gameObject.activeSelf);
        }

        public override void Exit()
        {
            base.Exit();
            // The GameObject is hidden after the base Exit has run.
            gameObject.SetActive(false);
        }
        /// <summary>
        /// 初始化内容
        /// </summary>

        public void InitScene(NotifyProtocol proto)
        {
        }



        // Update is called once per frame
        void Update()
        {

        }
    }
}
