/*
 * Coroutine of AssetBundleLoad that makes the local folder mirror the bundles listed in a server
 * manifest. It yields on each WWW request in turn, so bundles download one at a time, and it
 * reports progress through progressEvent after every bundle whether or not that bundle was
 * fetched. When ExceptionProcess reports a failed request, the coroutine ends before either
 * completion callback runs.
 */
using System.Collections;
using System.IO;
using UnityEngine;

namespace Sky.Privirex
{
    public partial class AssetBundleLoad
    {
        /// <summary>
        /// 下载AB包到本地: 先取服务器的根包(依赖关系树), 与本地根包比对Hash, 只下载需要更新的包, 最后保存根包
        /// </summary>
        /// <param name="AssetsHost">下载地址</param>
        /// <param name="RootAssetsName">需要下载的根目录包名</param>
        /// <param name="savePath">保存地址</param>
        /// <param name="OnDownloadOver">下载完毕回调函数</param>
        IEnumerator DownLoadAssetsWithDependencies2Local(string AssetsHost, string RootAssetsName, string savePath, dlg_OnAssetBundleDownLoadOver OnDownloadOver)
        {
            WWW serverManifestWWW = new WWW(AssetsHost + "/" + RootAssetsName);
            yield return serverManifestWWW;
            if (ExceptionProcess(serverManifestWWW, RootAssetsName))
                yield break;
            byte[] rootBytes = serverManifestWWW.bytes;
            AssetBundle serverRoot = AssetBundle.LoadFromMemory(rootBytes);
            AssetBundleManifest assetBundleManifestServer = serverRoot.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            // Unload(false) frees the bundle but keeps objects already loaded from it, so the
            // manifest read just before stays usable.
            serverRoot.Unload(false);

            // Stays null on a first run with no saved root bundle; that null is passed on to
            // CheckLocalFileNeedUpdate.
            AssetBundleManifest assetBundleManifestLocal = null;
            if (File.Exists(savePath + "/" + RootAssetsName))
            {
                AssetBundle localRoot = AssetBundle.LoadFromFile(savePath + "/" + RootAssetsName);
                assetBundleManifestLocal = localRoot.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
                localRoot.Unload(false);
            }

            string[] assetNames = assetBundleManifestServer.GetAllAssetBundles();
            for (int i = 0; i < assetNames.Length; i++)
            {
                if (CheckLocalFileNeedUpdate(assetNames[i], assetBundleManifestServer.GetAssetBundleHash(assetNames[i]), RootAssetsName, savePath, assetBundleManifestLocal))
                {
                    WWW www = new WWW(AssetsHost + "/" + assetNames[i]);
                    yield return www;
                    if (ExceptionProcess(www, assetNames[i]))
                        yield break;
                    SaveAsset2LocalFile(savePath, assetNames[i], www.bytes, www.bytes.Length);
                }
                // Progress is i + 1 over the total as a float: the 3rd of 4 bundles reports 0.75,
                // and the last bundle reports 1.
                if (progressEvent != null)
                    progressEvent(assetNames[i], (i + 1f) / assetNames.Length);
            }
            //根包最后保存, 中途失败时下次启动会重新比对
            SaveAsset2LocalFile(savePath, RootAssetsName, rootBytes, rootBytes.Length);
            if (OnDownloadOver != null)
                OnDownloadOver();
            if (DownLoadOver != null)
                DownLoadOver();
        }
    }
}
