/*
 * Caches, per name, a loaded asset array and the AssetBundle itself in one dictionary reached
 * through the QSingleton base. Both add overloads write into the same entry, so a name can hold
 * assets, a bundle or both, and adding again overwrites only that field. Removal unloads the
 * stored bundle, if there is one, before dropping the entry.
 */
using UnityEngine;
using QFramework;
using System.Collections.Generic;

namespace Sky.Privirex
{
    public class AssetBundlePool : QSingleton<AssetBundlePool>
    {
        Dictionary<string, AssetBundlePoolObj> pool;
        /// <summary>
        /// The constructor is private; the dictionary is created here, so no method has to handle
        /// it being null.
        /// </summary>
        AssetBundlePool()
        {
            pool = new Dictionary<string, AssetBundlePoolObj>();
        }
        public void addAssetBundleToPool(string _name, Object[] allObj)
        {
            if (pool.ContainsKey(_name))
            {
                pool[_name].allAssets = allObj;
            }
            else
            {
                Debug.LogError("addAssetBundleToPool "+ _name+ allObj);
                pool.Add(_name, new AssetBundlePoolObj() { name = _name, allAssets = allObj });
            }
        }
        public void addAssetBundleToPool(string _name,AssetBundle _ab)
        {
            if (pool.ContainsKey(_name))
            {
                pool[_name].ab = _ab;
            }
            else
            {
                pool.Add(_name, new AssetBundlePoolObj() { name = _name, ab = _ab });
            }
        }
        /// <summary>
        /// Unload(true) also destroys objects loaded from the bundle, so arrays handed out earlier
        /// for this name can then hold destroyed objects.
        /// </summary>
        public void removeAssetBundleToPool(string _name)
        {
            if (pool.ContainsKey(_name))
            {
                if (pool[_name].ab != null)
                    pool[_name].ab.Unload(true);
                pool.Remove(_name);
            }
        }

        /// <summary>
        /// Returns null both for an unknown name and for an entry that only ever received a bundle.
        /// </summary>
        public Object[] getAssetBundleLocalFileRequestFromPool(string _name)
        {
            Debug.LogError("getAssetBundleLocalFileRequestFromPool " + _name);
            if (pool.ContainsKey(_name))
            {
                Debug.LogError("getAssetBundleLocalFileRequestFromPool " + _name + "save");
                return pool[_name].allAssets;
            }
            return null;
        }

        /// <summary>
        /// Likewise null for an unknown name or for an entry that only ever received assets.
        /// </summary>
        public AssetBundle getAssetBundleFromPool(string _name)
        {
            if (pool.ContainsKey(_name))
            {
                return pool[_name].ab;
            }
            return null;
        }
    }

    public class AssetBundlePoolObj
    {
        public Object[] allAssets;
        public string name;
        public AssetBundle ab;
        public bool isUpdate=false;
    }

}
