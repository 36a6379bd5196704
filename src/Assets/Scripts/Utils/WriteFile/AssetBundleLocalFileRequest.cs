/*
 * Loads one asset bundle from a local folder as a coroutine, together with every bundle the root
 * manifest lists as its dependency. It exposes progress, the loaded assets and a done flag for
 * polling. The root bundle and its manifest request live in static fields of AssetBundleLoad, so
 * other instances reuse one root load instead of starting their own. The steps run in a fixed
 * order: root bundle, manifest, dependencies, target bundle, then the target's assets of type T.
 * Callers start the coroutine and then either poll isDone and progress or set endCall before it
 * finishes.
 */
using UnityEngine;
using System.Collections;
using System;

namespace Sky.Privirex
{
    public class AssetBundleLocalFileRequest : MonoBehaviour
    {
        /// <summary>
        /// Polling interval while a Unity request is pending, so finishing can be noticed up to
        /// this much later.
        /// </summary>
        const float loadtime = 0.05f;
        /// <summary>
        /// Number of equal progress bands, each worth 0.2 of the 0-to-1 range: root bundle,
        /// manifest, dependencies, target bundle, target assets.
        /// </summary>
        const int assetlv = 5;
        [SerializeField]
        bool isdone;
        [SerializeField]
        float _progress;
        [SerializeField]
        UnityEngine.Object[] _allAssets;
        UnityEngine.Object _asset;

        /// <summary>
        /// Invoked once at the end of the coroutine, if set; left untouched by setLoadingEnd.
        /// </summary>
        public System.Action endCall;

        void Start()
        {
          
        }

