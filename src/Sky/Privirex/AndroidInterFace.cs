/*
 * Implements the platform bridge on Android by fetching Unity's current player activity through
 * JNI and calling named Java methods on it. Some calls return nothing, and others return a string
 * or a bool. It also computes a hex MD5 of the app's first signing certificate using the package
 * manager and Java's MessageDigest. It runs a single loopback ping to test whether the process may
 * run ping, and relays the ads-finished callback to AdsViewCtrl.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;

namespace Sky.Privirex
{
    public class AndroidInterFace : PlatformInterFace
    {
        public override void CallPlatformFunc(string fun)
        {
            // Each call fetches the activity again and disposes both JNI handles on exit. fun
            // names an activity method that takes no arguments.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    jo.Call(fun);
                }
            }
        }

        public override void CallPlatformFunc(string fun, string param)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // Resolves an activity method that takes one Java String and passes param as
                    // that string.
                    jo.Call(fun, param);
                }
            }
        }

        public override string getMD5()
        {
            using (var javaObj = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (var activity = javaObj.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    var packageManager = activity.Call<AndroidJavaObject>("getPackageManager");
                    // 获取签名信息
                    using (var packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", activity.Call<string>("getPackageName"), 0x00000040))
                    {
                        // The 0x40 flag on getPackageInfo requests signing signatures, which fills
                        // this array. Only the first signature is hashed.
                        var signatures = packageInfo.Get<AndroidJavaObject[]>("signatures");
                        var jb = signatures[0].Call<byte[]>("toByteArray");

                        using (AndroidJavaClass java_security_MessageDigest = new AndroidJavaClass("java.security.MessageDigest"))
                        {
                            using (AndroidJavaObject messageDigest = java_security_MessageDigest.CallStatic<AndroidJavaObject>("getInstance", "MD5"))
                            {
                                // reset clears earlier input, update feeds the certificate bytes,
                                // and digest returns the 16-byte MD5.
                                messageDigest.Call("reset");
                                messageDigest.Call("update", jb);
                                byte[] md5Data = messageDigest.Call<byte[]>("digest");

                                StringBuilder stringbuilder = new StringBuilder();
                                using (AndroidJavaClass java_lang_Integer = new AndroidJavaClass("java.lang.Integer"))
                                {
                                    for (int i = 0; i < md5Data.Length; i++)
                                    {
                                        // The masked value is in 0..255. toHexString drops leading
                                        // zeros, so 10 gives "a" and is padded to "0a", making a
                                        // 32-digit lowercase hex string.
                                        string temp = java_lang_Integer.CallStatic<string>("toHexString", md5Data[i] & 0xFF);
                                        if (temp.Length == 1)
                                        {
                                            stringbuilder.Append("0");
                                        }
                                        stringbuilder.Append(temp);
                                    }
                                }

                                return stringbuilder.ToString();
                            }
                        }
                    }
                }
            }
        }

        public override bool IsPingPermitted()
        {
            AndroidJavaObject java_lang_Process = null;
            try
            {
                using (AndroidJavaClass java_lang_Runtime = new AndroidJavaClass("java.lang.Runtime"))
                {
                    AndroidJavaObject rt = java_lang_Runtime.CallStatic<AndroidJavaObject>("getRuntime");
                    java_lang_Process = rt.Call<AndroidJavaObject>("exec", "/system/bin/ping -c 1 -w 1 127.0.0.1");
                    int result = java_lang_Process.Call<int>("waitFor");
                    Debug.Log("IsPingPermitted => " + result);
                    if (result == 0)
                        return true;
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError("IsPingPermitted error => " + e.Message);
            }
            finally
            {
                // The process is destroyed on every path once it exists. It stays null if exec
                // itself failed.
                if (java_lang_Process != null)
                    java_lang_Process.Call("destroy");
            }
            return false;
        }

        public override string GetSkyConfig()
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Returns the string from the activity's getSkyConfig. This wrapper and the ones below
            // fetch the current activity on every call.
            return jo.Call<string>("getSkyConfig");
        }

        public override void OpenUrl(string url)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("OpenUrl", url);
        }

        public override bool CheckVideoState(string videoType) {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // The answer comes entirely from the activity's CheckVideoState for the given
            // videoType.
            return jo.Call<bool>("CheckVideoState", videoType);
        }

        public override void ShowADs(string videoType) {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // videoType is passed through unchanged, and the activity decides what to show.
            jo.Call("ShowADs", videoType);
        }
        public override void PreLoadAds(string videoType)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("PreLoadAds", videoType);
        }

        //sdk调用广告的函数
        public override void AdsFinish(string adsresult) {
            // Relays the result string unchanged to the AdsViewCtrl instance.
            Debug.LogError("receive ads finish message");
            AdsViewCtrl.Instance.AdsPlayFinish(adsresult);
        }
    }
}
