/*
 * Displays one mail entry in a list and handles opening it. Assigning Item fills the title, the
 * content, a relative age label and the read and reward markers. onClickOpen checks expiry against
 * GameUtil's clock, then updates the shared EmailManager list and the new-mail red point, sends a
 * read request and shows EmailDetailView. The server reply arrives in ReceiveReadEmailResp, which
 * removes the mail from EmailManager.EmailList or marks it read, depending on the
 * isAutoDeleteEmail preference. It then broadcasts the email events so listeners can refresh.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class EmailItem : MonoBehaviour
    {
        /// <summary>
        /// Backing field; writing it directly skips the label and marker refresh that the Item
        /// setter performs.
        /// </summary>
        public tbl_email_info_Item item;
        /// <summary>
        /// Root whose UISprite shows the read state; it must have children named isread and
        /// isreceive, which the setter looks up by name.
        /// </summary>
        public GameObject state;
        public UILabel content;
        public UILabel time;
        public UILabel title;

        public tbl_email_info_Item Item
        {
            get
            {
                return item;
            }
            // Each widget is refreshed only if it is assigned, but value is dereferenced for every
            // assigned widget, so it must not be null when any widget is set.
            set
            {
                item = value;
                if (title != null)
                {
                    title.text = item.title;
                }
                if (content != null)
                {
                    content.text = item.content;
                }
                if (time != null)
                {
                    // The Unix epoch converted to local time, so the age below compares two local
                    // clock values.
                    System.DateTime startTime = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
                    // Appending four zeros multiplies the millisecond value by 10000, which turns
                    // it into 100-nanosecond ticks for TimeSpan; for example 1500 becomes 15000000
                    // ticks, which is 1.5 seconds.
                    long lTime = long.Parse(item.effectDate + "0000");
                    System.TimeSpan toNow = new System.TimeSpan(lTime);
                    System.DateTime targetDt = startTime.Add(toNow);
                    System.DateTime now = GameUtil.GetNowDateTime();
                    System.TimeSpan offset = now.Subtract(targetDt);
                    // Picks the unit: under a day shows minutes or hours, otherwise days, each
                    // floored; for example 5400 s is 1.5 h and shows 1 hour ago, while 90000 s is
                    // about 1.04 days and shows 1 day ago.
                    if (((float)offset.TotalSeconds) / 3600f / 24f < 1f)
                    {
                        if (((float)offset.TotalSeconds) / 3600f < 1f)
                        {
                            time.text = Mathf.FloorToInt(((float)offset.TotalSeconds) / 60f) + "分钟前";
                        }
                        else
                        {
                            time.text = Mathf.FloorToInt(((float)offset.TotalSeconds) / 3600f) + "小时前";
                        }

                    }
                    else
                    {

                        time.text = Mathf.FloorToInt(((float)offset.TotalSeconds) / 3600f / 24f) + "天前";
                    }

                }
         
                if (state != null)
                {
                    if (item.isRead)
                    {
                        state.GetComponent<UISprite>().spriteName = "email_read_bg";
                        state.transform.Find("isread").gameObject.SetActive(false);
                    }
                    else
                    {
                        state.GetComponent<UISprite>().spriteName = "email_unread_bg";
                        state.transform.Find("isread").gameObject.SetActive(true);
                    }
                    // The reward marker shows only while the mail carries awards that have not
                    // been claimed.
                    if (item.awards.Count > 0 && !item.isReceive)
                    {
                        state.transform.Find("isreceive").gameObject.SetActive(true);                        

                    }
                    else
                    {
                        state.transform.Find("isreceive").gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Handles a tap on the entry: expired mails are dropped, otherwise the mail is marked read
        /// locally, reported to the server and shown in the detail view.
        /// </summary>
        public void onClickOpen()
        {
            System.DateTime nowtime = GameUtil.GetNowDateTime();
            System.DateTime endTime = GameUtil.CovertIntDateTime(item.expireDate);
            // Expiry takes priority: an expired mail is removed from the shared list and is not
            // marked read or sent to the server.
            if (System.DateTime.Compare(endTime, nowtime) < 0)
            {
                tbl_email_info_Item email = EmailManager.Instance.EmailList.Find(c => c.id == item.id);
                if (email != null)
                {
                EmailManager.Instance.EmailList.Remove(email);
                }
                FlyLblStack.GetInstance().StackPush("邮件已过期", IView.Root);
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EmailManager.Notifi_EmailResp, "EmailDeadline");
                return;
            }
            // The preference defaults to 1, so auto-delete is on unless the stored value is 0.
            bool isAutoDeleteEmail = (PlayerPrefsManager.getVal<int>("isAutoDeleteEmail", 1) == 0) ? false : true;
            Debug.LogError("isAutoDeleteEmail" + isAutoDeleteEmail);

            // Only unread mails without awards lower the red point. This matches EmailManager's
            // count, where mails with unclaimed awards stay counted whether read or not; the
            // result is clamped at zero.
            if (!item.isRead&&item.awards.Count<=0)
            {
                int num = BDCProccesser.Instance.GetRedPointData("RP_EMAIL_NEW_EMAILS");
                num--;
                num = Mathf.Max(num, 0);
                BDCProccesser.Instance.setRedPointData("RP_EMAIL_NEW_EMAILS", num, true);
            }
            item.isRead = true;
            
            com.melretra.yangyang.protobuf.ReadEmailReq req = new com.melretra.yangyang.protobuf.ReadEmailReq();
            req.emailId = item.id;
            req.isDelete = isAutoDeleteEmail;
            NetWorkManager.GetInstance().SendMessage(req, ReceiveReadEmailResp, true);
            ViewManager.JumpTo(EmailDetailView.PrefabName, ViewType.levitate);
            // The detail view receives this same item instance, already flagged as read.
            EmailDetailView.Instance.Item = this.Item;
            EmailDetailView.Instance.Show();
        }
        /// <summary>
        /// Callback for the read request; the preference is read again here, so a change made while
        /// the request was pending takes effect.
        /// </summary>
        bool ReceiveReadEmailResp(object resp)
        {
            com.melretra.yangyang.protobuf.NotifyProtocol msg = resp as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (msg.result == com.melretra.yangyang.protobuf.Errcode.RESPONSE_SUCCESS)
            {
                
                bool isAutoDelete = (PlayerPrefsManager.getVal<int>("isAutoDeleteEmail", 1) == 0) ? false : true;
                Debug.LogError("isAutodelete" + isAutoDelete);
              
                tbl_email_info_Item email = EmailManager.Instance.EmailList.Find(c => c.id == item.id);
                // With auto-delete on, a mail whose awards are still unclaimed stays in the list;
                // all others are removed.
                if (isAutoDelete)
                {
                    if (email != null)
                    {
                        if (email.awards.Count == 0 || email.isReceive)
                        {
                            EmailManager.Instance.EmailList.Remove(email);
                        }
                        
                    }
                }
                else {
                    if (email != null)
                    {
                        EmailManager.Instance.EmailList[EmailManager.Instance.EmailList.IndexOf(email)].isRead = true;
                    }
                }
            }

            // Both events fire whatever the result, so listeners refresh even after a failed
            // request.
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EmailManager.Notifi_RefershEmailResp, resp);
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EmailManager.Notifi_EmailResp, resp);
            return true;
        }
        void Start()
        {

        }

        void Update()
        {

        }
    }
}
