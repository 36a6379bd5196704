/*
 * Shows the player's mail list and claims mail attachments one mail per request. Refresh takes the
 * list from EmailManager, sorts it, and binds it to a five-row recycling grid; OnUpdateItem fills
 * rows as the list scrolls. OneKeyGetAward collects the claimable mails, and each SendGetAward
 * call sends one TakeEmailAttachmentReq, updates local state and counters, then redraws. The next
 * request is sent only after a "ShowNextAward" notification, 0.3 s later, and OneKeyGetResp opens
 * the reward popup on success. The auto-delete switch is stored in PlayerPrefs under
 * "isAutoDeleteEmail", where 1 (the default) means on.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class EmailView : IView
    {
        public static readonly string PrefabName = "Email";
        /// <summary>
        /// Filled on first read of Instance.
        /// </summary>
        private static EmailView instance;

        private UIScrollView SV;

        private TweenPosition btn_moveBtn;
        public GameObject emailItemGrid;
        /// <summary>
        /// Points at EmailManager.Instance.EmailList itself, not a copy, so the Sort in Refresh
        /// reorders the manager's list in place.
        /// </summary>
        private List<tbl_email_info_Item> temp_tbl_email_info_Item;
        private GameObject noEmail;

        public GameObject btnOneKeyGet;

        public UILabel lblOpen;
        public UILabel lblClose;

        public EmailView()
        {
            // Created here so the batch list is never null before OneKeyGetAward first runs.
            oneKeyGetEmailList = new List<tbl_email_info_Item>();
        }

        public static EmailView Instance
        {
            get
            {
                if (instance == null)
                    instance = IView.InitInstance<EmailView>(PrefabName, null);

                return instance;
            }
        }

        private EmailCtrl ctrl
        {
            get { return EmailCtrl.Instance; }
        }

        protected override void Awake()
        {
            base.Awake();

            // These lookups follow the prefab hierarchy; if a path is missing, Find returns null
            // and the .gameObject or GetComponent call throws.
            noEmail = transform.Find("content/noemail").gameObject;
            SV = transform.GetComponentInChildren<UIScrollView>();
            btn_moveBtn = transform.Find("content/btn_deleteSwitch/moveBtn").GetComponent<TweenPosition>();
        }

        private void Start()
        {
            NotificationCenter.GetInstance().AddEventListener("ShowNextAward", ShowNextAward);

        }

        void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener("ShowNextAward", ShowNextAward);
        }

        public override void Enter()
        {
            base.Enter();

            // Setting both counters to zero makes any later SendGetAward return at once until
            // OneKeyGetAward starts a new batch.
            oneKeyGetEmailIndex = 0;
            oneKeyGetEmailNum = 0;

            gameObject.SetActive(true);

            ctrl.ShowView();
        }

        public override void Exit()
        {
            base.Exit();

            ctrl.OutView();

        }

        public void onClickExit()
        {
            Debuger.Log("onClickExit");
            BackView();
        }


        /// <summary>
        /// Compares x coordinates exactly. A movePos at the "from" end turns auto-delete off (0),
        /// one at the "to" end turns it on (1), and any other position changes nothing.
        /// </summary>
        public void OnClickOpenAutoDelte(Vector3 from, Vector3 to, Vector3 movePos)
        {

            if (movePos.x == from.x)
            {
                PlayerPrefsManager.setVal("isAutoDeleteEmail", 0);

                btn_moveBtn.Play(true);
                lblClose.color = new Color(1f, 1f, 1f, 1f);
                lblOpen.color = new Color(0.88235295f, 0.6431373f, 0.4862745f, 1f);
            }

            if (movePos.x == to.x)
            {
                PlayerPrefsManager.setVal("isAutoDeleteEmail", 1);

                btn_moveBtn.Play(false);
                lblClose.color = new Color(0.88235295f, 0.6431373f, 0.4862745f, 1f);
                lblOpen.color = new Color(1f, 1f, 1f, 1f);
            }
        }

        #region 发现显示的时候 写在这里

        public void Show()
        {
            gameObject.SetActive(true);

            // With the default of 1, a player who never used the switch sees auto-delete on. The
            // tween direction and label colours match the ones OnClickOpenAutoDelte sets for each
            // value.
            btn_moveBtn.Play(PlayerPrefsManager.getVal("isAutoDeleteEmail", 1) == 0 ? true : false);
            if (PlayerPrefsManager.getVal("isAutoDeleteEmail", 1) == 0)
            {
                lblOpen.color = new Color(0.88235295f, 0.6431373f, 0.4862745f, 1f);
                lblClose.color = new Color(1f, 1f, 1f, 1f);
            }
            else
            {
                lblOpen.color = new Color(1f, 1f, 1f, 1f);
                lblClose.color = new Color(0.88235295f, 0.6431373f, 0.4862745f, 1f);
            }
        }

        public void Out()
        {
            gameObject.SetActive(false);
        }

        #endregion


        private void Refresh()
        {
            // Hides all five pooled rows first, so rows left over from a longer list do not stay
            // visible. The grid children must be named "email_item (0)" to "email_item (4)".
            for (int i = 0; i < 5; i++)
            {
                GameObject obj = emailItemGrid.transform.Find(string.Format("email_item ({0})", i)).gameObject;
                obj.SetActive(false);
            }
            temp_tbl_email_info_Item = EmailManager.Instance.EmailList;
            SV.transform.gameObject.SetActive(true);
            // An empty list hides the scroll view and shows the "no email" object instead.
            if (temp_tbl_email_info_Item.Count != 0)
            {
                noEmail.SetActive(false);
                temp_tbl_email_info_Item.Sort(SortEmailState);

                emailItemGrid.GetComponent<UIWrapContent>().minIndex = 0;
                // Sets the index range the wrap content may scroll over; OnUpdateItem ignores any
                // index outside the list.
                emailItemGrid.GetComponent<UIWrapContent>().maxIndex = temp_tbl_email_info_Item.Count;

                emailItemGrid.GetComponent<UIWrapContent>().enabled = true;

                emailItemGrid.GetComponent<UIWrapContent>().onInitializeItem = OnUpdateItem;

                // Binds only the first min(Count, 5) rows. With 3 mails, rows 0 to 2 are shown and
                // rows 3 and 4 stay hidden; with 12 mails, rows 0 to 4 are bound here and later
                // mails are bound through OnUpdateItem while scrolling.
                for (int i = 0; i < Mathf.Min(temp_tbl_email_info_Item.Count, 5); i++)
                {
                    GameObject obj = emailItemGrid.transform.Find(string.Format("email_item ({0})", i)).gameObject;

 
                    obj.SetActive(true);
                    obj.GetComponent<EmailItem>().Item = temp_tbl_email_info_Item[i];
                }
                emailItemGrid.GetComponent<UIGrid>().Reposition();

                emailItemGrid.GetComponent<UIWrapContent>().RefreshChildData();

                SV.ResetPosition();
            }
            else
            {
                SV.transform.gameObject.SetActive(false);
                noEmail.SetActive(true);
            }

            // The one-key button stays usable only while the manager's unclaimed count is not
            // zero.
            if (EmailManager.Instance.unGetEmailNum == 0)
            {
                btnOneKeyGet.transform.GetComponent<UIButton>().isEnabled = false;
            }
            else
            {
                btnOneKeyGet.transform.GetComponent<UIButton>().isEnabled = true;
            }
        }

        /// <summary>
        /// Batch state: the mails picked by OneKeyGetAward, the position of the next one to send,
        /// and how many there are.
        /// </summary>
        private List<tbl_email_info_Item> oneKeyGetEmailList;
        private int oneKeyGetEmailIndex;
        private int oneKeyGetEmailNum;



        /// <summary>
        /// Read once per batch, so every request in the batch uses the same delete flag.
        /// </summary>
        bool isAutodelete;
        public void OneKeyGetAward()
        {
           isAutodelete = PlayerPrefsManager.getVal("isAutoDeleteEmail",1) == 0 ? false : true;
            Debug.LogError("TakeEmailAttachmentReq autodelete => "+isAutodelete);
            // Keeps mails that have at least one award and are not yet received. FindAll returns a
            // new list, so removals from EmailList during the batch do not shift these positions.
            oneKeyGetEmailList = EmailManager.Instance.EmailList.FindAll(c => { return c.awards.Count > 0 && (!c.isReceive) ? true : false; });

            oneKeyGetEmailIndex = 0;
            oneKeyGetEmailNum = oneKeyGetEmailList.Count;

            SendGetAward();

        }

        public void SendGetAward()
        {

            // Reads the red-point count before the end check, even when nothing is sent.
            int emailNewEmails_RP = BDCProccesser.Instance.GetRedPointData("RP_EMAIL_NEW_EMAILS");
            // Ends the batch and resets the counters. With 3 claimable mails, three calls send
            // mails 0, 1 and 2; the fourth call finds index 3 ≥ 3 and stops the ShowNextAward
            // chain.
            if (oneKeyGetEmailIndex >= oneKeyGetEmailNum)
            {
                oneKeyGetEmailIndex = 0;
                oneKeyGetEmailNum = 0;
                return;
            }
            TakeEmailAttachmentReq req = new TakeEmailAttachmentReq();
            req.isDelete = isAutodelete;
            req.emailId = oneKeyGetEmailList[oneKeyGetEmailIndex].id;

            // Looks the mail up by id in the live list, because that list has been re-sorted and
            // may have lost entries since the batch was built.
            tbl_email_info_Item curEmail =EmailManager.Instance.EmailList.Find(c => { return c.id == oneKeyGetEmailList[oneKeyGetEmailIndex].id; });
            // Marks the mail received and read locally before the server replies.
            EmailManager.Instance.EmailList[EmailManager.Instance.EmailList.IndexOf(curEmail)].isReceive = true;
            EmailManager.Instance.EmailList[EmailManager.Instance.EmailList.IndexOf(curEmail)].isRead = true;

            // Lowers both counts by one per request. Only the red-point value is floored at zero
            // before it is stored.
            EmailManager.Instance.unGetEmailNum -= 1;
            emailNewEmails_RP -= 1;

            oneKeyGetEmailIndex++;

            // With auto-delete, the mail is also removed from the live list, so the Refresh below
            // no longer shows it.
            if (isAutodelete && curEmail != null)
            {
                EmailManager.Instance.EmailList.Remove(curEmail);
            }

            emailNewEmails_RP = emailNewEmails_RP < 0 ? 0 : emailNewEmails_RP;

            // OneKeyGetResp handles the reply.
            NetWorkManager.GetInstance().SendMessage(req, OneKeyGetResp, true);
            BDCProccesser.Instance.setRedPointData("RP_EMAIL_NEW_EMAILS", emailNewEmails_RP, true);

            // Redraws at once from the local changes, without waiting for the response.
            Refresh();

        }


        /// <summary>
        /// On result 200, copies the original rewards into Props and the final rewards into
        /// RealProps, then opens the reward popup. It returns true whatever the result.
        /// </summary>
        bool OneKeyGetResp(object resp)
        {
            NotifyProtocol ntfProtol = resp as NotifyProtocol;

            Debug.LogError("ReceiveTakeEmailAttachmentResp "+ ntfProtol.msg);
            if (ntfProtol.result == 200)
            {
                List<Prop> props = ntfProtol.takeEmailAttachmentResp.rewards.oriProps;
                List<Prop> realProps = ntfProtol.takeEmailAttachmentResp.rewards.finalProps;
                getAwardsTip_View award_view = IView.InitInstance<getAwardsTip_View>(getAwardsTip_View.PrefabName, null);
                if (props != null)
                {
                    award_view.Props.AddRange(props.ConvertAll<awards_Prop>(temp =>
                    {
                        awards_Prop prop = new awards_Prop();
                        prop.propId = temp.id;
                        prop.count = temp.num;
                        return prop;

                    }));
                }
                if(realProps != null)
                {
                    award_view.RealProps.AddRange(realProps.ConvertAll<awards_Prop>(temp =>
                    {
                        awards_Prop prop = new awards_Prop();
                        prop.propId = temp.id;
                        prop.count = temp.num;
                        return prop;

                    }));
                }
                award_view.Enter();
            }

            return true;
        }

        /// <summary>
        /// Unity's Invoke finds ShowNext by its method name, so renaming ShowNext quietly stops the
        /// batch from moving on.
        /// </summary>
        void ShowNextAward(UniEventDispatcher.Notification notific)
        {
            Invoke("ShowNext", 0.3f);
        }
         
        void ShowNext()
        {
            SendGetAward();
        }

        /// <summary>
        /// Orders unread mails before read ones. Among read mails, unreceived ones come before
        /// received ones. Inside each group, a larger effectDate comes first: for two unread mails
        /// with effectDate 5 (left) and 9, it returns 1, so the mail dated 9 sorts ahead.
        /// </summary>
        int SortEmailState(tbl_email_info_Item left, tbl_email_info_Item right)
        {
            if (!left.isRead)
            {
                if (right.isRead)
                {
                    return -1;
                }
                else
                {
                    if (left.effectDate < right.effectDate)
                    {
                        return 1;
                    }
                    else if (left.effectDate > right.effectDate)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            else
            {
                if (left.isRead)
                {
                    if (!right.isRead)
                    {
                        return 1;
                    }
                    else
                    {
                        if (!left.isReceive)
                        {
                            if (right.isReceive)
                            {
                                return -1;
                            }
                            else
                            {
                                if (left.effectDate < right.effectDate)
                                {
                                    return 1;
                                }
                                else if (left.effectDate > right.effectDate)
                                {
                                    return -1;
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                        }
                        else
                        {
                            if (left.isReceive)
                            {
                                if (!right.isReceive)
                                {
                                    return 1;
                                }
                                else
                                {
                                    if (left.effectDate < right.effectDate)
                                    {
                                        return 1;
                                    }
                                    else if (left.effectDate > right.effectDate)
                                    {
                                        return -1;
                                    }
                                    else
                                    {
                                        return 0;
                                    }
                                }
                            }
                        }
                    }



                }
            }
            return 0;

        }
        void OnUpdateItem(GameObject go, int index, int realIndex)
        {
            // Skips positions outside the list.
            if (realIndex < 0 || realIndex >= temp_tbl_email_info_Item.Count)
            {
                return;
            }
            EmailItem item = go.GetComponent<EmailItem>();
            item.Item = temp_tbl_email_info_Item[realIndex];
        }

        /// <summary>
        /// Public way to redraw the list from the manager's current data.
        /// </summary>
        public void refreshEmailList()
        {
            Refresh();
        }


        protected override void DealWithCommonPartScreen()
        {
            base.DealWithCommonPartScreen();
        }
    }
    /// <summary>
    /// One mail as the view uses it. isRead and isReceive drive both the sort order and the one-key
    /// selection.
    /// </summary>
    [System.Serializable]
    public class tbl_email_info_Item
    {
        public long id;
        public string title;
        public string content;
        public List<Prop> awards;
        public bool isRead;
        public bool isReceive;
        public long effectDate;
        public long expireDate;

        public tbl_email_info_Item(long _id, string _title, string _content,
            List<Prop> _awards, bool _isRead, bool _isReceive, long _effectDate, long _expireDate)
        {
            id = _id;
            title = _title;
            content = _content;
            awards = _awards;
            isRead = _isRead;
            isReceive = _isReceive;
            effectDate = _effectDate;
            expireDate = _expireDate;
        }
    }
}
