/*
 * Drives the settings panel: sound and music toggles kept in local player prefs, invite and chat
 * privacy popups synced with the server, third-party account binding and account switching. Show
 * sends an asynchronous request for the server settings and refreshes at once from whatever is
 * cached; getSettingDataResp refreshes again when the reply lands. Show also subscribes to the
 * login manager's bind result, and Out removes that subscription. RefreshUI maps stored state onto
 * labels, thumbs, popups and the bind button, and the toggle handlers and responses call it after
 * changing state. settingData is the cache shared by the server responses and the popup handlers.
 */
using System;
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using Sky.Privirex;
using UnityEngine;

namespace Sky.Privirex {
    public class SettingHandler : IView {
        public static readonly string PrefabName = "Setting";
        /// <summary>
        /// Created lazily by the Instance getter from the prefab named by PrefabName.
        /// </summary>
        private static SettingHandler instance;

        private UIButton musicSwitch;
        private UIButton soundSwitch;
        private Transform musicSwitch_thumb;
        private Transform soundSwitch_thumb;
        private PopupList invitePop;
        private PopupList chatPop;
        private UIButton btn_bindWeChat;
        
        private UIButton btn_changeAccount;

        /// <summary>
        /// Last known server settings; null until the first successful fetch, or until a popup
        /// change creates it locally.
        /// </summary>
        private GetMyGameSettingResp settingData = null;

        public UILabel musicClose;
        public UILabel musicOpen;
        public UILabel soundClose;
        public UILabel soundOpen;

        public GameObject serviceGroup;

        public GameObject iosRestoreBtn;

        public GameObject iosPrivacy;

        public GameObject phoneLbl;

        /// <summary>
        /// Builds the view from the prefab on first access and returns the same object afterwards.
        /// </summary>
        public static SettingHandler Instance {
            get {
                if (instance == null) {
                    instance = IView.InitInstance<SettingHandler>(PrefabName);
                }
                return instance;
            }
        }

        /// <summary>
        /// Child widgets are resolved by fixed hierarchy paths, so renaming a node in the prefab
        /// makes Find return null and the chained GetComponent throw.
        /// </summary>
        protected override void Awake() {
            base.Awake();
            this.musicSwitch = transform.Find("content/soundSetting/musicSwitch").GetComponent<UIButton>();
            this.soundSwitch = transform.Find("content/soundSetting/soundSwitch").GetComponent<UIButton>();
            this.musicSwitch_thumb = this.musicSwitch.transform.Find("thumb");
            this.soundSwitch_thumb = this.soundSwitch.transform.Find("thumb");
            this.invitePop = transform.Find("content/socialSetting/inviteSwitch").GetComponent<PopupList>();
            this.chatPop = transform.Find("content/socialSetting/chatSwitch").GetComponent<PopupList>();
            this.btn_bindWeChat = transform.Find("content/accountSetting/btn_bindWechat").GetComponent<UIButton>();
            this.btn_changeAccount = transform.Find("content/accountSetting/btn_changeAccount").GetComponent<UIButton>();

            // The lists are filled before the change callbacks are attached, so any change event
            // raised while populating them reaches no handler.
            this.InitPopList();
            this.invitePop.onValueChanged = this.onPoplistChange_Invite;
            this.chatPop.onValueChanged = this.onPoplistChange_Chat;
        }

        /// <summary>
        /// The iOS restore and privacy entries are hidden on every entry.
        /// </summary>
        public override void Enter() {
            iosRestoreBtn.SetActive(false);
            iosPrivacy.SetActive(false);
            this.Show();
            this.InitPopList();
        }

        public override void Exit() {
            this.Out();
        }

        /// <summary>
        /// Removes the bind-result handler that Show added, so a closed panel stops refreshing on
        /// bind results.
        /// </summary>
        public override void Out() {
            base.Out();
            LoginMgr.Instance.BindThirdIdReponseNotify -= BindThirdIdReponse;
        }

        public override void Show() {
            base.Show();
            // The request is asynchronous; the RefreshUI right after it uses the previous
            // settingData, and getSettingDataResp refreshes again once the reply arrives.
            this.getSettingDataReq();
            this.RefreshUI();
            // The platform flags are strings; only the exact value "false" hides the element, and
            // any other value shows it.
            if (PlatformInterFaceInstance.GetInstance().showQQ == "false") {
                serviceGroup.SetActive(false);
            } else {
                serviceGroup.SetActive(true);
            }

            if (PlatformInterFaceInstance.GetInstance().showPhone == "false") {
                phoneLbl.SetActive(false);
            } else {
                phoneLbl.SetActive(true);
            }

            // Paired with the removal in Out.
            LoginMgr.Instance.BindThirdIdReponseNotify += BindThirdIdReponse;
        }

