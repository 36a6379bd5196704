/*
 * Requests a resend of pending commands and replays them. sendMsgReGetCommndReq sends an empty
 * MsgReGetCommndReq through NetWorkManager, with receiveMsgReGetCommndReq as its callback. On
 * result 200, that callback feeds each returned NotifyProtocol, in list order, to NetWorkManager's
 * Msg_commndBDC reader; any other result only logs the server message.
 */
using com.melretra.yangyang.protobuf;
using QFramework;

namespace Sky.Privirex
{
    public class ReGetMsg : QSingleton<ReGetMsg>
    {
        private ReGetMsg()
        {
        }

        public void sendMsgReGetCommndReq()
        {
            MsgReGetCommndReq msg = new MsgReGetCommndReq();
            NetWorkManager.GetInstance().SendMessage<MsgReGetCommndReq>(msg, receiveMsgReGetCommndReq, true);
        }

        public bool receiveMsgReGetCommndReq(object resp)
        {
            NotifyProtocol notify = resp as NotifyProtocol;
            if (notify.result == 200)
            {
                // When Msg_commndBDC is null, the returned notifications are dropped without being
                // read or logged.
                if (NetWorkManager.GetInstance().Msg_commndBDC != null)
                {
                    for (int i = 0; i < notify.msgReGetCommndResp.notifyProtocol.Count; i++)
                    {
                        NetWorkManager.GetInstance().Msg_commndBDC.read(notify.msgReGetCommndResp.notifyProtocol[i]);
                    }
                }
            }
            else
            {
                Debuger.LogError(notify.msg);
            }
            // Returns true whatever the result code is.
            return true;
        }
    }
}
