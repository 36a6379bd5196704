/*
 * Holds the player's mail list as a singleton and keeps it in step with the server. sendEmailReq
 * asks for the full list. receiveEmailResp rebuilds EmailList from the reply, counts unread and
 * unclaimed mails, writes the unread count to the RP_EMAIL_NEW_EMAILS red point and broadcasts the
 * email events. After registerBDC, a server push for command 221 reaches receiveNewEmailBDC, which
 * fires newEmailBDC and fetches the list again. EmailItem reads and edits EmailList directly.
 */
using QFramework;
using System;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class EmailManager : QSingleton<EmailManager>
    {
        /// <summary>
        /// Shared list that EmailItem edits in place; replacing it through the setter leaves any
        /// holder of the old instance without later updates.
        /// </summary>
        private List<tbl_email_info_Item> _emailList = new List<tbl_email_info_Item>();
	
        private const int emailRespType = 0;
        private const int removeEmailRespType = 1;
        private const int EmailBDCType = 2;
        public const string Notifi_EmailResp = "Notifi_EmailResp";
        public const string Notifi_RefershEmailResp = "Notifi_RefershRedResp";
        private bool _newEmail = false;
        /// <summary>
        /// Optional callback invoked when a new-mail push arrives, before the list is fetched
        /// again.
        /// </summary>
        public Action newEmailBDC;

        private EmailManager()
        {
        }

        public bool newEmail
        {
            get { return _newEmail; }
            set { _newEmail = value; }
        }
        public void registerBDC()
        {
            // Binds command id 221 to the NewEmailBDC message type and its handler.
            MSG_CommndManager.getInstance().RegisterCommndType(221, typeof(com.melretra.yangyang.protobuf.NewEmailBDC), receiveNewEmailBDC);
        }
        public List<tbl_email_info_Item> EmailList
        {
            get { return _emailList; }
            set { _emailList = value; }
        }

        /// <summary>
        /// Number of mails with awards not yet claimed, recomputed from zero on every successful
        /// receiveEmailResp.
        /// </summary>
        public int unGetEmailNum = 0;
        public void sendEmailReq()
        {

            com.melretra.yangyang.protobuf.GetUserEmailReq req = new com.melretra.yangyang.protobuf.GetUserEmailReq();
            NetWorkManager.GetInstance().SendMessage(req, receiveEmailResp, true);
        }
        /// <summary>
        /// On success the list is cleared and rebuilt, so local edits such as removals or read
        /// flags are replaced by the server's state.
        /// </summary>
        bool receiveEmailResp(object resp)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol notifyProtocol = resp as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notifyProtocol.result == com.melretra.yangyang.protobuf.Errcode.RESPONSE_SUCCESS)
            {
                int unReadEmailNum = 0;
                EmailList.Clear();
                unGetEmailNum = 0;
                for (int i = 0; i < notifyProtocol.getUserEmailResp.email.Count; i++)
                {
                    // Because the list was just cleared, this finds only a mail added earlier in
                    // the same reply, meaning a repeated id; its counts then come from the stored
                    // item.
                    tbl_email_info_Item email = EmailList.Find(c => c.id == notifyProtocol.getUserEmailResp.email[i].id);
                    if (email != null)
                    {
                        if (!email.isRead)
                        {
                            unReadEmailNum++;
                        }
                        // A mail with unclaimed awards counts toward both numbers, even when it
                        // has been read.
                        if (email.awards.Count > 0 && !email.isReceive)
                        {
                            unGetEmailNum++;
                            if (email.isRead)
                            {
                                unReadEmailNum++;
                            }
                        }
                        if (email.awards.Count <= 0)
                        {
                            email.isReceive = true;
                        }
                        EmailList[EmailList.IndexOf(email)] = email;
                    }
                    else
                    {
                        com.melretra.yangyang.protobuf.Email tmailResult = notifyProtocol.getUserEmailResp.email[i];
                        tbl_email_info_Item newEmailInfo = new tbl_email_info_Item(tmailResult.id,
                          tmailResult.title,
                          tmailResult.content, tmailResult.prop,
                          tmailResult.isRead,
                          tmailResult.isReceive, tmailResult.effectDate, tmailResult.expireDate);
                        if (!tmailResult.isRead)
                        {
                            unReadEmailNum++;
                        }
                        // Example: one unread mail with no props plus one read mail with unclaimed
                        // props gives an unread count of 2 and an unGetEmailNum of 1.
                        if (tmailResult.prop.Count > 0 && !tmailResult.isReceive)
                        {
                            unGetEmailNum++;
                            if (tmailResult.isRead)
                            {
                                unReadEmailNum++;
                            }
                        }
                        // Mails without props are marked received so they never show the reward
                        // marker.
                        if (tmailResult.prop.Count <= 0)
                        {
                            newEmailInfo.isReceive = true;
                        }
                        EmailList.Add(newEmailInfo);
                    }
                }
                BDCProccesser.Instance.setRedPointData("RP_EMAIL_NEW_EMAILS", unReadEmailNum, true);

                // The refresh event fires only on success, while Notifi_EmailResp below fires in
                // either case.
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(Notifi_RefershEmailResp, resp);
            }
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(Notifi_EmailResp, resp);
            return true;
        }

        /// <summary>
        /// Returns false when the command type is not registered or the result is not success; a
        /// push whose NewEmail flag is false is accepted without further action.
        /// </summary>
        bool receiveNewEmailBDC(com.melretra.yangyang.protobuf.NotifyProtocol _msg)
        {
            if (MSG_CommndManager.getInstance().IsContainCommandType(_msg.protocolId) && _msg.result == com.melretra.yangyang.protobuf.Errcode.RESPONSE_SUCCESS)
            {
                if (_msg.newEmailBDC.NewEmail)
                {
                    newEmailBDC?.Invoke();
                    sendEmailReq();
                }
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