        void Update()
        {
           
        }
        /// <summary>
        /// RootAssetsName and AssetName are bundle file names resolved under LocalPath with a '/'
        /// separator; T limits which assets of the target bundle are loaded.
        /// </summary>
        public IEnumerator GetLoadAssetFromLocalFileAsync_IEnumerator<T>(string RootAssetsName, string AssetName, string LocalPath) where T : UnityEngine.Object
        {
            Debug.LogError("AssetBundleLoad.SheepAbs 0 ");
            AssetBundle assetBundle =AssetBundleLoad.SheepAbs;
            if (AssetBundleLoad.SheepAbs == null)
            {
                AssetBundleCreateRequest assetBundleManifestReq;
                // Waits on a root request already started by another instance, so the same file is
                // not opened twice.
                if (AssetBundleLoad.SheepAbsReq != null)
                    assetBundleManifestReq = AssetBundleLoad.SheepAbsReq;
                else
                {
                    Debug.LogError("new  assetBundleManifestReq ");
                    AssetBundleLoad.SheepAbsReq = AssetBundle.LoadFromFileAsync(LocalPath + "/" + RootAssetsName);
                    assetBundleManifestReq = AssetBundleLoad.SheepAbsReq;
                }
                while (!assetBundleManifestReq.isDone)
                {
                    _progress = (float)assetBundleManifestReq.progress / assetlv;
                    yield return new WaitForSeconds(loadtime);
                }
                AssetBundleLoad.SheepAbs = assetBundleManifestReq.assetBundle;
                assetBundle =AssetBundleLoad.SheepAbs;
            }
            _progress = 0f / assetlv;
            Debug.LogError("assetBundle = " + assetBundle);

            Debug.LogError("new  assetBundleManifestReq ");
            AssetBundleLoad.assetBundleManifestReq = assetBundle.LoadAssetAsync<AssetBundleManifest>("AssetBundleManifest");
            Debug.LogError("priority = "+ AssetBundleLoad.assetBundleManifestReq.priority) ;
            while (!AssetBundleLoad.assetBundleManifestReq.isDone) {
                Debug.LogError("assetBundleManifestReq = " + AssetBundleLoad.assetBundleManifestReq.progress);
                _progress = (AssetBundleLoad.assetBundleManifestReq.progress + 1f) / assetlv;
                yield return new WaitForSeconds(loadtime);
            }
            AssetBundleManifest assetBundleManifest = AssetBundleLoad.assetBundleManifestReq.asset as AssetBundleManifest;
            _progress = 0f / assetlv;
            string[] temp2 = assetBundleManifest.GetAllDependencies(AssetName);
            Debug.LogError("" + AssetName);
            Debug.LogError("AllDependencies count" + temp2.Length);
            // Walks dependencies from last to first, opening each bundle and then loading all of
            // its assets before the target bundle is opened.
            for (int i = temp2.Length - 1; i >= 0; i--)
            {
                AssetBundleCreateRequest assetBundleDependenciesReq = AssetBundle.LoadFromFileAsync(LocalPath + "/" + temp2[i]);
                Debug.LogError("assetBundleDependenciesReq");
                while (!assetBundleDependenciesReq.isDone) {
                    // Each of n dependencies gets 1/n of the band, with creation filling its first
                    // half and asset loading its second; with n = 4, i = 2 (one finished) and
                    // creation at 0.5, ((0.25 + 1) / 4 + 2) / 5 = 0.4625.
                    _progress = ((assetBundleDependenciesReq.progress/2f + (temp2.Length - i - 1f)) / temp2.Length + 2f) / assetlv;
                    yield return new WaitForSeconds(loadtime);
                }
                AssetBundle tempAssetBundle = assetBundleDependenciesReq.assetBundle;

                if (tempAssetBundle != null)
                {
                    AssetBundleRequest assetBundleDependenciesAllReq = tempAssetBundle.LoadAllAssetsAsync();
                    Debug.LogError("assetBundleDependenciesAllReq");
                    
                    while (!assetBundleDependenciesAllReq.isDone)
                    {
                        _progress = (((assetBundleDependenciesAllReq.progress + 1f) / 2f + (temp2.Length - i - 1f)) / temp2.Length + 2f) / assetlv;
                        yield return new WaitForSeconds(loadtime);
                    }
                }
            }
           

            AssetBundleCreateRequest assetBundleCreate = AssetBundle.LoadFromFileAsync(LocalPath + "/" + AssetName) ;
            Debug.LogError("AssetBundleCreateRequest " + LocalPath + "/" + AssetName );
            while (!assetBundleCreate.isDone)
            {
                _progress = (assetBundleCreate.progress + 3f) / assetlv;
                yield return new WaitForSeconds(loadtime);
            }
            AssetBundle ab = assetBundleCreate.assetBundle;
            Debug.LogError("AssetBundleRequest LoadAllAssetsAsync"+typeof(T));
            // If the target bundle does not open, asset and allAssets keep their earlier values,
            // yet the request is still marked done below.
            if (ab != null)
            {
                AssetBundleRequest abr = ab.LoadAllAssetsAsync<T>();
                Debug.LogError("allowSceneActivation = "+ abr.allowSceneActivation);
                    while (!abr.isDone)
                {
                    _progress = (abr.progress + 4f) / assetlv;

                    yield return new WaitForSeconds(loadtime);
                }

                Debug.LogError("AssetBundleRequest LoadAllAssetsAsync" +typeof(T)+ " isDone");
                _asset = abr.asset;
                _allAssets = abr.allAssets;
            }
            // Progress and isDone are final before endCall runs, so a callback sees the completed
            // state.
            _progress = 1f;
            isdone = true;
            if (endCall != null)
                endCall();
        }

        public UnityEngine.Object[] allAssets
        {
            get { return _allAssets; }
        }
        public UnityEngine.Object asset
        {
            get { return _asset; }
        }
        public float progress
        {
            get { return _progress; }
        }
        public bool isDone
        {
            get { return isdone; }
        }

        /// <summary>
        /// Marks the request finished with assets supplied by the caller, without running the
        /// coroutine; asset is left as it was.
        /// </summary>
        public void setLoadingEnd(UnityEngine.Object[] tempObj)
        {
            isdone = true;
            _progress = 1f;
            _allAssets = tempObj;
        }
    }
}
