/*
 * Holds the shared platform layer: per-channel settings parsed from a JSON config, plus default
 * behaviour for purchases, account binding, tips and ads that platform subclasses override.
 * Initialize must run first. It fetches the config through the overridable GetSkyConfig, copies
 * known keys into the public string fields, and derives defaults for channelId, sdkId and
 * apkVersion. The third-party login methods each build thirdID from sdkId plus the SDK user id, so
 * they rely on Initialize having set sdkId.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using com.melretra.yangyang.protobuf;
using MiniJSON;


namespace Sky.Privirex
{
    /// <summary>
    /// Subclasses must supply both CallPlatformFunc overloads; every other member has a default.
    /// </summary>
    public abstract class PlatformInterFace
    {
        /// <summary>
        /// These fields are filled by Initialize from config keys, and a missing key leaves an
        /// empty string.
        /// </summary>
        public string channelId;
        public string version;
        public string payPlat;
        public string showExit;
        public string umeng;
        public string imsi;
        public string imei;

        public string thirdID;
        public string thirdName;

        public string channelName;

        public string canVisitor;//sky的游客登录方式是否打开

        public string sdkId;//第三方平台唯一接入标志
        public long userRegisterDay;//账号注册天数
        public int apkVersion;//客户端版本号

        public string showQQ;//是否显示安全登录
        public string canThird;//是否允许显示第三方登录方式

        public string showPhone;//是否显示手机号登录

        public string funExit;//渠道是否有调用退出

        /// <summary>
        /// Raw config JSON kept from the last Initialize.
        /// </summary>
        private string skyConfig;


        /// <summary>
        /// Waiting popup owned by ShowTimeTip and HideTimeTip.
        /// </summary>
        private PopupTip popTime;

        public abstract void CallPlatformFunc(string fun);
        public abstract void CallPlatformFunc(string fun, string param);

        private Action<string> ThirdLogin;

        public virtual void Initialize()
        {

            skyConfig = GetSkyConfig();
            Debug.Log("skyconfig => " + skyConfig);
            var dic = Json.Deserialize(skyConfig) as Dictionary<string, object>;
            channelId = GetKeysValue("channelId", dic);
            version = GetKeysValue("version", dic);
            payPlat = GetKeysValue("payPlat", dic);
            showExit = GetKeysValue("showexit", dic);
            umeng = GetKeysValue("umeng", dic);
            imsi = GetKeysValue("imsi", dic);
            imei = GetKeysValue("imei", dic);
            channelName = GetKeysValue("channelName", dic);
            canVisitor = GetKeysValue("canVisitor", dic);
            showQQ = GetKeysValue("showQQ", dic);
            sdkId = GetKeysValue("sdkId", dic);
            showPhone = GetKeysValue("showPhone", dic);
            canThird = GetKeysValue("canThird", dic);
            funExit = GetKeysValue("funExit", dic);

            // An empty channelId falls back to "default", and an empty sdkId falls back to
            // channelId, so sdkId is never empty afterwards.
            if(channelId == string.Empty)
            {
                channelId = "default";
            }
            if(sdkId == string.Empty)
            {
                sdkId = channelId;
            }

            // The version must consist of digits and dots. Dots are removed and three zeros
            // appended; for example, 1.6.0 gives 160 and then 160000.
            apkVersion = int.Parse(version.Replace(".", string.Empty) + "000");
        }

        /// <summary>
        /// Values are converted with ToString, so a number such as mode 1 comes back as "1"; absent
        /// keys give an empty string.
        /// </summary>
        private string GetKeysValue(string key, Dictionary<string, object> result)
        {
            if (result.ContainsKey(key))
            {
                return result[key].ToString();
            }
            return string.Empty;
        }

        public void RegisterAction()
        {
        }

        public virtual string getMD5() {
            return "abcdefghijk1234";
        }

        public virtual bool IsPingPermitted()
        {
            return true;
        }

        /// <summary>
        /// Default config, used by platforms that do not override this method.
        /// </summary>
        public virtual string GetSkyConfig()
        {
            return "{\"skyAppId\":\"100010\", \"serverId\":\"winEdit\",\"version\":\"1.6.0\",\"channelId\":\"winEdit\",\"payPlat\":\"default\", \"channelName\":\"第三方账户\",\"mode\":1, \"showexit\":\"true\",\"imsi\":\"000000000000000\", \"imei\":\"000000000000000\", \"umeng\":\"default\",\"sdkId\":\"winEdit\", \"isShowMoreGame\":\"false\"}";
        }

        public virtual void OpenUrl(string url)
        {
            Application.OpenURL(url);
        }

        public virtual void DoPurchase(string productID, string orderID = null)
        {
            Debug.LogError("do purchase");
        }

        public virtual void DoRestore()
        {
            Debug.LogError("do restore");
        }

        /// <summary>
        /// Forwards the product ID, as a string, to the shop manager.
        /// </summary>
        public virtual void PurchaseResult(string productId)
        {
            ShopMgr.Instance.OnPurchaseResult("" + productId);
        }


        public virtual void SwitchAccount()
        {
            NetWorkManager.GetInstance().replay();
        }
        
        /// <summary>
        /// Expects JSON with id and name keys. The resulting thirdID is sent to the server to ask
        /// whether it is already bound, and the answer arrives in CheckBindPlayerResp.
        /// </summary>
        public virtual void BindSDK(string json)
        {
            var dic = Json.Deserialize(json) as Dictionary<string, object>;
            thirdID = sdkId + "_" + dic["id"].ToString();
            thirdName = dic["name"].ToString();
            var req = new CheckBindPlayerReq();
            req.thirdId = thirdID;
            Debug.LogError("start check third " + req.thirdId);
            NetWorkManager.GetInstance().SendMessage(req, CheckBindPlayerResp, true);
        }

        /// <summary>
        /// On result 200, an ID that is already bound shows a failure popup, while an unbound one
        /// offers binding; confirming binds thirdID and clears the stored guest UserID and Token.
        /// Any other result returns false with no popup.
        /// </summary>
        bool CheckBindPlayerResp(object notify)
        {
            var result = false;
            NotifyProtocol netProtol = notify as NotifyProtocol;
            if (netProtol.result == 200)
            {
                var resp = netProtol.checkBindPlayerResp;
                Debug.LogError("get thirdid check " + resp.binded);
                result = resp.binded;
                if (result)
                {
                    // The localized text has its NAME placeholder replaced by the channel name.
                    var msg = localization.getValue(38);
                    msg = msg.Replace("NAME", channelName);
                    PopupTip.ShowInRoot("绑定失败", msg, "确认");
                }
                else
                {
                    var msg = localization.getValue(37);
                    msg = msg.Replace("NAME", channelName);
                    PopupTip.ShowInRoot("游客账户绑定", msg, "确认", null, delegate
                    {
                        //绑定操作
                        LoginMgr.Instance.ThiredBind(thirdID, thirdName);
                        PlayerPrefs.SetString("UserID" + LoginCtrl.LoginMode.guest, string.Empty);
                        PlayerPrefs.SetString("Token" + LoginCtrl.LoginMode.guest, string.Empty);
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Only records the third-party identity, without contacting the server.
        /// </summary>
        public void SetThirdInfo(string json)
        {
            var dic = Json.Deserialize(json) as Dictionary<string, object>;
            thirdID = sdkId + "_" + dic["id"].ToString();
            thirdName = dic["name"].ToString();
        }

        /// <summary>
        /// Parses the identity the same way as BindSDK, then registers a new account with it.
        /// </summary>
        public void RegisterSDK(string json)
        {
            var dic = Json.Deserialize(json) as Dictionary<string, object>;
            thirdID = sdkId + "_" + dic["id"].ToString();
            thirdName = dic["name"].ToString();
            LoginMgr.Instance.ThiredRegister(thirdID, thirdName);
        }

        /// <summary>
        /// Closes any earlier waiting popup before showing a new one with its timer reset.
        /// </summary>
        public void ShowTimeTip()
        {
            HideTimeTip();
            popTime = PopupTip.InitNewIns();
            popTime.ShowTime(true, "提示", "正在查询订单,请稍候...");
            popTime.resetTime();
        }
        public void HideTimeTip()
        {
            if (popTime != null)
            {
                popTime.Out();
            }
        }

        public void ShowTip(string message)
        {
            PopupTip popTip = PopupTip.InitNewIns();
            popTip.ShowMessage("提示", message, null);
        }

        /// <summary>
        /// Only the exact string "true" marks the shop as paid; anything else clears the flag.
        /// </summary>
        public void SdkPaySuccess(string result)
        {
            if(result == "true")
            {
                IapShopCtrl.Instance.isPay = true;
            }
            else
            {
                IapShopCtrl.Instance.isPay = false;
            }
            
        }

        public void ExitGame()
        {
        }

        /// <summary>
        /// Returns at once for an empty or null id; otherwise it only logs.
        /// </summary>
        private void ThirdCallback(string id)
        {
            if (id == string.Empty || id == null)
            {
                return;
            }
            Debuger.Log("unity ThirdCallback");
        }

        /// <summary>
        /// By default no video is ready; platforms with ads override these hooks.
        /// </summary>
        public virtual bool CheckVideoState(string videoType)
        {
            return false;
        }

        public virtual void ShowADs(string videoType)
        {

        }

        public virtual void AdsFinish(string adsresult)
        {
            Debug.LogError("base ads finish");
        }

        public void AdsInterrupted()
        {
            AdsViewCtrl.Instance.AdsPlayInterrupted();
        }

        public virtual void PreLoadAds(string videoType)
        {

        }





    }
}
