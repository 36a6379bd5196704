/*
 * Connects the game to Apple in-app purchases through Unity IAP and reports completed purchases to
 * a game server for checking. Initialize first loads the device config through the base class,
 * then registers five consumable products and starts Unity Purchasing with this object as the
 * listener. DoPurchase caches the server-issued order ID and sets a one-at-a-time flag before
 * starting a store purchase, and ProcessPurchase or OnPurchaseFailed clears that flag. On success
 * the Apple receipt payload is wrapped in JSON, Base64-encoded and posted with the order ID. The
 * server's result code then decides which tip is shown and sets the shop's paid flag.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System.Net;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using System.Runtime.InteropServices;
using com.melretra.yangyang.protobuf;
using MiniJSON;

namespace Sky.Privirex
{
    /// <summary>
    /// Implements the platform hooks for iOS and also serves as the Unity IAP store listener, so
    /// the store calls OnInitialized, ProcessPurchase and OnPurchaseFailed on this object.
    /// </summary>
    public class IOSInterFace : PlatformInterFace, IStoreListener
    {

        #region 内购部分
        /// <summary>
        /// Null until OnInitialized runs; DoPurchase starts purchases through it.
        /// </summary>
        private IStoreController m_Controller;
        /// <summary>
        /// Apple-specific extension, fetched in OnInitialized, used for the deferred-purchase
        /// listener and for DoRestore.
        /// </summary>
        private IAppleExtensions m_AppleExtensions;
        /// <summary>
        /// Static, so the tip from ShowiOSTip is shared across instances; each new tip closes the
        /// one before it.
        /// </summary>
        public static PopupTip iosMessage = null;
        /// <summary>
        /// Bound to the app's own native code via "__Internal"; GetSkyConfig uses the JSON string
        /// it returns as the device config.
        /// </summary>
        [DllImport("__Internal")]
        private static extern string GetDeviceInfo();
        // 缓存订单ID
        private string curOrderID;
        //一次只允许一个支付 
        private bool isPurchaseInProgress = false;

        public IOSInterFace()
        {

        }



        /// <summary>
        /// The base Initialize calls the overridden GetSkyConfig, so the device config is parsed
        /// before the store is set up.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            InitUnityPurchase();
        }



        public override void CallPlatformFunc(string fun) { }
        public override void CallPlatformFunc(string fun, string param) { }


        /// <summary>
        /// Each product is registered as consumable, with the same ID mapped for the Apple store;
        /// DoPurchase passes product IDs straight to the controller, so they are expected to be
        /// among these.
        /// </summary>
        private void InitUnityPurchase()
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct("com.lanretra.yydzz.grass60", ProductType.Consumable, new IDs {
                {"com.lanretra.yydzz.grass60", AppleAppStore.Name}
            });
            builder.AddProduct("com.lanretra.yydzz.grass198", ProductType.Consumable, new IDs {
                {"com.lanretra.yydzz.grass198", AppleAppStore.Name}
            });
            builder.AddProduct("com.lanretra.yydzz.grass360", ProductType.Consumable, new IDs {
                {"com.lanretra.yydzz.grass360", AppleAppStore.Name}
            });
            builder.AddProduct("com.lanretra.yydzz.grass884", ProductType.Consumable, new IDs {
                {"com.lanretra.yydzz.grass884", AppleAppStore.Name}
            });
            builder.AddProduct("com.lanretra.yydzz.grass1920", ProductType.Consumable, new IDs {
                {"com.lanretra.yydzz.grass1920", AppleAppStore.Name}
            });
            // Initialization is asynchronous; the result arrives in OnInitialized or
            // OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            m_Controller = controller;
            m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();

            //ios支付异常处理
            m_AppleExtensions.RegisterPurchaseDeferredListener(OnDeferred);
        }

        /// <summary>
        /// Only the case where purchasing is disabled on the device shows a tip to the player; the
        /// other listed reasons are only logged.
        /// </summary>
        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Debug.LogError("IAP 初始化失败");
            switch (error)
            {
                case InitializationFailureReason.AppNotKnown:
                    Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
                    break;
                case InitializationFailureReason.PurchasingUnavailable:
                    // Ask the user if billing is disabled in device settings.
                    ShowiOSTip ("用户设置了不允许应用内购买");
                    break;
                case InitializationFailureReason.NoProductsAvailable:
                    // Developer configuration error; check product metadata.
                    Debug.Log("No products available for purchase!");
                    break;
            }
        }

        /// <summary>
        /// Only logs the deferred product; the in-progress flag stays set until a later purchase
        /// callback clears it.
        /// </summary>
        private void OnDeferred(Product item)      //ios支付异常处理
        {
            Debug.LogError("Purchase deferred: " + item.definition.id);
        }

        /// <summary>
        /// Clears the in-progress flag before doing anything else, and returns Complete on every
        /// path, so Unity IAP finishes the transaction whether the server was told or not.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
        {
            isPurchaseInProgress = false;

            Debug.LogError("收到Unity IAP 支付成功回调");
            //从e.purchasedProduct.receipt中取到苹果Receipt的信息
            UnifiedReceipt ios_receipt = JsonUtility.FromJson<UnifiedReceipt>(e.purchasedProduct.receipt);

            // With no receipt or an empty payload, nothing is sent to the server.
            if (ios_receipt != null && !string.IsNullOrEmpty(ios_receipt.Payload))
            {
                //准备要发送的ReceiptData的Json值
                string receipt_data = "{\"receipt-data\":\"" + ios_receipt.Payload + "\"}";
                //Dear Developers: NotifyId is provided by Server, Need to Send back after Verify Result and Sucess
                if (string.IsNullOrEmpty(curOrderID))
                {
                    // When DoPurchase has cached no order ID, the transaction is completed without
                    // contacting the server.
                    return PurchaseProcessingResult.Complete;
                }
                //以base64格式发送，减少数据量以及特殊字符导致的ios无法解析的可能性
                var bytes = System.Text.Encoding.UTF8.GetBytes(receipt_data);
                // Example: a payload X becomes {"receipt-data":"X"}, and the Base64 form of that
                // whole string is what gets sent.
                receipt_data = Convert.ToBase64String(bytes);

                // The body has the keys notifyId, orderId and receiptData, and notifyId carries
                // the order ID cached by DoPurchase.
                Dictionary<string, string> postData = new Dictionary<string, string>();
                postData.Add("notifyId", curOrderID);
                postData.Add("orderId", ios_receipt.TransactionID);
                postData.Add("receiptData", receipt_data);
                string json = Json.Serialize(postData);
                Debug.LogError("check ios order => " + ios_receipt.TransactionID);
                // This call blocks until the server replies, and the reply decides the tip and the
                // shop's isPay flag.
                HttpPost(json);
            }

            return PurchaseProcessingResult.Complete;
        }



        /// <summary>
        /// Posts the JSON body and reads the whole reply as text. A reply whose result is "0"
        /// counts as accepted; any other value, or a missing result key, shows the failure tip.
        /// </summary>
        public string HttpPost(string postDataStr)
        {
            var returnValue = "";

            string url = "http://gameservice.example:8000/game-yangyang-web//ios/order/check.do";
            byte[] postData = Encoding.UTF8.GetBytes(postDataStr);
            HttpWebRequest wReq = (HttpWebRequest)WebRequest.Create(new Uri(url));
            wReq.Method = "POST";
            wReq.ContentType = "application/x-www-form-urlencoded";
            wReq.ContentLength = postData.Length;
            Stream stream = wReq.GetRequestStream();
            stream.Write(postData, 0, postData.Length);
            stream.Close();
            HttpWebResponse wResp = (HttpWebResponse)wReq.GetResponse();
            StreamReader sr = new StreamReader(wResp.GetResponseStream(), Encoding.Default);
            returnValue = sr.ReadToEnd();
            sr.Close();
            wResp.Close();
            stream.Close();

            // Example: a reply of {"result":0} sets isPay true and shows the waiting tip, while
            // {"result":1} sets isPay false and shows the failure tip.
            if (returnValue != null)
            {
                var dic = MiniJSON.Json.Deserialize(returnValue) as Dictionary<string, object>;
                if (dic.ContainsKey("result"))
                {
                    if (dic["result"].ToString().Equals("0"))
                    {
                        IapShopCtrl.Instance.isPay = true;
                        ShowiOSTip("支付完成，请耐心等待验证发货");
                    }
                    else
                    {
                        IapShopCtrl.Instance.isPay = false;
                        ShowiOSTip("支付失败");
                    }
                }
                else
                {
                    ShowiOSTip("支付失败");
                }
            }
            else
            {
                ShowiOSTip("支付失败");
                Debug.LogError("post result is null !!!");
            }
            // Clears the single-purchase flag again once the server has answered.
            isPurchaseInProgress = false;
            return returnValue;
        }
        /// <summary>
        /// Runs the same check as HttpPost but appends the data as a query string; an empty string
        /// sends the bare URL. Unlike HttpPost, it leaves isPay unchanged.
        /// </summary>
        public string HttpGet(string postDataStr)
        {
            string remoteUrl = "http://gameservice.example:8000/game-yangyang-web//ios/order/check.do";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(remoteUrl + (postDataStr == string.Empty ? string.Empty : "?") + postDataStr);
            httpWebRequest.Method = "GET";
            httpWebRequest.ContentType = "text/html;charset=UTF-8";

            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            Stream responseStream = httpWebResponse.GetResponseStream();
            StreamReader streamReader = new StreamReader(responseStream, Encoding.UTF8);
            string retString = streamReader.ReadToEnd();
            streamReader.Close();
            responseStream.Close();
            Debug.LogError("http get response => " + retString);
            var dic = MiniJSON.Json.Deserialize(retString) as Dictionary<string, object>;
            if (dic.ContainsKey("result") && dic["result"].ToString().Equals("0"))
            {
                ShowiOSTip("支付完成，请耐心等待验证发货");
            }
            else
            {
                ShowiOSTip("支付失败");
            }
            isPurchaseInProgress = false;
            return retString;
        }

        /// <summary>
        /// Encrypts the text's UTF-8 bytes with DesUtil.Encrypt, passing -1 and 0 as given, and
        /// returns the resulting bytes read back as UTF-8 text.
        /// </summary>
        public string DESEnCode(string pToEncrypt)
        {
            byte[] inputByteArray = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(pToEncrypt);
            string returnValue = System.Text.Encoding.UTF8.GetString(DesUtil.Encrypt(inputByteArray, -1, 0));
            return returnValue;
        }



        /// <summary>
        /// Response handler that shows a success tip when the protocol result is 200, and returns
        /// true in every case.
        /// </summary>
        private bool ReceiveCheckiOSOrderResp(object resp)
        {

            NotifyProtocol netProtol = resp as NotifyProtocol;
            if (netProtol.result == 200)
            {
                ShowiOSTip("支付成功");
            }
            return true;
        }



        /// <summary>
        /// Clears the flag so another purchase can start; the failure tip appears only when
        /// DoPurchase had cached an order ID.
        /// </summary>
        public void OnPurchaseFailed(Product i, PurchaseFailureReason p)
        {
            Debug.LogError("收到Unity IAP 支付失败回调 : " + p.ToString());
            isPurchaseInProgress = false;
            if (string.IsNullOrEmpty(curOrderID))
            {
                return;
            }
            ShowiOSTip("支付失败");
        }

        /// <summary>
        /// Closes any tip this class showed earlier before opening a new one, so repeated messages
        /// do not stack.
        /// </summary>
        public void ShowiOSTip(string message)
        {
            if(iosMessage != null)
            {
                iosMessage.Out();
            }
            iosMessage = PopupTip.InitNewIns();
            iosMessage.ShowMessage("提示", message, null);
        }


        /// <summary>
        /// Refuses to start, logging the reason, while another purchase is running or when no
        /// server order ID is given. Otherwise it caches the order ID for ProcessPurchase to send
        /// back.
        /// </summary>
        public override void DoPurchase(string productID, string orderID = null)
        {
            if (isPurchaseInProgress)
            {
                Debug.LogError("正在支付中请稍后重试");
                return;
            }
            if (string.IsNullOrEmpty(orderID))
            {
                Debug.LogError("apple pay error orderID null");
                return;
            }
            Debug.LogError(productID);

            curOrderID = orderID;
            isPurchaseInProgress = true;
            m_Controller.InitiatePurchase(productID);
        }

        public override void DoRestore()
        {
            // Asks Apple to replay past transactions; any restored ones come back through
            // ProcessPurchase, and this callback only logs whether the restore request succeeded.
            m_AppleExtensions.RestoreTransactions((result) =>
            {
                if (result)
                {
                    Debug.LogError("DoRestore result true");
                }
                else
                {
                    Debug.LogError("DoRestore result false");
                }
            });
        }



        #endregion



        /// <summary>
        /// Returns the native device JSON, or a built-in default with channelId ios when that JSON
        /// is empty; the base Initialize parses whichever is returned.
        /// </summary>
        public override string GetSkyConfig()
        {

            var json = GetDeviceInfo();
            if (string.IsNullOrEmpty(json))
            {
                return "{\"skyAppId\":\"100010\", \"serverId\":\"winEdit\",\"version\":\"1.6.0\",\"channelId\":\"ios\",\"payPlat\":\"default\", \"channelName\":\"第三方账户\",\"mode\":1, \"showexit\":\"true\",\"imsi\":\"000000000000000\", \"imei\":\"000000000000000\", \"umeng\":\"default\",\"sdkId\":\"4399\", \"isShowMoreGame\":\"false\"}";
            }
            return json;
        }
    }
}
