// Stands in for the social / sign-in plugin (Social, Platform): no network, every call reports failure to its callback.
using System.Collections.Generic;

public enum Platform { WEIXIN, WEIXIN_CIRCLE, QQ, QZONE, SINA }

public static class Social
{
    public delegate void AuthDelegate(Platform platform, int stCode, Dictionary<string, string> message);
    public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);

    /// <summary>The status code handed to callbacks here: not signed in / not shared (the plugin is not present).</summary>
    public const int Unavailable = -1;

    public static void Authorize(Platform platform, AuthDelegate callback)
    {
        if (callback != null) callback(platform, Unavailable, new Dictionary<string, string> { { "msg", "social plugin not present" } });
    }

    public static void OpenShareWithImagePath(Platform[] platforms, string text, string imagePath, string title, string targetUrl, ShareDelegate callback)
    {
        if (callback != null && platforms != null && platforms.Length > 0) callback(platforms[0], Unavailable, "social plugin not present");
    }
}