        /// <summary>
        /// Result 200 shows localized entry 29; any other result shows the server's message. The UI
        /// is redrawn first in both cases.
        /// </summary>
        void BindThirdIdReponse(NotifyProtocol obj) {
            RefreshUI();
            Vector3 pos = Vector3.zero;
            pos.y = 50;
            if (obj.result == 200) {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(29), Root);
            } else {
                Singleton2Mono<FlyLblStack>.GetInstance().StackPush(obj.msg, Root);
            }
        }

        private void RefreshUI() {
            // A switch is on when its stored value is positive, and the default 1 means on when
            // nothing is stored. The two labels of each pair swap between the tint and white;
            // 0.52156866f equals 133/255, the same tint used in the other branches.
            if (PlayerPrefsManager.getVal("SETTING_SOUND_SWITCH", 1) > 0) {
                this.soundClose.color = new Color(0.52156866f, 74/(float)255,5/(float)255 , 1f);
                this.soundOpen.color = new Color(1f, 1f, 1f, 1f);
            } else {
                this.soundOpen.color = new Color(133/(float)255, 74/(float)255,5/(float)255 , 1f);
                this.soundClose.color = new Color(1f, 1f, 1f, 1f);
            }

            if (PlayerPrefsManager.getVal("SETTING_MUSIC_SWITCH", 1) > 0) {
                this.musicClose.color = new Color(133/(float)255, 74/(float)255,5/(float)255 , 1f);
                this.musicOpen.color = new Color(1f, 1f, 1f, 1f);
            } else {
                this.musicOpen.color = new Color(133/(float)255, 74/(float)255,5/(float)255 , 1f);
                this.musicClose.color = new Color(1f, 1f, 1f, 1f);
            }

            // The click handlers negate the stored value, so it alternates between 1 and -1.
            // Multiplying by the absolute x puts each thumb on the positive side when on and
            // mirrors it when off. For example, a thumb at x = -40 with value 1 moves to 40.
            int musicVal = PlayerPrefsManager.getVal<int>("SETTING_MUSIC_SWITCH", 1);
            int soundVal = PlayerPrefsManager.getVal<int>("SETTING_SOUND_SWITCH", 1);

            Vector3 musicThumbPos = this.musicSwitch_thumb.localPosition;
            Vector3 soundThumbPos = this.soundSwitch_thumb.localPosition;
            musicThumbPos.x = musicVal * Mathf.Abs(musicThumbPos.x);
            soundThumbPos.x = soundVal * Mathf.Abs(soundThumbPos.x);
            this.musicSwitch_thumb.localPosition = musicThumbPos;
            this.soundSwitch_thumb.localPosition = soundThumbPos;

            // Without server data, the popups fall back to their reset value instead of keeping a
            // stale selection.
            if (this.settingData != null) {
                this.invitePop.setValueByKey(this.settingData.inviteSet);
                this.chatPop.setValueByKey(this.settingData.chatSet);
            } else {
                this.invitePop.resetValue();
                this.chatPop.resetValue();
            }

            // Binding is disabled when the user's bind state is 2 or the platform reports canThird
            // as "false"; the label text is rewritten on every refresh.
            if (NetworkGameData.Users.isBindThirdId == 2 || PlatformInterFaceInstance.GetInstance().canThird == "false") {
                this.btn_bindWeChat.isEnabled = false;
            } else {
                this.btn_bindWeChat.isEnabled = true;
            }
            this.btn_bindWeChat.transform.Find("Label").GetComponent<UILabel>().text = "绑定第三方账号登录";
        }

        /// <summary>
        /// Keys are the values sent to and read from the server as inviteSet and chatSet. The
        /// display order 1, 3, 2 differs from key order, so selection goes by key through
        /// setValueByKey, not by position.
        /// </summary>
        private void InitPopList() {
            var inviteList = new KeyValuePair<object, string>[] {
                new KeyValuePair<object, string>(1, "和所有人约战"),
                new KeyValuePair<object, string>(3, "仅和粉丝约战"),
                new KeyValuePair<object, string>(2, "仅和关注者约战")
            };
            this.invitePop.InitList(inviteList);

            var chatList = new KeyValuePair<object, string>[] {
                new KeyValuePair<object, string>(1, "和所有人私聊"),
                new KeyValuePair<object, string>(3, "仅和粉丝私聊"),
                new KeyValuePair<object, string>(2, "仅和关注者私聊")
            };
            this.chatPop.InitList(chatList);
        }

        #region onClick
        public void onClickBtn_Exit() {
            this.BackView();
        }

        public void onClickBtn_musicSwitch() {
            // Negates the stored value, flipping 1 to -1 and back, then redraws.
            PlayerPrefsManager.setVal("SETTING_MUSIC_SWITCH", -PlayerPrefsManager.getVal<int>("SETTING_MUSIC_SWITCH", 1));
            this.RefreshUI();
        }

        public void onClickBtn_soundSwitch() {
            PlayerPrefsManager.setVal("SETTING_SOUND_SWITCH", -PlayerPrefsManager.getVal<int>("SETTING_SOUND_SWITCH", 1));
            this.RefreshUI();
        }

