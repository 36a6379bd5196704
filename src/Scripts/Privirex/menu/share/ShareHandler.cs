/*
 * Drives the share panel. On Enter it points the shared ShareMsg singleton's two callbacks at this
 * view, draws a QR code of NetworkGameData.shareUrl into a texture, and requests reward info. The
 * reply is stored and drives the progress bars, labels and take button. Claiming sends a take
 * request, whose reply shows the award and requests the info again. The static ScreenshotShare
 * captures the screen and opens the share sheet one frame later through a coroutine.
 */
using System.Collections;
using UnityEngine;
using ZXing;
using ZXing.Common;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class ShareHandler : IView
    {
        private Texture2D encoded;
        public UITexture qrLable;
        public UISprite TotalUpLable;
        public UISprite CurUpLable;
        public UILabel TotalLable;
        public GameObject TodayTitle;
        public GameObject YesterdayTitle;
        public GameObject totleLable;
        public GameObject curLable;
        public UIButton takeButton;
        public readonly static string PrefabName = "Share";

        private GetShareRewardInfoResp ShareInfo;

        private ShareMsg shareMsg;
        public static ShareHandler Instance { get; private set; }

        /// <summary>
        /// Each construction overwrites the static Instance and caches ShareMsg.Instance for the
        /// request methods and callbacks below.
        /// </summary>
        private ShareHandler()
        {
            shareMsg = ShareMsg.Instance;
            Instance = this;
        }

        public override void Enter()
        {
            base.Awake();
            gameObject.SetActive(true);
            initShare();
            base.Show();

        }

        public override void Exit()
        {
            base.Out();
        }

        private void initShare()
        {
            // The callbacks are assigned, not added, so they replace any earlier handler. They are
            // set before the request on the next lines so the reply reaches this view.
            shareMsg.getShareInfo = getShareInfoSuccess;
            shareMsg.takeShare = TakeShareSuccess;
            ShowQR();
            shareMsg.getShareRewardInfoReq();
        }

        private void getShareInfoSuccess(GetShareRewardInfoResp shareInfo)
        {
            ShareInfo = shareInfo;
            RefreshScene();
        }

        private void TakeShareSuccess(TakeShareRewardResp shareInfo)
        {
            getAwardsTip_View.ShowGetAwardsTip_View(new awards_Prop[] { new awards_Prop() { propId = 1002, count = shareInfo.takeCount } });
            shareMsg.getShareRewardInfoReq();
            // The flag is read before it is cleared, so the main menu's red dot is hidden only if
            // it had been set.
            bool hadRedPoint = PlayerPrefsManager.getVal<int>("shareRedPoint", 0) == 1;
            PlayerPrefsManager.setVal<int>("shareRedPoint", 0);
            if (hadRedPoint)
            {
                GameObject go = GameObject.Find("MainMenu");
                if(go != null)
                    go.transform.Find("Left/Menu/menu_share").GetComponent<IMenu>().HideRedPoint();
            }
        }

        public void ShareRewardInfoRefreshSuccess(ShareRewardInfoRefreshBDC BDC)
        {
        }

        private void RefreshScene()
        {
            // The red point is cleared first, so it stays false when no info has arrived yet. It
            // is set again only when the take button ends up enabled.
            ShareMsg.Instance.isRedPoint = false;
            if (ShareInfo == null)
            {
                return;
            }
            int total;
            int remain;
            // Rewards still unclaimed from yesterday take precedence over today's. The title
            // chosen here also decides which day ClickTake claims.
            if (ShareInfo.yesterdayRemain != 0)
            {
                TodayTitle.SetActive(false);
                YesterdayTitle.SetActive(true);
                total = ShareInfo.yesterdayTotal;
                remain = ShareInfo.yesterdayRemain;
            }
            else
            {
                TodayTitle.SetActive(true);
                YesterdayTitle.SetActive(false);
                total = ShareInfo.todayTotal;
                remain = ShareInfo.todayRemain;
            }
            // Every fifth count gets a wider step (0.07) than the others (0.0253). For total = 7:
            // y = 1, so fill = 0.144 + 0.07 + 6 * 0.0253 = 0.3658.
            int y = total / 5;
            TotalUpLable.fillAmount = 0.144f + y * 0.07f + (total - y) * 0.0253f;

            // c is the same step count, applied to the amount already taken (total - remain).
            int c = (total - remain) / 5;
            CurUpLable.fillAmount = 0.144f + c * 0.07f + (total - remain - c) * 0.0253f;

            // The markers move with the same stepping in pixels from -253. For total = 7 the
            // marker sits at -253 + 56 + 6 * 19.2 = -81.8.
            totleLable.transform.localPosition = new Vector3(-253 + (y * 56 + (total - y) * 19.2f), totleLable.transform.localPosition.y, totleLable.transform.localPosition.z);
            curLable.transform.localPosition = new Vector3(-253 + (c * 56 + (total - remain - c) * 19.2f), curLable.transform.localPosition.y, curLable.transform.localPosition.z);
            TotalLable.text = ShareInfo.totalTaken.ToString();
            // The button is enabled only while remain is non-zero, that is, while something is
            // left to take.
            takeButton.isEnabled = total == (total - remain) ? false : true;
            if (takeButton.isEnabled)
            {
                ShareMsg.Instance.isRedPoint = true;
            }
            totleLable.SetActive(total > 0);
            curLable.SetActive(total - remain > 0);
        }

        private void ShowQR()
        {
            // A fresh texture is created on every call, because initShare runs on each Enter.
            encoded = new Texture2D(512, 512);

            BitMatrix bmp;

            string str = NetworkGameData.shareUrl;

            var writer = new ZXing.MultiFormatWriter();
            var hints = new System.Collections.Generic.Dictionary<EncodeHintType, object>();
            hints.Add(ZXing.EncodeHintType.CHARACTER_SET, "UTF-8");
            bmp = writer.encode(str, ZXing.BarcodeFormat.QR_CODE, 512, 512, hints);

            // Both loops are bounded by Width because the matrix is requested square. Texture
            // pixel (i, j) takes matrix cell [j, i].
            for (int i = 0, rows = bmp.Width; i < rows; i++)
            {
                for (int j = 0, cols = bmp.Width; j < cols; j++)
                {
                    if (bmp[j, i])
                    {
                        encoded.SetPixel(i, j, Color.black);
                    }
                    else
                    {
                        encoded.SetPixel(i, j, Color.white);
                    }
                }

            }
            encoded.Apply();
            qrLable.mainTexture = encoded;
        }

        public void clickShareButton()
        {
            ScreenshotShare(localization.getValue(24), NetworkGameData.shareUrl);
        }

        public void ClickTake()
        {
            // 1 claims yesterday and 2 claims today. This depends on RefreshScene having shown the
            // matching title.
            int takeDay;
            if (YesterdayTitle.activeSelf)
            {
                takeDay = 1;
            }
            else
            {
                takeDay = 2;
            }
            shareMsg.TakeShareRewardReq(takeDay);
        }

        public void onClickExit()
        {
            BackView();
        }


        public static void ScreenshotShare(string text, string url = null, Social.ShareDelegate sharecallback = null)
        {
            // canThird is compared as a string. Any value other than "false" lets sharing
            // continue.
            if (PlatformInterFaceInstance.GetInstance().canThird == "false")
            {
                PopupTip.Show(IView.Root, "提示", " 当前账号暂不支持分享", "确定", "取消", null, null, true, null);
                return;
            }
            Debuger.Log("ScreenshotShare text = " + text + "url= " + url);
            // A share is recorded only when a url is passed. clickShareButton always passes one.
            if (url != null)
            {
                ShareMsg.Instance.sendRecordShareReq();
            }

            // On the winEdit channel the share is recorded, but no screenshot or share sheet
            // follows.
            if (PlatformInterFaceInstance.GetInstance().channelId == "winEdit")
            {
                return;
            }
            // When the caller passes no callback, a default one only logs success (status 200) or
            // the error.
            if (sharecallback == null)
                sharecallback = delegate(Platform platform, int stCode, string errorMsg)
                {
                    if (stCode == 200)
                    {
                        Debug.Log("直接分享");
                    }
                    else
                    {
                        Debug.Log("fail" + errorMsg);
                    }

                };
            // The relative file name written here must match the file name that OpenShareNextFrame
            // reads from persistentDataPath.
            Application.CaptureScreenshot("Sceenshot.png");
            Platform[] pfs = new Platform[]
			{
				Platform.WEIXIN
				,Platform.WEIXIN_CIRCLE
			};
            // The coroutine runs on the MainThreadCall instance, because this static method has no
            // MonoBehaviour of its own to start it.
            MainThreadCall.GetInstance().StartCoroutine(OpenShareNextFrame(pfs, text, url, sharecallback));
        }

        /// <summary>
        /// 截图在帧末才写入文件，下一帧再分享
        /// </summary>
        static IEnumerator OpenShareNextFrame(Platform[] pfs, string text, string url, Social.ShareDelegate sharecallback)
        {
            yield return null;
            Social.OpenShareWithImagePath(pfs, text, Application.persistentDataPath + "/Sceenshot.png", "羊羊大作战", url, sharecallback);
        }
    }
}
