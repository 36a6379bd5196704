/*
 * Shows one email's body, relative age, title and attachments in an NGUI panel, and lets the
 * player claim the attachments or delete the email through server requests. Setting Item fills the
 * text labels, and Show then rebuilds the reward grid and picks the visible buttons from the
 * item's received flag and the auto-delete preference. Claim and delete each send a request whose
 * callback edits the email list shared through EmailManager and dispatches notification events so
 * other views refresh. Item must be set before Show, GetAward or DeleteEmail, because each reads
 * it directly.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using QFramework;
using UniEventDispatcher;
using UnityEngine;

namespace Sky.Privirex
{

    public class EmailDetailView : IView
    {
        public static readonly string PrefabName = "EmailDetailInfo";

        public UILabel content;
        public UILabel time;
        public UILabel title;
        /// <summary>
        /// Cached by the Instance getter, so every caller shares one panel.
        /// </summary>
        private static EmailDetailView instance;

        public GameObject Reward;
        public UIGrid grid;
        /// <summary>
        /// Assigning this field directly skips the label updates that the Item setter performs.
        /// </summary>
        public tbl_email_info_Item item;
        public GameObject lblGetAwards;
        public GameObject btnGet;

        public GameObject btnDelete;


        /// <summary>
        /// Found once in Awake and reset in Show, so each opened email starts scrolled to the top.
        /// </summary>
        private UIScrollView SV;

        public EmailDetailView()
        {
        }

        public static EmailDetailView Instance
        {
            get
            {
                if (instance == null)
                {
                    // Built from the prefab named by PrefabName on first access only; later calls
                    // return the cached panel.
                    instance = InitInstance<EmailDetailView>(PrefabName, null);
                }

                return instance;
            }
        }


        public tbl_email_info_Item Item
        {
            get => item;
            set
            {
                item = value;

                // Text labels are filled only when bound; title is checked separately, so a
                // missing content label still lets the title update.
                if (content != null)
                {
                    content.text = item.content;

                    // The epoch is converted to local time so the computed send time and
                    // GameUtil's current time are compared in the same zone.
                    var startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                    // effectDate is read as milliseconds, and appending four zeros multiplies by
                    // 10,000 to give 100-nanosecond ticks; effectDate 1000 becomes 10,000,000
                    // ticks, one second. Text that is not numeric makes long.Parse throw.
                    var t = long.Parse(item.effectDate + "0000");
                    var toNow = new TimeSpan(t);
                    var resultTime = startTime.Add(toNow);

                    var nowTime = GameUtil.GetNowDateTime();
                    var ts = nowTime.Subtract(resultTime);
                    // Chooses the unit by age, always floored: 1,800 s gives 30 minutes, 5,400 s
                    // gives 1 hour, and 90,000 s (about 1.04 days) gives 1 day.
                    if (ts.TotalSeconds / 3600 / 24 < 1)
                    {
                        if (ts.TotalSeconds / 3600 < 1)
                        {
                            time.text = Mathf.FloorToInt((float) ts.TotalSeconds / 60) + "分钟前";
                        }
                        else
                        {
                            time.text = Mathf.FloorToInt((float) ts.TotalSeconds / 3600) + "小时前";
                        }
                    }
                    else
                    {
                        time.text = Mathf.FloorToInt((float) ts.TotalSeconds / 3600 / 24) + "天前";
                    }
                }

                if (title != null)
                {
                    title.text = item.title;
                }
            }
        }

        private void Awake()
        {
            // The scroll view is looked up under a fixed child path, so renaming that node in the
            // prefab breaks this lookup.
            SV = transform.Find("content/Scroll View").GetComponentInChildren<UIScrollView>();
        }

        // Use this for initialization
        private void Start()
        {
        }

        // Update is called once per frame
        private void Update()
        {
        }

        public override void Enter()
        {
            base.Enter();
        }

        public override void Show()
        {
            // Clears reward entries left over from the previously shown email.
            NGUITools.DestroyChildren(grid.transform);

            // An unclaimed email with attachments shows the claim button and the reward list; any
            // other email shows the delete button and a status label instead.
            if (!item.isReceive && item.awards.Count > 0)
            {
                btnGet.SetActive(true);
                btnGet.transform.GetComponent<UIButton>().isEnabled = true;
                btnDelete.SetActive(false);
                lblGetAwards.SetActive(false);

                NGUITools.DestroyChildren(grid.transform);
                grid.enabled = true;
                for (var i = 0; i < item.awards.Count; i++)
                {
                    // Adds one Reward prefab copy per award, setting its icon from the prop id,
                    // its count as "x" plus num, and its name from the prop table's prop_name
                    // field.
                    var insGo = NGUITools.AddChild(grid.gameObject, Reward);
                    insGo.transform.Find("icon").GetComponent<UISprite>().spriteName =
                        item.awards[i].id.getPropIcon();
                    insGo.transform.Find("num").GetComponent<UILabel>().text = "x" + item.awards[i].num;
                    insGo.transform.Find("name").GetComponent<UILabel>().text =
                        (string) PropHelper.Instance.GetPropInfoWithPropId(item.awards[i].id)["prop_name"];
                }

                // Lays out the newly added children before the grid is shown.
                grid.Reposition();
                grid.transform.gameObject.SetActive(true);
            }
            else
            {
                btnGet.SetActive(false);
                btnDelete.SetActive(true);

                // The auto-delete preference defaults to 1 (on); while on, manual deletion is
                // disabled, since claiming already asks the server to delete the email.
                if ((PlayerPrefsManager.getVal("isAutoDeleteEmail", 1) == 0 ? false : true))
                {
                    btnDelete.transform.GetComponent<UIButton>().isEnabled = false;
                }
                else
                {
                    btnDelete.transform.GetComponent<UIButton>().isEnabled = true;
                }

                grid.transform.gameObject.SetActive(false);
                lblGetAwards.SetActive(true);

                // The label says the attachments were claimed when there were any, otherwise that
                // there were none.
                if (item.awards.Count > 0)
                {
                    lblGetAwards.GetComponent<UILabel>().text = "附件已领取";
                }
                else
                {
                    lblGetAwards.GetComponent<UILabel>().text = "无附件";
                }
            }

            base.Show();
            gameObject.SetActive(true);
            // Runs after the panel is active so the scroll view resets against its visible layout.
            SV.ResetPosition();
        }


        public void Out()
        {
            gameObject.SetActive(false);
        }

        public override void Exit()
        {
            base.Exit();
            // Hides the panel after the base exit logic.
            Out();
        }

        public void onClickExit()
        {
            Debuger.Log("onClickExit");
            // Returns to whichever view BackView navigates to.
            base.BackView();
        }


        public void DeleteEmail()
        {
            var req = new RemoveEmailReq();
            req.emailId = item.id;
            // The response goes to ReceiveRemoveEmailResp.
            NetWorkManager.GetInstance().SendMessage(req, ReceiveRemoveEmailResp, true);
        }

        private bool ReceiveRemoveEmailResp(object resp)
        {
            // The button is disabled and the panel is left whatever the result; only result 200
            // removes the email locally and fires the list and red-dot refresh events.
            btnDelete.transform.GetComponent<UIButton>().isEnabled = false;
            var resppro = resp as NotifyProtocol;
            Debug.LogError("ReceiveRemoveEmailResp " + resppro.msg);
            if (resppro.result == 200)
            {
                var find = EmailManager.Instance.EmailList.Find(c => c.id == item.id);
                EmailManager.Instance.EmailList.Remove(find);
                NotificationCenter.GetInstance().DispatchEvent("Notifi_EmailResp", resp);
                NotificationCenter.GetInstance().DispatchEvent("Notifi_RefershRedResp", resp);
            }

            onClickExit();
            return true;
        }

        public void GetAward()
        {
            //can not get award when email deadline
            var now = GameUtil.GetNowDateTime();
            // An expired email is removed from the local list, a floating "expired" notice is
            // shown and a refresh event carrying the string EmailDeadline is fired, with no
            // request sent.
            var effectDeadline = GameUtil.CovertIntDateTime(item.expireDate);
            if (DateTime.Compare(effectDeadline, now) < 0)
            {
                var find = EmailManager.Instance.EmailList.Find(c => c.id == item.id);
                if (find != null)
                {
                    EmailManager.Instance.EmailList.Remove(find);
                }

                Singleton2Mono<FlyLblStack>.GetInstance().StackPush("邮件已过期", Root);
                NotificationCenter.GetInstance().DispatchEvent("Notifi_EmailResp", "EmailDeadline");
                return;
            }

            // Disabled until the response arrives so repeated clicks cannot send duplicate claim
            // requests.
            btnGet.transform.GetComponent<UIButton>().isEnabled = false;
            var isAutoDelete = PlayerPrefsManager.getVal("isAutoDeleteEmail", 1) == 0 ? false : true;
            Debug.LogError("TakeEmailAttachmentReq autodelete => " + isAutoDelete);
            if (item.isReceive == false)
            {
                var req = new TakeEmailAttachmentReq();
                req.emailId = item.id;
                // Tells the server to delete the email after claiming, following the same
                // preference Show uses.
                req.isDelete = isAutoDelete;
                NetWorkManager.GetInstance().SendMessage(req, ReceiveTakeEmailAttachmentResp, true);
            }
            else
            {
                // An already received email shows a claim-failed popup and sends nothing.
                PopupTips("领取失败", "不能重复领取", "确定", null, null, null);
            }
        }

        private bool ReceiveTakeEmailAttachmentResp(object resp)
        {
            // The new-email red-dot count drops by one and is clamped at zero (0 becomes -1, then
            // 0); this and the button switch below run before the result is checked.
            var redpointed = BDCProccesser.Instance.GetRedPointData("RP_EMAIL_NEW_EMAILS");
            redpointed -= 1;
            redpointed = Mathf.Max(redpointed, 0);
            BDCProccesser.Instance.setRedPointData("RP_EMAIL_NEW_EMAILS", redpointed,true);

            btnGet.SetActive(false);
            btnDelete.SetActive(true);
            btnDelete.transform.GetComponent<UIButton>().isEnabled = true;


            var resppro = resp as NotifyProtocol;
            Debug.LogError("ReceiveTakeEmailAttachmentResp " + resppro.msg);
            if (resppro.result == 200)
            {
                // On success a reward tip view is created and both of its lists are cleared and
                // refilled: Props from the original rewards, RealProps from the final ones,
                // skipping either list when null.
                var getAwards = InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName, null);
                getAwards.Props.Clear();
                getAwards.RealProps.Clear();
                var oriProps = resppro.takeEmailAttachmentResp.rewards.oriProps;
                var finalProps = resppro.takeEmailAttachmentResp.rewards.finalProps;
                if (oriProps != null)
                {
                    getAwards.Props.AddRange(oriProps.ConvertAll(temp => new awards_Prop
                    {
                        propId = temp.id,
                        count = temp.num
                    }));
                }

                if (finalProps != null)
                {
                    getAwards.RealProps.AddRange(finalProps.ConvertAll(temp => new awards_Prop
                    {
                        propId = temp.id,
                        count = temp.num
                    }));
                }

                getAwards.Enter();

                grid.transform.gameObject.SetActive(false);
                lblGetAwards.SetActive(true);

                var find = EmailManager.Instance.EmailList.Find(c => c.id == item.id);
                var isAutoDeleteEmail = PlayerPrefsManager.getVal("isAutoDeleteEmail", 1) == 0 ? false : true;
                // Marks the shared list entry received and read, and lowers the unclaimed counter,
                // before the optional auto-delete removal.
                EmailManager.Instance.EmailList[EmailManager.Instance.EmailList.IndexOf(find)].isReceive = true;
                EmailManager.Instance.EmailList[EmailManager.Instance.EmailList.IndexOf(find)].isRead = true;
                EmailManager.Instance.unGetEmailNum--;
                if (isAutoDeleteEmail)
                {
                    if (find != null)
                    {
                        EmailManager.Instance.EmailList.Remove(find);
                    }
                }

                // Both events let other views redraw the email list and the red dot.
                NotificationCenter.GetInstance().DispatchEvent("Notifi_EmailResp", resp);
                NotificationCenter.GetInstance().DispatchEvent("Notifi_RefershRedResp", resp);
            }
            else
            {
                Debug.LogError("get reward => !!!!!!" + resppro.msg + resppro.result);
            }

            // Returns true on success and on failure alike.
            return true;
        }
    }
}
