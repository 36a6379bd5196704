/*
 * Runs the mail screen: ShowView only sends the mail request, and the screen shows and refreshes
 * its list when "Notifi_EmailResp" comes back. The listener is added in the private constructor,
 * so it stays registered for the singleton's lifetime.
 */
using UnityEngine;
using UniEventDispatcher;
using QFramework;
using com.melretra.yangyang.protobuf;
namespace Sky.Privirex
{
	/// <summary>
	///  邮件
	/// </summary>
	public class EmailCtrl : ICtrl
	{
		public static readonly EmailCtrl Instance = new EmailCtrl();
		private EmailCtrl()
		{
			NotificationCenter.GetInstance().AddEventListener("Notifi_EmailResp", NotifiEmailResp);
		}

        private EmailManager mgr { get { return QSingleton<EmailManager>.Instance; } }
        private EmailView view { get { return EmailView.Instance; } }

        public void ShowView()
        {
            mgr.sendEmailReq();   
            

        }
        public void OutView()
        {
            view.Out();
        }
        private void InitView()
        {
                // Does nothing while the view's game object is inactive, so a response cannot
                // reopen a hidden view.
                if (!view.gameObject.activeSelf)
                {
                    return;
                }
                view.Show();
                view.refreshEmailList();
               
        }

        //邮件到期
        private void NotifiEmailResp(object notification)
		{
            var param = ((Notification)notification).param;

            // An "EmailDeadline" param refreshes directly. Anything else is read as a
            // NotifyProtocol, and only a result of 200 refreshes.
            if (param.ToString() == "EmailDeadline")
            {
                InitView();
                return;
            }

            NotifyProtocol noti = ((Notification)notification).param as NotifyProtocol;
            if (noti.result == 200)
			{
                InitView();
            }
			else
			{
                view.PopupTips(string.Empty, noti.msg);
            }
        }
	  
	}
}
