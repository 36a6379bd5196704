/*
 * Base message handler: read logs the protocol id. On result 10005 it logs in again with the
 * UserID and Token stored in PlayerPrefs for the current login mode. It then returns false if
 * MSG_CommndManager handled the message, and otherwise passes it to push. push and Resp return
 * false here, as send returns null, until a subclass overrides them.
 */
using System.Text;
using UnityEngine;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class Msg_Manager
    {
        public virtual object send(int protocolId, params object[] values)
        {
            return null;
        }

        public virtual bool read(NotifyProtocol _msg)
        {
            Debuger.LogWarning("read _msg.protocolId = " + _msg.protocolId);
            if (_msg.result == 10005)
            {
                if (!string.IsNullOrEmpty(PlayerPrefs.GetString("UserID" + LoginMgr.Instance.Loginmode)))
                {
                    LoginMgr.Instance.Login(1, long.Parse(PlayerPrefs.GetString("UserID" + LoginMgr.Instance.Loginmode)), PlayerPrefs.GetString("Token" + LoginMgr.Instance.Loginmode));
                }
            }
            if (MSG_CommndManager.getInstance().ExecuteCommand(_msg))
                return false;

            return push(_msg);
        }

        public virtual bool Resp(NotifyProtocol _msg)
        {
            return false;

        }

        public virtual bool push(NotifyProtocol _msg)
        {
            return false;

        }
    }

}
