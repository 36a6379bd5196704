/*
 * Runs the login screen as a MonoBehaviour that exposes itself through a static Instance. Awake
 * subscribes four LoginMgr result events, resets LoginMgr's mode and finds the third-party button
 * sprite; OnDestroy undoes the subscriptions. These two also dispatch scene enter and leave
 * events. Start sets the button sprite and layout from platform settings. The buttons lead either
 * to guest login (LoginLocal) or to third-party login (CallThird or the platform's doRegister).
 * LoginMgr's results then come back to the four handlers, which either move on to the main menu or
 * show a popup.
 */
using System.Collections.Generic;
using com.melretra.yangyang.protobuf;
using UnityEngine;

namespace Sky.Privirex
{
    public class LoginCtrl : MonoBehaviour
    {
        public enum LoginMode
        {
            empty = 0,
            guest = 1,
            Third = 2,
        }

        public static LoginCtrl Instance;
        public static string LoginSuccessEvent = "LoginSuccessEvent";
        public static string RegisterSuccessEvent = "RegisterSuccessEvent";

        public LoginMode loginmode;
        public UILabel uidLable;
        private string account;
        private string pwd;
        private UISprite loginThird;
        public GameObject leftBtn;
        public GameObject rightBtn;
        /// <summary>
        /// Tap counter for showUid; it is reset to 0 two seconds after the first tap of a series.
        /// </summary>
        private int passwordKey;

        private void OnDestroy()
        {
            // Mirrors the four subscriptions made in Awake, so LoginMgr stops calling these
            // handlers once this component is destroyed.
            LoginMgr.Instance.SuccessNotify -= LoginSuccess;
            LoginMgr.Instance.FailedNotify -= LoginFailed;
            LoginMgr.Instance.RegisterSuccessNotify -= RegisterSuccess;
            LoginMgr.Instance.RegisterFailedNotify -= RegisterFailed;
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(SceneEventType.SceneEventType_LOGIN_LEAVE.ToString(), null);
        }

        private void Awake()
        {
            Instance = this;
            LoginMgr.Instance.SuccessNotify += LoginSuccess;
            LoginMgr.Instance.FailedNotify += LoginFailed;
            LoginMgr.Instance.RegisterSuccessNotify += RegisterSuccess;
            LoginMgr.Instance.RegisterFailedNotify += RegisterFailed;
            // LoginMgr's mode is reset on each entry to the screen; this component's own loginmode
            // is set separately by the button handlers.
            LoginMgr.Instance.Loginmode = LoginMode.empty;
            loginThird = transform.Find("btn_right/Login_third").gameObject.GetComponent<UISprite>();
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(SceneEventType.SceneEventType_LOGIN_ENTER.ToString(), null);
        }

        private void Start()
        {
            // Known SDK ids map to fixed sprite names. Any other id gets "Button" appended, so an
            // id "abc" selects the sprite "abcButton".
            string sdkId = PlatformInterFaceInstance.GetInstance().sdkId;
            if (sdkId == "qihu360")
            {
                loginThird.spriteName = "360Button";
            }
            else if (sdkId == "sky")
            {
                loginThird.spriteName = "maopaoButton";
            }
            else if (sdkId == "default" || sdkId == "winEdit" || sdkId == "ios")
            {
                loginThird.spriteName = "WXButton";
            }
            else
            {
                loginThird.spriteName = sdkId + "Button";
            }

            // The flags are compared as strings. If visitors are disabled, only the right button
            // (the one holding the third-party sprite) shows, centred at x 0. If third-party login
            // is disabled, only the left button shows, centred. Otherwise both show, at x -319 and
            // x 360.
            if (PlatformInterFaceInstance.GetInstance().canVisitor == "false")
            {
                leftBtn.SetActive(false);
                rightBtn.SetActive(true);
                rightBtn.transform.localPosition = new Vector3(0f, -380f, 0f);
            }
            else if (PlatformInterFaceInstance.GetInstance().canThird == "false")
            {
                leftBtn.SetActive(true);
                rightBtn.SetActive(false);
                leftBtn.transform.localPosition = new Vector3(0f, -380f, 0f);
            }
            else
            {
                leftBtn.SetActive(true);
                rightBtn.SetActive(true);
                rightBtn.transform.localPosition = new Vector3(360f, -380f, 0f);
                leftBtn.transform.localPosition = new Vector3(-319f, -380f, 0f);
            }
        }

        public void showUid()
        {
            // The first tap of a series schedules clearPKey, so taps must land within two seconds.
            // Taps 1 to 6 see passwordKey values 0 to 5; only the sixth passes the > 4 test and
            // shows the device id, as does any later tap before the reset.
            if (passwordKey == 0)
            {
                Invoke("clearPKey", 2f);
            }
            if (passwordKey > 4)
            {
                uidLable.text = "设备码:" + SystemInfo.deviceUniqueIdentifier;
            }
            passwordKey++;
        }

