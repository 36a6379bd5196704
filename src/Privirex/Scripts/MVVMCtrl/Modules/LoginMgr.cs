/*
 * Singleton that sends login, re-login, guest registration, third-party registration and
 * third-party bind requests through NetWorkManager, and handles their replies. Each request is
 * paired with a private response callback, and a result of 200 counts as success. On success, the
 * login and register callbacks set Loginmode from the player's isBindThirdId. They then copy the
 * player, share link, retry room and table id into NetworkGameData and RuntimeGameData. Stored
 * credentials live in PlayerPrefs under "UserID" or "Token" plus the Loginmode name, so Loginmode
 * must be set before they are written. Outcomes reach callers through the public Action fields,
 * each checked for null before it is invoked.
 */
using System;
using com.melretra.yangyang.protobuf;
using System.Security.Cryptography;
using UnityEngine;

namespace Sky.Privirex
{
    public class LoginMgr : IMgr
    {
        /// <summary>
        /// Fires after a successful normal login but not after a re-login, while SuccessNotifyBase
        /// fires after both.
        /// </summary>
        public System.Action<NotifyProtocol> SuccessNotify;
        public System.Action<NotifyProtocol> SuccessNotifyBase;
        public System.Action<NotifyProtocol> FailedNotify;
        public System.Action<NotifyProtocol> RegisterSuccessNotify;
        public System.Action<NotifyProtocol> RegisterFailedNotify;
        public System.Action<NotifyProtocol> BindThirdIdReponseNotify;
        /// <summary>
        /// The private constructor plus the static Instance make this the only LoginMgr, so
        /// listeners subscribe to its Action fields.
        /// </summary>
        private LoginMgr() { }
        public static readonly LoginMgr Instance = new LoginMgr();

        public int Type;  //1.访客注册 2.第三方登陆或者注册 


        private LoginCtrl.LoginMode loginmode;
        /// <summary>
        /// Every assignment passes through this setter and is logged at error level. The enum name
        /// also becomes the PlayerPrefs key suffix, so Third gives "UserIDThird" and "TokenThird".
        /// </summary>
        public LoginCtrl.LoginMode Loginmode {
            get
            {
                return loginmode;
            }

            set
            {
                Debuger.LogError("set Loginmode " +value);
                loginmode = value;
            }
        }

        /// <summary>
        /// Builds the same request as Login, but the reply goes to ReLoginReponse, which raises the
        /// RELOGIN event and skips SuccessNotify.
        /// </summary>
        public void ReLogin(int Type, long Useid, string Token)
        {
            LoginReq ReLogin = new LoginReq
            {
                type = Type,
                userID = Useid,
                token = Token,
                channelId = PlatformInterFaceInstance.GetInstance().channelId,
                version = PlatformInterFaceInstance.GetInstance().apkVersion
            };
            NetWorkManager.GetInstance().SendMessage<LoginReq>(ReLogin, ReLoginReponse,true);
        }

        public void Login(int Type, long Useid, string Token)
        {
            LoginReq req = new LoginReq
            {
                type = Type,
                userID = Useid,
                token = Token,
                channelId = PlatformInterFaceInstance.GetInstance().channelId,
                version = PlatformInterFaceInstance.GetInstance().apkVersion

            };
            NetWorkManager.GetInstance().SendMessage<LoginReq>(req, LoginReponse,true);
        }

        /// <summary>
        /// Guest registration identifies the device by getUID instead of a token. The reply goes to
        /// RegisterReponse, the same path ThiredRegister uses.
        /// </summary>
        public void VisitorRegister()
        {
            string uuid = getUID();
            RegisterReq req = new RegisterReq
            {
                phoneID = uuid,
                type = (int)LoginCtrl.LoginMode.guest,
                channelId = PlatformInterFaceInstance.GetInstance().channelId,
                version = PlatformInterFaceInstance.GetInstance().apkVersion
            };

            NetWorkManager.GetInstance().SendMessage<RegisterReq>(req, RegisterReponse,true);
        }