        /// <summary>
        /// Sends a change only when the chosen key differs from the cache. The cache is updated
        /// before sending, so a repeat of the same value, or a RefreshUI before the reply, sees the
        /// new choice.
        /// </summary>
        public void onPoplistChange_Invite() {
            int val = (int)this.invitePop.Value.Key;
            if (this.settingData == null || this.settingData.inviteSet != val) {
                this.settingData = this.settingData ?? new GetMyGameSettingResp();
                this.settingData.inviteSet = val;
                this.changeSettingDataReq(new ChangeMyGameSettingReq() {
                    inviteSet = val
                });
            }
        }

        public void onPoplistChange_Chat() {
            int val = (int)this.chatPop.Value.Key;
            if (this.settingData == null || this.settingData.chatSet != val) {
                this.settingData = this.settingData ?? new GetMyGameSettingResp();
                this.settingData.chatSet = val;
                this.changeSettingDataReq(new ChangeMyGameSettingReq() {
                    chatSet = val
                });
            }
        }

        /// <summary>
        /// The "default" and "ios" channels authorize in-app through the social SDK; other channels
        /// hand binding to the platform's own SDK login.
        /// </summary>
        public void onClickBtn_bind() {
            if (PlatformInterFaceInstance.GetInstance().channelId == "default"
                || PlatformInterFaceInstance.GetInstance().channelId == "ios") {
                onClickBtn_bindWechat();
            } else {
                PlatformInterFaceInstance.GetInstance().CallPlatformFunc("doSdkLogin");
            }
        }

        /// <summary>
        /// With the debug option set, binding uses the configured test id and name and skips social
        /// authorization.
        /// </summary>
        public void onClickBtn_bindWechat() {
            if (Option.ThirdLoginDebug) {
                LoginMgr.Instance.ThiredBind("WX_" + Option.WXID, Option.WXname);
            }
            else {
                string str = "";
                Social.Authorize(Platform.WEIXIN, (Platform platform, int stCode, Dictionary<string, string> message) => {
                    if (stCode == 200) {
                        Debug.Log("xxxxxx message=" + message.Count);
                        str = "success";
                        // The bound id is the WeChat unionid prefixed with "WX_", the same format
                        // the debug branch uses.
                        LoginMgr.Instance.ThiredBind("WX_" + message["unionid"], message["screen_name"]);
                    } else {
                        str = "fail=";
                        foreach (KeyValuePair<string, string> kp in message) {
                            string key = kp.Key;
                            string val = kp.Value;
                            str += "   " + key + ":" + val;
                        }
                    }
                });
            }
        }

        public void OpenPrivacyUrl() {
            PlatformInterFaceInstance.GetInstance().OpenUrl("http://gameservice.example:8000/game-web/sns/visit/disclaimer.do");
        }

        public void OnClickRestoreBtn() {
            
        }
        /// <summary>
        /// Hides the panel first, then asks the platform to switch accounts. It then resets the
        /// GuideChangeName flag to 0, re-initializes the platform interface and calls
        /// NetWorkManager.replay.
        /// </summary>
        public void onClickBtn_changeAccount() {
            gameObject.SetActive(false);
            PlatformInterFaceInstance.GetInstance().CallPlatformFunc("doChangeAccount");
            PlayerPrefsManager.setVal("GuideChangeName",0);
            PlatformInterFaceInstance.GetInstance().Initialize();
            NetWorkManager.GetInstance().replay();
        }
        #endregion

        private void getSettingDataReq() {
            GetMyGameSettingReq req = new GetMyGameSettingReq();
            NetWorkManager.GetInstance().SendMessage<GetMyGameSettingReq>(req, this.getSettingDataResp);
        }

        /// <summary>
        /// On 200 the response replaces the cache and the UI is redrawn. Otherwise an error tip
        /// shows the code and server message, and the cache is left as it was.
        /// </summary>
        private bool getSettingDataResp(object notify) {
            NotifyProtocol pto = notify as NotifyProtocol;
            if (pto.result == 200) {
                this.settingData = pto.GetMyGameSettingResp;
                this.RefreshUI();
            } else {
                this.PopupTips("Error:" + pto.result, pto.msg);
            }
            return true;
        }

        private void changeSettingDataReq(ChangeMyGameSettingReq req) {
            NetWorkManager.GetInstance().SendMessage<ChangeMyGameSettingReq>(req, this.changeSettingDataResp);
        }

        /// <summary>
        /// Success is only logged, because the popup handler already updated the local cache before
        /// sending.
        /// </summary>
        private bool changeSettingDataResp(object notify) {
            NotifyProtocol pto = notify as NotifyProtocol;
            if (pto.result == 200) {
                Debug.Log("设置成功");
            } else {
                this.PopupTips("Error:" + pto.result, pto.msg);
            }
            return true;
        }
    }
}
