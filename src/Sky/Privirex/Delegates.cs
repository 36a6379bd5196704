/*
 * Delegate shapes for per-user animation playback, named progress reports and bundle-download
 * completion.
 */
using System;

namespace Sky.Privirex
{
    public delegate void DEL_Play_Ani(long tagUserId, bool forward, Action callFun);

    public delegate void ProgressEvent(string name, float num);

    public delegate void dlg_OnAssetBundleDownLoadOver();
}
