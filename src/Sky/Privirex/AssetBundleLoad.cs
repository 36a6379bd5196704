/*
 * Loads Unity AssetBundles from a local folder and decides whether a downloaded bundle must be
 * replaced. Dependencies are resolved through the AssetBundleManifest held in a root bundle. That
 * root bundle is opened once and kept in the static SheepAbs field. Other bundles opened by path
 * mostly go through the static loadedLocalBundles cache, so a file already open is reused rather
 * than opened again. The synchronous, recursive and coroutine loaders all follow the same order:
 * the root manifest first, then dependencies, then the requested bundle. Download errors show a
 * reload-or-quit popup and stop the coroutine held in downloadAssetCoroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using XLua;
using QFramework;

namespace Sky.Privirex
{


    /// <summary>
    ///  通过AB包加载游戏资源类
    ///  因为游戏目前更新 是整个游戏工程全部重新编译，为了保证玩家体验，
    ///  此处采用双场景搭配AB包使用，使游戏内玩家可以在不重启游戏的情况下更新 
    ///  场景资源 以及游戏固有资源
    /// </summary>
    public partial class AssetBundleLoad : MonoBehaviour
    {
        public static string PathURL;
        /// <summary>
        /// Filled lazily by GetInstance from the scene rather than assigned in Awake, so it stays
        /// null until GetInstance is first called.
        /// </summary>
        public static AssetBundleLoad instance;
        public static ProgressEvent progressEvent;
        /// <summary>
        /// 下载资源回调事件
        /// </summary>
        public static dlg_OnAssetBundleDownLoadOver DownLoadOver;
        /// <summary>
        /// 加载到内存中的AssetBundle 不进行读写操作
        /// </summary>
        public static AssetBundle SheepAbs;
        public static AssetBundleCreateRequest SheepAbsReq;
        public static AssetBundleRequest assetBundleManifestReq;
        /// <summary>
        /// Holds the handle of the running download coroutine so that ExceptionProcess can stop
        /// exactly that coroutine when a request fails.
        /// </summary>
        Coroutine downloadAssetCoroutine;
        public AssetBundleLocalFileRequest uireq;

        /// <summary>
        /// 获取AssetBundleLoad,如若场景中不存在此脚本则创建一个
        /// </summary>
        /// <returns></returns>
        public static AssetBundleLoad GetInstance()
        {
            // Unity's overloaded bool conversion also treats a destroyed component as false, so a
            // destroyed cached instance triggers a fresh scene search.
            if (!instance)
            {
                //测试是否存在AssetBundle
                instance = FindObjectOfType(typeof(AssetBundleLoad)) as AssetBundleLoad;
                // If no component exists in the scene, the error is only logged and null is
                // returned, so callers must handle a null instance.
                if (!instance)
                {
                    //不存在则报错
                    Debuger.LogError("There needs to be one active AssetBundleLoad script on a GameObject in your scene");
                }
            }
            return instance;
        }

        /// <summary>
        /// 下载AB包到本地
        /// </summary>
        /// <param name="AssetsHost">下载地址</param>
        /// <param name="RootAssetsName">需要下载的根目录包名</param>
        /// <param name="savePath">保存地址</param>
        /// <param name="OnDownloadOver">下载完毕回调函数</param>
        public void DownLoadAssets2LocalWithDependencies(string AssetsHost, string RootAssetsName, string savePath, dlg_OnAssetBundleDownLoadOver OnDownloadOver = null)
        {
            // The handle is stored before the coroutine can fail, so ExceptionProcess always has
            // the current download to stop.
            downloadAssetCoroutine = StartCoroutine(DownLoadAssetsWithDependencies2Local(AssetsHost, RootAssetsName, savePath, OnDownloadOver));
        }
     
        /// <summary>
        /// Ab包下载时发送错误
        /// </summary>
        /// <param name="www"></param>
        /// <param name="message"></param>
        bool ExceptionProcess(WWW www, string message = null)
        {
            //当www请求returnData错误
            if (www.error != null)
            {
                    // The popup is shown before logging; confirming reloads the StartLoading scene
                    // from scratch, and cancelling quits the application.
                    PopupTip.Show(IView.Root, string.Empty, "无法连接更新服务器，请检查网络", btn_confirm: "重新加载", btn_cancel: "退出",action_confirm:()=> {                        
                        Application.LoadLevel("StartLoading");
                    },action_cancel:()=> {                       
                        Application.Quit();
                    });
                var error = www.error + " => " + message;
                Debug.Log(error);
                // Stopping is skipped when no download was started through
                // DownLoadAssets2LocalWithDependencies, for example when another coroutine issued
                // the request.
                if (downloadAssetCoroutine != null)
                    StopCoroutine(downloadAssetCoroutine);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks are ordered cheapest first: a missing bundle file, then a missing root file, then
        /// the server hash, and only then the local manifest. For example, with the bundle and root
        /// file both present and a local hash that differs from the server hash, the method reaches
        /// the comparison and returns true.
        /// </summary>
        private bool CheckLocalFileNeedUpdate(string AssetName, Hash128 hash128Server, string RootAssetsName, string localPath, AssetBundleManifest assetBundleManifestLocal)
        {
            bool _needUpload = false;
            //①如若不存在此资源则直接下载
            if (!File.Exists(localPath + "/" + AssetName))
            {
                // A missing bundle file returns before the manifest is touched, so a null local
                // manifest is tolerated in this case.
                return true;
            }
            // 不存在根文件则必定更新
            else if (!File.Exists(localPath + "/" + RootAssetsName))
            {
                // A missing root file also forces a download without consulting the manifest,
                // because its hashes could not belong to the files on disk.
                _needUpload = true;
            }
            else
            {
                //如若服务器不存在Hash128记录则该文件为第一次打包文件，直接下载覆盖
                if (hash128Server == new Hash128(0, 0, 0, 0))
                {
                    return true;
                }
                //②现有资源Hashcode与服务器资源Hashcode不相同，下载
                //③考虑极端情况，现有Hashcode与残存资源Hashcode重复但是二者不匹配,在计较之下
                //暂不考虑
                Hash128 hashlocal = assetBundleManifestLocal.GetAssetBundleHash(AssetName);
                // This is the only path that reads assetBundleManifestLocal, so the manifest must
                // be non-null once both files exist.
                if (hashlocal != hash128Server)
                {
                    _needUpload = true;
                }
            }
            return _needUpload;
        }


        /// <summary>
        /// 读取本地文件
        /// </summary>
        /// <typeparam name="T">资源类型</typeparam>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">保存地址</param>
        /// <returns>Assets集合（当资源类型为gameObject,不能够返回资源，参考 该方法 ）</returns>
        public T[] GetLoadAssetFromLocal<T>(string RootAssetsName, string AssetName, string LocalPath) where T : UnityEngine.Object
        {
            AssetBundle ab = GetLoadAssetFromLocalFile(RootAssetsName, AssetName, LocalPath);
            // A bundle that failed to open yields null rather than an empty array, so callers must
            // check for null.
            if (ab == null)
                return null;
            // Only assets of type T are loaded from the bundle; dependency assets were already
            // loaded inside GetLoadAssetFromLocalFile.
            return ab.LoadAllAssets<T>();
        }

        /// <summary>
        /// 异步读取本地文件
        /// </summary>
        /// <typeparam name="T">资源类型</typeparam>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">保存地址</param>
        /// <param name="endCall">Unity不允许在线程中使用Object.Unity-API，所以回调事件不要写显示相关的逻辑</param>
        /// <returns>Assets集合（当资源类型为gameObject,不能够返回资源，参考 该方法 GetLoadAssetsFromLocalFileAsync）</returns>
        public AssetBundleLocalFileRequest GetLoadAssetFromLocalAsync<T>(string RootAssetsName, string AssetName, string LocalPath, System.Action endCall = null) where T : UnityEngine.Object
        {
            // Each call adds a new request component to this GameObject, so concurrent loads do
            // not share state. The caller receives that component to wait on.
            AssetBundleLocalFileRequest uireq = this.gameObject.AddComponent<AssetBundleLocalFileRequest>();
            uireq.endCall = endCall;
            // A pool hit completes the request at once with the cached assets, and no bundle is
            // read from disk.
            UnityEngine.Object[] _assets = QSingleton<AssetBundlePool>.Instance.getAssetBundleLocalFileRequestFromPool(AssetName);
            if (_assets != null)
            {
                Debug.LogError(_assets.Length);
                uireq.setLoadingEnd(_assets);
            }
            else
            {

                // The coroutine runs on the request component rather than on this loader, so its
                // lifetime follows that component.
                uireq.StartCoroutine(uireq.GetLoadAssetFromLocalFileAsync_IEnumerator<T>(RootAssetsName, AssetName, LocalPath));
            }
            // The request is returned straight away, before loading finishes, unless the pool
            // supplied the assets.
            return uireq;
        }

        /// <summary>
        /// 读取Ab包
        /// </summary>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">资源保存地址</param>
        /// <returns>AssetBundle</returns>
        public AssetBundle GetLoadAssetFromLocalFile(string RootAssetsName, string AssetName, string LocalPath)
        {
            AssetBundle SheepAbs;
            // The first root bundle opened is reused on every later call, even when RootAssetsName
            // or LocalPath differ.
            if (AssetBundleLoad.SheepAbs != null)
            {
                SheepAbs = AssetBundleLoad.SheepAbs;
            }
            else
            {
                SheepAbs = AssetBundle.LoadFromFile(LocalPath + "/" + RootAssetsName);
                AssetBundleLoad.SheepAbs = SheepAbs;
            }
            // The manifest is read from the root bundle again on every call rather than cached.
            AssetBundleManifest am = SheepAbs.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            //加载AssetsAb包的所有依赖文件,目前资源包结构采用层次依赖关系
            string[] dependables = am.GetAllDependencies(AssetName);

            // Dependencies are walked from the end of the list to the start; each one is opened
            // through the cache and all its assets are loaded into memory before the main bundle
            // is opened.
            for (int i = dependables.Length - 1; i >= 0; i--)
            {
                AssetBundle abTemp = LoadLocalBundle(LocalPath + "/" + dependables[i]);
                abTemp.LoadAllAssets();
            }
            // The main bundle is returned with none of its assets loaded, so the caller chooses
            // what to load from it.
            AssetBundle ab = LoadLocalBundle(LocalPath + "/" + AssetName);
            return ab;
        }

        /// <summary>
        /// 读取Ab包基于递归加载
        /// </summary>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">资源保存地址</param>
        public void RecursionLoadAssetFromLocalFile(string RootAssetsName, string AssetName, string LocalPath, int RecursionCounter)
        {
            //当为第一次调用的时候加载依赖关系树 
            if (RecursionCounter++ == 0)
            {
                //此处需要单独提出依赖关系树依赖关系树
                //如若不然则会出现加载AssetName依赖文件ab包时，由于依赖关系树在加载根文件的时候释放，造成空引用
                if (AssetBundleLoad.SheepAbs == null)
                    AssetBundleLoad.SheepAbs = LoadLocalBundle(LocalPath + "/" + RootAssetsName);
                // Only the outermost call stores the manifest. Because RecursionCounter++ passes
                // the incremented value, a call that starts at 0 hands 1 to its children, and they
                // skip this block and reuse the stored manifest.
                assetBundleManifestLocalLoad = AssetBundleLoad.SheepAbs.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            }
            //GetDirectDependencies 只是获取直接的依赖文件而非所有文件
            string[] depences = assetBundleManifestLocalLoad.GetDirectDependencies(AssetName);
            // Depth-first: each direct dependency and its own dependencies are loaded before the
            // bundle that needs them.
            for (int i = 0; i < depences.Length; i++)
            {
                RecursionLoadAssetFromLocalFile(RootAssetsName, depences[i], LocalPath, RecursionCounter);
            }
            // Shared dependencies reached along several paths open the file only once through the
            // cache, although LoadAllAssets runs again on every visit.
            AssetBundle ab = LoadLocalBundle(LocalPath + "/" + AssetName);
            //非直接加载文件仅仅做资源初始化，不进行资源加载工作
            ab.LoadAllAssets();
        }

        /// <summary>
        /// This field is valid only after a call to RecursionLoadAssetFromLocalFile with
        /// RecursionCounter 0 on this instance.
        /// </summary>
        private AssetBundleManifest assetBundleManifestLocalLoad;

        /// <summary>
        /// Keys are full path strings, so the same file reached through differently written paths
        /// gets separate entries. The dictionary is static, shared by all instances, and never
        /// cleared in this class.
        /// </summary>
        private static Dictionary<string, AssetBundle> loadedLocalBundles = new Dictionary<string, AssetBundle>();

        private static AssetBundle GetLoadedLocalBundle(string path)
        {
            AssetBundle ab;
            // Unity's null check also rejects bundles that were unloaded elsewhere, so a stale
            // entry counts as missing and is replaced on the next load.
            if (loadedLocalBundles.TryGetValue(path, out ab) && ab != null)
                return ab;
            return null;
        }

        private static AssetBundle LoadLocalBundle(string path)
        {
            AssetBundle ab = GetLoadedLocalBundle(path);
            if (ab != null)
                return ab;
            // A failed LoadFromFile returns null and nothing is cached, so a later call tries the
            // file again.
            ab = AssetBundle.LoadFromFile(path);
            if (ab != null)
                loadedLocalBundles[path] = ab;
            return ab;
        }
        /// <summary>
        /// 保存Assets到本地
        /// </summary>
        /// <param name="path">保存路径</param>
        /// <param name="name">保存名称</param>
        /// <param name="info">保存数据</param>
        /// <param name="length">保存长度</param>
        private void SaveAsset2LocalFile(string path, string name, byte[] info, int length)
        {

            try
            {
                Stream sw = null;
                // Any existing file is deleted and recreated, so the saved file always holds only
                // the new data.
                FileInfo t = new FileInfo(path + "/" + name);
                if (t.Exists)
                {
                    t.Delete();
                }
                sw = t.Create();
                // Only the first length bytes of info are written, so length must not exceed
                // info.Length.
                sw.Write(info, 0, length);
                sw.Flush();
                sw.Close();
                sw.Dispose();
                Debug.Log(name + "成功保存到本地~");
            }
            catch (Exception)
            {
                // Any failure shows a quit-only popup, and the exception is rethrown so the caller
                // also sees the failure.
                PopupTip.Show(IView.Root, string.Empty, "解压资源文件失败,请检查权限或重启手机", string.Empty, btn_cancel: "退出", action_cancel: () => {                 
                    Application.Quit();
                });
                throw;
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="path">要被删除的文件</param>
        private void DeleteFile(string path)
        {
            // File.Delete does not throw when the file does not exist, but it does throw on a bad
            // path or missing permission.
            File.Delete(path);
        }

        /// <summary>
        ///  协案异步读取本地AB包并加载AB包内所有资源，接口将会回调被加载完毕的AB包的所有资源
        /// </summary>
        /// <typeparam name="T">资源类型</typeparam>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">本地路径</param>
        public void GetLoadAssetsFromLocalAsync<T>(string RootAssetsName, string AssetName, string LocalPath, System.Action cb) where T : UnityEngine.Object
        {
            // The coroutine runs on this MonoBehaviour, so disabling or destroying its GameObject
            // stops the load and cb is never called.
            StartCoroutine(GetLoadAssetsFromLocalFileAsync_IEnumerator<T>(RootAssetsName, AssetName, LocalPath, cb));
        }
        /// <summary>
        /// 异步读取本地文件
        /// </summary>
        /// <typeparam name="T">资源类型</typeparam>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">本地加载路径</param>
        /// <param name="cb"></param>
        /// <returns></returns>
        IEnumerator GetLoadAssetsFromLocalFileAsync_IEnumerator<T>(string RootAssetsName, string AssetName, string LocalPath, System.Action cb) where T : UnityEngine.Object
        {

            AssetBundleCreateRequest  SheepAbsReq;
            AssetBundle SheepAbs;
            Debug.Log("enter 1");
            if (AssetBundleLoad.SheepAbs != null)
            {
                SheepAbs = AssetBundleLoad.SheepAbs;
            }
            else
            {


                SheepAbsReq = AssetBundle.LoadFromFileAsync(LocalPath + "/" + RootAssetsName);
                Debug.Log("enter 2");
                // Yielding an AsyncOperation resumes once it has finished, so the isDone check
                // that follows normally passes through.
                yield return SheepAbsReq;
                Debug.Log("enter 3");
                if (!SheepAbsReq.isDone)
                    yield return 0;
                Debug.Log("enter 4");
                AssetBundleLoad.SheepAbs = SheepAbsReq.assetBundle;
                SheepAbs = AssetBundleLoad.SheepAbs;
                Debug.Log("enter 5");
            }
            // The manifest is loaded asynchronously here, unlike the synchronous loaders.
            AssetBundleRequest assetBundleManifestReq = SheepAbs.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
                         yield return assetBundleManifestReq;
            Debug.Log("enter 6");
            if (!assetBundleManifestReq.isDone)
                yield return 0;
            AssetBundleManifest am = assetBundleManifestReq.asset as AssetBundleManifest;
            //加载AssetsAb包的所有依赖文件,目前资源包结构采用层次依赖关系
            string[] dependables = am.GetAllDependencies(AssetName);
            Debug.Log("enter 7");
            // Same reverse order as the synchronous loader; the lookup shares the static cache, so
            // bundles opened by either path are reused.
            for (int i = dependables.Length - 1; i >= 0; i--)
            {
                AssetBundle abTempBundle = GetLoadedLocalBundle(LocalPath + "/" + dependables[i]);
                if (abTempBundle == null)
                {
                    AssetBundleCreateRequest abTempAsyncLoad = AssetBundle.LoadFromFileAsync(LocalPath + "/" + dependables[i]);
                    yield return abTempAsyncLoad;
                    if (!abTempAsyncLoad.isDone)
                        yield return 0;
                    abTempBundle = abTempAsyncLoad.assetBundle;
                    // Only successfully opened bundles are cached, matching LoadLocalBundle.
                    if (abTempBundle != null)
                        loadedLocalBundles[LocalPath + "/" + dependables[i]] = abTempBundle;
                }
                // Waits until every asset of the dependency is in memory before moving on to the
                // next one.
                AssetBundleRequest abTempAsync = abTempBundle.LoadAllAssetsAsync();
                yield return abTempAsync;
                if (!abTempAsync.isDone)
                    yield return 0;
            }
            // The main bundle may already be open from an earlier call, and reopening a bundle
            // Unity already holds would fail.
            AssetBundle abMainBundle = GetLoadedLocalBundle(LocalPath + "/" + AssetName);
            if (abMainBundle == null)
            {
                AssetBundleCreateRequest abAsyncLoad = AssetBundle.LoadFromFileAsync(LocalPath + "/" + AssetName);

                yield return abAsyncLoad;
                if (!abAsyncLoad.isDone)
                    yield return 0;
                abMainBundle = abAsyncLoad.assetBundle;
                if (abMainBundle != null)
                    loadedLocalBundles[LocalPath + "/" + AssetName] = abMainBundle;
            }
            Debug.Log("enter 8");
            // Only assets of type T are loaded. cb takes no arguments, so the assets are not
            // handed to it; only their count is logged.
            AssetBundleRequest abAsync = abMainBundle.LoadAllAssetsAsync<T>();
            yield return abAsync;

            // cb runs only when the request reports done right after the yield; otherwise the
            // coroutine waits a frame and ends without calling cb.
            if (abAsync.isDone)
            {
                UnityEngine.Debug.Log("Asset size => " + abAsync.allAssets.Length);
                if (cb != null)
                    cb();
            }
            else
            {
                yield return 0;
            }
            Debug.Log("enter!!!");
        }
        /// <summary>
        /// 异步读取本地文件
        /// </summary>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">本地路径</param>
        /// <returns></returns>
        public Coroutine GetLoadAssetFromLocalFileAsync(string RootAssetsName, string AssetName, string LocalPath)
        {
            // The Coroutine is returned so a caller's own coroutine can yield on it and continue
            // once loading has finished.
            return StartCoroutine(GetLoadAssetFromLocalFileAsync_IEnumerator(RootAssetsName, AssetName, LocalPath));
        }

        /// <summary>
        /// 异步读取本地文件
        /// </summary>
        /// <param name="RootAssetsName">依赖文件</param>
        /// <param name="AssetName">被依赖文件</param>
        /// <param name="LocalPath">本地路径</param>
        /// <returns></returns>
        IEnumerator GetLoadAssetFromLocalFileAsync_IEnumerator(string RootAssetsName, string AssetName, string LocalPath)
        {
            AssetBundle SheepAbs;
            if (AssetBundleLoad.SheepAbs != null)
            {
                SheepAbs = AssetBundleLoad.SheepAbs;
            }
            else
            {
                AssetBundleCreateRequest SheepAbsReq = AssetBundle.LoadFromFileAsync(LocalPath + "/" + RootAssetsName);
                yield return SheepAbsReq;
                // Polls every 0.05 seconds in case the yield above resumed before the request
                // finished.
                while (!SheepAbsReq.isDone)
                {
                    yield return new WaitForSeconds(0.05f);
                }
                AssetBundleLoad.SheepAbs = SheepAbsReq.assetBundle;
                SheepAbs = AssetBundleLoad.SheepAbs;
            }

            // Only the root bundle is opened asynchronously here; the manifest, the dependencies
            // and the main bundle are loaded synchronously.
            AssetBundleManifest am = SheepAbs.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
            //加载AssetsAb包的所有依赖文件,目前资源包结构采用层次依赖关系
            string[] dependables = am.GetAllDependencies(AssetName);
            for (int i = dependables.Length - 1; i >= 0; i--)
            {
                AssetBundle abTemp = LoadLocalBundle(LocalPath + "/" + dependables[i]);
                abTemp.LoadAllAssets();
            }

            // Nothing is returned to the caller; the bundle stays in loadedLocalBundles, so later
            // LoadLocalBundle calls for the same path reuse it.
            AssetBundle ab = LoadLocalBundle(LocalPath + "/" + AssetName);
        }

    }
}
