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
                instance = new StandaloneInterface();
                instance.Initialize();
            }
            return instance;
        }
    }
}
