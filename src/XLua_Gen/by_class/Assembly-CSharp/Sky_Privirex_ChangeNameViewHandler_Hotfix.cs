/*
 * Runs the rename dialog. Enter subscribes to CHANGE_NAME_REQ and shows the view, and RefreshData
 * then picks one of three modes: a free rename after an ad when isShowAds is set and an ad is
 * ready, a free rename while change-name cards remain, or a priced rename showing the cost of prop
 * 3011. onChange trims typing to a width of 12, counting characters above 127 as two, and
 * onClickChange validates with checkName before either sending ChangeNameReq directly or, in ad
 * mode without a code, requesting an ad. A CHANGE_NAME_REQ notification resends the stored name
 * with the ad code it carries, and ChangeNameResp turns the server result into popups or closes
 * the view on success.
 */
using System;
using UnityEngine;
using QFramework;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class ChangeNameViewHandler : IView
    {
        public static readonly string PrefabName = "ChangeName";

        private static ChangeNameViewHandler instance;

        private UIInput input;
        private UILabel lbl_tip;
        private UILabel lbl_price;
        private UISprite icon_price;
        private UILabel lbl_btn;
        private PropInv nameCard;
        /// <summary>
        /// Set from outside this class; read only by RefreshData to allow ad mode.
        /// </summary>
        public bool isShowAds;
        /// <summary>
        /// Set by RefreshData when ad mode was chosen; onClickChange then needs an ad code before
        /// sending.
        /// </summary>
        public bool enterAds;
        /// <summary>
        /// Becomes true only when a CHANGE_NAME_REQ notification arrives, and is cleared by Show,
        /// onClickBtn_Exit and a successful response.
        /// </summary>
        public bool canfree;
        public string adscode = string.Empty;
        /// <summary>
        /// Holds the input from the last onClickChange, even one that failed checkName; the
        /// notification handler sends this value.
        /// </summary>
        private string newName = string.Empty;

        public static ChangeNameViewHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    // Created lazily from the ChangeName prefab on first access.
                    instance = IView.InitInstance<ChangeNameViewHandler>(PrefabName, null);
                }
                return instance;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            input = transform.GetComponentInChildren<UIInput>();
            lbl_tip = transform.Find("content/tip/lbl_tip").GetComponent<UILabel>();
            lbl_btn = transform.Find("content/button/name").GetComponent<UILabel>();
            lbl_price = transform.Find("content/button/price/lbl_price").GetComponent<UILabel>();
            icon_price = transform.Find("content/button/price/icon_price").GetComponent<UISprite>();
        }

        public override void Enter()
        {
            base.Enter();
            // Removed again in Exit, so the handler only reacts while the view is entered.
            NotificationCenter.GetInstance().AddEventListener("CHANGE_NAME_REQ", new OnNotification(ChangeNameReq));
            Show();
        }

        public override void Exit()
        {
            base.Exit();
            NotificationCenter.GetInstance().RemoveEventListener("CHANGE_NAME_REQ", new OnNotification(ChangeNameReq));
            Out();
        }

        public override void Show()
        {
            base.Show();
            canfree = false;
            RefreshData();
        }

        public override void Out()
        {
            base.Out();
            input.value = string.Empty;
        }

        private void ChangeNameReq(Notification notific)
        {
            adscode = string.Empty;
            if (notific.param != null)
            {
                adscode = notific.param as string;
            }
            // Marks that an ad code has been received, so a later onClickChange in ad mode sends
            // directly instead of requesting another ad.
            canfree = true;
            ChangeNameReq(newName, adscode);
            QSingleton<MissionMgr>.Instance.sendMyMissionStatusReq();
        }

        public void onClickChange()
        {
            newName = input.value;
            if (!checkName(newName))
            {
                return;
            }
            // enterAds reflects the mode chosen at the last RefreshData, which runs on Show.
            if (enterAds)
            {
                if (canfree && !string.IsNullOrEmpty(adscode))
                {
                    ChangeNameReq(newName, adscode);
                }
                else
                {
                    UmengHelper.AdsEvent("AdsChangeName");
                    AdsViewCtrl.Instance.SendAdsRequest(3011);
                }
            }
            else
            {
                ChangeNameReq(newName, string.Empty);
            }
            // Reached for every name that passes checkName, whichever branch was taken.
            UmengHelper.ChangeNameRequest();
        }

        public void onChange()
        {
            string text = input.value;
            int width = 0;
            int length = 0;
            for (; length < text.Length; length++)
            {
                // Worked example: for 13 ASCII letters the width reaches 13 on the thirteenth, so
                // length stops at 12; for seven characters above 127 the seventh pushes the width
                // from 12 to 14, so six are kept.
                width += text[length] > 127 ? 2 : 1;
                if (width > 12)
                {
                    break;
                }
            }
            input.value = text.Substring(0, length);
        }

        public void onClickBtn_Exit()
        {
            canfree = false;
            BackView();
        }

        private void ChangeNameReq(string name, string adscode = "")
        {
            com.melretra.yangyang.protobuf.ChangeNameReq request = new com.melretra.yangyang.protobuf.ChangeNameReq();
            request.changeName = name;
            // The ad code field is left unset for renames that do not come through an ad.
            if (!string.IsNullOrEmpty(adscode))
            {
                request.advertisementCode = adscode;
            }
            NetWorkManager.GetInstance().SendMessage<com.melretra.yangyang.protobuf.ChangeNameReq>(request, new NetWorkManager.ReceiveFun(ChangeNameResp), true);
        }

        private bool ChangeNameResp(object notipro)
        {
            NotifyProtocol response = notipro as NotifyProtocol;
            // 200 is success; 10006 and 10017 each get their own popup; any other result falls
            // through to AdsPopupTips(1002).
            if (response.result == 200)
            {
                UmengHelper.ChangeNameSuccessful();
                ShowFlyLbl("改名成功");
                BackView();
                canfree = false;
            }
            else if (response.result == 10006)
            {
                PopupTips("修改失败", "名字不符合规范", "确认", null, null, null);
            }
            else if (response.result == 10017)
            {
                PopupTips("修改失败", "名字重复", "确认", null, null, null);
            }
            else
            {
                AdsPopupTips(1002);
            }
            return true;
        }

        private void RefreshData()
        {
            int freeCount = NetworkGameData.Users.changeNameCard;
            Debug.Log("Free Change Name " + freeCount);
            enterAds = false;
            GameObject priceRoot = lbl_price.transform.parent.gameObject;

            // Ad mode takes priority over free cards, and both take priority over the paid price
            // display.
            if (isShowAds && AdsViewCtrl.Instance.IsAdsReady("standVideo", false))
            {
                setTip("看视频，免费改名");
                priceRoot.SetActive(false);
                lbl_btn.gameObject.SetActive(true);
                lbl_btn.text = "免费改";
                enterAds = true;
            }
            else if (freeCount > 0)
            {
                setTip("你有" + freeCount + "次免费的改名机会");
                priceRoot.SetActive(false);
                lbl_btn.gameObject.SetActive(true);
            }
            else
            {
                // The PropInv for prop 3011 is built once and reused; only its count is updated on
                // later refreshes.
                if (nameCard == null)
                {
                    nameCard = new PropInv(PropHelper.Instance.GetProp(3011), freeCount);
                }
                nameCard.Propnum = freeCount;
                Coin price = nameCard.PropPrice;
                setTip("花费" + price.Price + price.Name + "/次");
                lbl_price.text = price.Price.ToString();
                icon_price.spriteName = price.Icon;
                priceRoot.SetActive(true);
                lbl_btn.gameObject.SetActive(false);
            }
        }

        private void setTip(string tip)
        {
            lbl_tip.text = tip;
        }

        private bool checkName(string name)
        {
            bool valid = true;
            if (string.IsNullOrEmpty(name))
            {
                PopupTips(string.Empty, "你还没输入你想要的名字呢", "确定", null, null, null);
                valid = false;
            }
            else if (name.Length > 12 || name.Length < 1)
            {
                PopupTips(string.Empty, "您输入的内容，超出限制长度，超出部分将被丢弃", "确定", null, null, null);
                valid = false;
            }
            else
            {
                int width = 0;
                // A space after the first character skips the character loop, leaving width 0 and
                // valid false, so the illegal-character popup is shown; a leading space is caught
                // by the loop instead, since it is neither a letter nor a digit.
                if (name.IndexOf(" ") > 0)
                {
                    valid = false;
                }
                else
                {
                    foreach (char c in name)
                    {
                        // Characters above 127 count double and are never rejected as illegal;
                        // ASCII characters must be letters or digits.
                        width += c > 127 ? 2 : 1;
                        if (!char.IsLetter(c) && !char.IsNumber(c) && c <= 127)
                        {
                            valid = false;
                        }
                    }
                }
                // When both the width and the characters fail, only the length popup appears.
                if (width > 12)
                {
                    PopupTips(string.Empty, "您输入的内容，超出限制长度，超出部分将被丢弃", "确定", null, null, null);
                    valid = false;
                }
                else if (!valid)
                {
                    PopupTips(string.Empty, "您输入的内容，包含非法字符，请重新输入", "确定", null, null, null);
                }
            }
            return valid;
        }
    }
}