        /// <summary>
        /// Sends the token as thirdId for the current account. On success, BindThirdIdReponse moves
        /// the stored credentials from the guest keys to the Third keys.
        /// </summary>
        public void ThiredBind(string Token, string name)
        {
            BindThirdIdReq req = new BindThirdIdReq {

                thirdId = Token,
            };
            NetWorkManager.GetInstance().SendMessage<BindThirdIdReq>(req, BindThirdIdReponse,true);
        }

        /// <summary>
        /// Sends both the device id from getUID and the third-party token, with name as the
        /// nickname.
        /// </summary>
        public void ThiredRegister(string Token, string name)
        {
            RegisterReq req = new RegisterReq
            {
                phoneID = getUID(),
                thirdID = Token,
                type = (int)LoginCtrl.LoginMode.Third,
                nickName = name,
                channelId = PlatformInterFaceInstance.GetInstance().channelId,
                version = PlatformInterFaceInstance.GetInstance().apkVersion
            };
            NetWorkManager.GetInstance().SendMessage<RegisterReq>(req, RegisterReponse,true);
        }

        bool ReLoginReponse(object resp)
        {
            NotifyProtocol notifyPro = resp as NotifyProtocol;
            int errcode = notifyPro.result;
            Debug.Log("LoginReponse errcode = " + errcode);
            // Only success is handled here: for any other code there is no mode change, no failure
            // callback and no event.
            if (errcode == 200)
            {
                Debug.LogError("LoginReponse");
                // An isBindThirdId of 1 maps to guest mode and any other value to Third, the same
                // mapping used in LoginReponse and RegisterReponse.
                if (notifyPro.loginResp.player.isBindThirdId == 1)
                {
                    Loginmode = LoginCtrl.LoginMode.guest;
                }
                else
                    Loginmode = LoginCtrl.LoginMode.Third;

                // The RELOGIN event is dispatched before LoginSuccess copies the new player data
                // into NetworkGameData.
                UniEventDispatcher.NotificationCenter.GetInstance().DispatchEvent(EVENT_NetWork.RELOGIN + string.Empty);
                LoginSuccess(notifyPro,true);
            }
            return true;
        }

        bool LoginReponse(object resp)
        {
            NotifyProtocol notifyPro = resp as NotifyProtocol;
            int errcode = notifyPro.result;
            Debuger.Log("LoginReponse errcode = " + errcode);
            if (errcode == 200)
            {
                Debug.LogError("LoginReponse");
                if (notifyPro.loginResp.player.isBindThirdId == 1)
                {
                    Loginmode = LoginCtrl.LoginMode.guest;
                }
                else
                    Loginmode = LoginCtrl.LoginMode.Third;

                
                LoginSuccess(notifyPro);
            }
            else
            {
                // A failed login resets the mode to empty before FailedNotify fires.
                Loginmode = LoginCtrl.LoginMode.empty;
                LoginFailed(notifyPro);
            }
            return true;
        }

        bool BindThirdIdReponse(object resp)
        {
            NotifyProtocol notifyPro = resp as NotifyProtocol;
            int errcode = notifyPro.result;

            if (errcode == 200)
            {
                Loginmode = LoginCtrl.LoginMode.Third;
                // Blanks the guest-keyed id and token. Because Loginmode was set to Third just
                // above, the writes below land under "UserIDThird" and "TokenThird".
                PlayerPrefs.SetString("UserID" + LoginCtrl.LoginMode.guest, string.Empty);
                PlayerPrefs.SetString("Token" + LoginCtrl.LoginMode.guest, string.Empty);

                // Marks the cached player with 2, which the isBindThirdId == 1 checks map to
                // Third.
                NetworkGameData.Users.isBindThirdId = 2;
                PlayerPrefs.SetString("UserID" + Loginmode, NetworkGameData.Users.userId.ToString());
                PlayerPrefs.SetString("Token" + Loginmode, NetworkGameData.Users.token);
            }

            // Listeners are told on every outcome, success or not, and must check result
            // themselves.
            if (BindThirdIdReponseNotify != null)
                BindThirdIdReponseNotify(notifyPro);
            return true;
        }

