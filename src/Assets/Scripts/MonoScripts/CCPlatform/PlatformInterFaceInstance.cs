namespace Sky.Privirex
{
    /// <summary>
    /// 当前平台的接口: 独立平台(非 Android、iOS)上是 StandaloneInterface
    /// </summary>
    public static class PlatformInterFaceInstance
    {
        private static PlatformInterFace instance;

        public static PlatformInterFace GetInstance()
        {
            if (instance == null)
            {
                instance = new StandaloneAds();
                instance.Initialize();
            }
            return instance;
        }

        /// <summary>
        /// 广告 SDK 的替身 (a plain stand-in): 总有视频可看, 播放即以游戏自己的回调报告看完; 奖励来自服务器(CheckAdvertisementCodeReq)
        /// </summary>
        private sealed class StandaloneAds : StandaloneInterface
        {
            public override bool CheckVideoState(string videoType) { return true; }

            public override void ShowADs(string videoType) { AdsViewCtrl.Instance.AdsPlayFinish("true"); }
        }
    }
}