        private void clearPKey()
        {
            passwordKey = 0;
        }

        public void onClickLoginLocalBtn()
        {
            loginmode = LoginMode.guest;
            LoginLocal();
        }

        public void onClickLoginThirdBtn()
        {
            // The debug flag or the ios channel skips the mode assignment and the stored-id check,
            // going straight to CallThird.
            if (Option.ThirdLoginDebug || PlatformInterFaceInstance.GetInstance().channelId == "ios")
            {
                CallThird();
                return;
            }
            loginmode = LoginMode.Third;
            // The key joins "UserID" with the enum name, giving "UserIDThird" here and
            // "UserIDguest" for guest login. Both branches then route the same way: the default
            // channel calls CallThird, and other channels ask the platform to run doRegister.
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("UserID" + Instance.loginmode)))
            {
                if (PlatformInterFaceInstance.GetInstance().channelId == "default")
                {
                    CallThird();
                }
                else
                {
                    PlatformInterFaceInstance.GetInstance().CallPlatformFunc("doRegister");
                }
            }
            else if (PlatformInterFaceInstance.GetInstance().channelId == "default")
            {
                CallThird();
            }
            else
            {
                PlatformInterFaceInstance.GetInstance().CallPlatformFunc("doRegister");
            }
        }

        private void CallThird()
        {
            string str = null;
            if (Option.ThirdLoginDebug)
            {
                // Debug mode registers with the configured id and name, using the same "WX_"
                // prefix as the real path, and does not call Social.
                LoginMgr.Instance.ThiredRegister("WX_" + Option.WXID, Option.WXname);
            }
            else
            {
                Social.AuthDelegate callback = delegate(Platform platform, int stCode, Dictionary<string, string> message)
                {
                    // Status code 200 means authorization succeeded; the union id and screen name
                    // from the response become the third-party account.
                    if (stCode == 200)
                    {
                        Debug.Log("xxxxxx message=" + message.Count);
                        str = "success";
                        if (message["unionid"] != null)
                        {
                            Debug.LogError("unionid => " + message["unionid"]);
                        }
                        else
                        {
                            Debug.LogError("unionid => null");
                        }
                        if (message["screen_name"] != null)
                        {
                            Debug.LogError("screen_name => " + message["screen_name"]);
                        }
                        else
                        {
                            Debug.LogError("screen_name => null");
                        }
                        LoginMgr.Instance.ThiredRegister("WX_" + message["unionid"], message["screen_name"]);
                    }
                    else
                    {
                        // On failure, localized string 25 is pushed as a floating label, and the
                        // response pairs are appended to str.
                        Singleton2Mono<FlyLblStack>.GetInstance().StackPush(localization.getValue(25), gameObject);
                        str = "fail=";
                        foreach (KeyValuePair<string, string> pair in message)
                        {
                            str = str + "   " + pair.Key + ":" + pair.Value;
                        }
                    }
                };
                Social.Authorize(Platform.WEIXIN, callback);
            }
        }

        private void LoginLocal()
        {
            // No stored id for this mode means first use, so a visitor account is registered.
            // Otherwise the stored id, parsed with long.Parse, and the stored token are sent with
            // 1 as the first argument.
            if (string.IsNullOrEmpty(PlayerPrefs.GetString("UserID" + Instance.loginmode)))
            {
                LoginMgr.Instance.VisitorRegister();
            }
            else
            {
                LoginMgr.Instance.Login(1, long.Parse(PlayerPrefs.GetString("UserID" + Instance.loginmode)), PlayerPrefs.GetString("Token" + Instance.loginmode));
            }
        }

        private void LoginSuccess(NotifyProtocol obj)
        {
            // Login and register success both broadcast an event, jump to the main menu with the
            // fortune_head view type and initialise phrase data. They differ only in the event
            // name and in how the menu prefab name is given.
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(LoginSuccessEvent, null);
            ViewManager.JumpTo("start", MainMenuView.PrefabName, ViewType.fortune_head, false);
            PhraseMgr.Instance.InitData();
        }

        private void LoginFailed(NotifyProtocol notifyPro)
        {
            string msg = notifyPro.msg;
            Debuger.LogError("登入失败：" + msg);
            PopupTip.ShowInRoot(string.Empty, msg, localization.getValue(36), string.Empty, null, null, true, null);
        }

        private void RegisterSuccess(NotifyProtocol obj)
        {
            UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(RegisterSuccessEvent, null);
            ViewManager.JumpTo("start", "MainMenu", ViewType.fortune_head, false);
            PhraseMgr.Instance.InitData();
        }

        private void RegisterFailed(NotifyProtocol notifyPro)
        {
            string msg = notifyPro.msg;
            Debuger.LogError("注册失败：" + msg);
            PopupTip.ShowInRoot(string.Empty, msg, localization.getValue(36), string.Empty, null, null, true, null);
        }
    }
}