        bool RegisterReponse(object resp)
        {
            NotifyProtocol notifyPro = resp as NotifyProtocol;
            int errcode = notifyPro.result;
            if (errcode == 200)
            {
                if (notifyPro.registerResp.player.isBindThirdId == 1)
                {
                    Loginmode = LoginCtrl.LoginMode.guest;
                }
                else
                    Loginmode = LoginCtrl.LoginMode.Third;
                // RegisterSuccess reads the Loginmode set just above to pick its PlayerPrefs keys,
                // so this order must stay.
                RegisterSuccess(notifyPro);
            }
            else
            {
                Loginmode = LoginCtrl.LoginMode.empty;
                RegisterFailed(notifyPro);
            }
            return true;
        }

        /// <summary>
        /// Copies the register reply into the shared game data, as LoginSuccess does, then saves
        /// userId and token under the current mode's keys before notifying.
        /// </summary>
        void RegisterSuccess(NotifyProtocol obj)
        {
            PlayerInfo playerInfo = obj.registerResp.player;
            PlatformInterFaceInstance.GetInstance().userRegisterDay = playerInfo.createTime;
            NetworkGameData.Users = playerInfo;
            NetworkGameData.shareUrl = obj.registerResp.shareUrl;
            RegisterResp res = obj.registerResp;
            PlayerInfo info = res.player;
            RuntimeGameData.RetryRoom = obj.registerResp.roomInfo;
            RuntimeGameData.TableId = obj.registerResp.tableId;
            Debuger.Log("RuntimeGameData.TableId " + RuntimeGameData.TableId);
            Debuger.Log("LoginSuccess " + info.userId);
            PlayerPrefs.SetString("UserID" + Loginmode, info.userId.ToString());
            PlayerPrefs.SetString("Token" + Loginmode, info.token);
            if (RegisterSuccessNotify != null)
            {
                RegisterSuccessNotify(obj);
            }
        }

        void RegisterFailed(NotifyProtocol obj)
        {
            if (RegisterFailedNotify != null)
            {
                RegisterFailedNotify(obj);
            }
        }

        /// <summary>
        /// reLogin only decides whether SuccessNotify fires; the shared data is overwritten either
        /// way. Unlike RegisterSuccess, nothing is written to PlayerPrefs here.
        /// </summary>
        void LoginSuccess(NotifyProtocol obj,bool reLogin=false)
        {
            PlayerInfo playerInfo = obj.loginResp.player;
            PlatformInterFaceInstance.GetInstance().userRegisterDay = playerInfo.createTime;
            RuntimeGameData.RetryRoom = obj.loginResp.roomInfo;
            RuntimeGameData.TableId = obj.loginResp.tableId;
            NetworkGameData.Users = playerInfo;
            NetworkGameData.shareUrl = obj.loginResp.shareUrl;
            if (!reLogin && SuccessNotify != null)
            {
                SuccessNotify(obj);
            }
            if (SuccessNotifyBase != null)
            {
                SuccessNotifyBase(obj);
            }
        }

        void LoginFailed(NotifyProtocol obj)
        {
            if (FailedNotify != null)
            {
                FailedNotify(obj);
            }
        }

        string getUUID()
        {
            return System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Joins imei and imsi with '#', so imei "A" and imsi "B" give "A#B".
        /// </summary>
        string getUID()
        {
            string imei = PlatformInterFaceInstance.GetInstance().imei;
            string imsi= PlatformInterFaceInstance.GetInstance().imsi;

            return imei + "#" + imsi;
        }
    }
}
