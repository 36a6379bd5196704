/*
 * Keeps prefab "seeds" cached by name across scene loads and hands out one reused instance per
 * name. Awake starts a coroutine that loads the prefabs listed in the LocalUIPath text asset
 * through Resources. init loads the "alts" bundle and then the "ui" bundle. Every path feeds
 * CatChObjs, where a later object with the same name replaces the earlier one. While Bloading is
 * true, Update reports smoothed progress through ProgressUpdateEvent. The static dictionaries are
 * created in Awake, so the static getters need Awake to have run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using QFramework;

namespace Sky.Privirex
{
	public class MemoryPool : MonoBehaviour {
        /// <summary>
        /// Starts true, so Update reports progress even before init is called.
        /// </summary>
        private bool bloading = true;
        public bool Bloading
        {
            get { return bloading; }
            set { Debuger.LogError("set Bloading "+value); bloading = value;
            }
        }
        public static MemoryPool Instance;
        private enum LoadState
        {
            WaitForLoad,
            Loading,
            LoadFinish
        }
		private uint _nowprocess;
		/// <summary>
		/// Maps a name to its seed prefab; InstanceCatche maps a name to the single instance handed
		/// out for it.
		/// </summary>
		private static Dictionary<string, GameObject> ObjCatche;
		private static Dictionary<string, GameObject> InstanceCatche;
		
		private Action<uint> progressUpdateEvent;
		private Action progressEndEvent;
		private AssetBundleLocalFileRequest async = null;
        private AssetBundleLocalFileRequest async_atlas = null;
		public Action<uint> ProgressUpdateEvent
		{
			get { return progressUpdateEvent; }
			set { progressUpdateEvent = value; }
		}

		public Action ProgressEndEvent
		{
			get { return progressEndEvent; }
			set { progressEndEvent = value; }
		}

		private LoadState currentLoadState;
		public bool IsLoadingFinish
		{
			get { return currentLoadState == LoadState.LoadFinish; }
		}

        /// <summary>
        /// 内存池 Awake方法
        /// </summary>
        private void Awake()
        {
			DontDestroyOnLoad(this);
			Instance = this;
			ObjCatche = new Dictionary<string, GameObject>();
			InstanceCatche = new Dictionary<string, GameObject>();
			// currentLoadState starts at its default, WaitForLoad, so the first Awake always
			// starts the coroutine.
			if (currentLoadState != LoadState.LoadFinish)
			{
				currentLoadState = LoadState.Loading;
				StartCoroutine("LoadAllLocalResource");
			}
           
        }
		[Serializable]
		public class PathInfo
		{
			public List<string> releativePathList;

			public PathInfo()
			{
				releativePathList = new List<string>();
			}
		}

		IEnumerator LoadAllLocalResource()
		{
			var _pathInfo = Resources.Load<TextAsset>("LocalUIPath");
			var _localPathInfo = JsonUtility.FromJson<PathInfo>(_pathInfo.text);
			var _gameObjects = new GameObject[_localPathInfo.releativePathList.Count];
			// Walks the list backwards but writes to slot i, so the array keeps the list's order.
			// The yields spread the loading over several frames.
			for (int i = _localPathInfo.releativePathList.Count-1; i >= 0; i--)
			{
				var _resourceRequest = Resources.LoadAsync<GameObject>(_localPathInfo.releativePathList[i]);
				yield return _resourceRequest;
				while (!_resourceRequest.isDone)
				{
					Debug.Log("Load local resources progress => "+_resourceRequest.progress);
					yield return 0;
				}
				
				_gameObjects[i] = _resourceRequest.asset as GameObject;
				yield return 0;
			}
			// Seeds are cached only after every path has loaded, and the state flips to LoadFinish
			// only after that.
			Instance.CatChObjs(_gameObjects);
			currentLoadState = LoadState.LoadFinish;
			Debug.Log("LoadAllLocalResource finish!!!");
			yield return 0;

		}

        public void init()
        {
            Bloading = true;
            // The "ui" load starts only inside the "alts" completion callback, so async stays null
            // until then and Update counts it as 0.
            async_atlas = AssetBundleLoad.GetInstance().GetLoadAssetFromLocalAsync<GameObject>(GameLoadResource.platform, "alts", GameLoadResource.savePath, () =>
            {
                QSingleton<AssetBundlePool>.Instance.addAssetBundleToPool("alts", async_atlas.allAssets);
                Instance.CatChObjs(async_atlas.allAssets);
                async = AssetBundleLoad.GetInstance().GetLoadAssetFromLocalAsync<GameObject>(GameLoadResource.platform, "ui", GameLoadResource.savePath, () =>
                {
                    QSingleton<AssetBundlePool>.Instance.addAssetBundleToPool("ui", async.allAssets);
                    Instance.CatChObjs(async.allAssets);
                });
                // When the request already reports done and has a callback, that callback runs
                // right away.
                if (async.isDone && async.endCall != null)
                {
                    async.endCall();
                }
            });
         
            if (async_atlas.isDone && async_atlas.endCall != null)
            {
                async_atlas.endCall();
            }
        }

        void Start()
        {
        }

        /// <summary>
        /// Each object is cast to GameObject and cached under its name; a later entry with the same
        /// name overwrites the earlier one.
        /// </summary>
        public void CatChObjs(UnityEngine.Object[] objs)
        {
            for (int i = 0, li = objs.Length; i < li; i++)
            {
				var _gameObject = objs[i] as GameObject;

				Debuger.LogError(_gameObject.name);
                if (!ObjCatche.ContainsKey(_gameObject.name))
                {
					ObjCatche.Add(_gameObject.name, _gameObject);
					continue;
				}
				ObjCatche[_gameObject.name] = _gameObject;
            }
        }

		public void CatChObjs(GameObject[] objs)
		{
			for (int i = 0, li = objs.Length; i < li; i++)
			{
				if (!ObjCatche.ContainsKey(objs[i].name))
				{
					ObjCatche.Add(objs[i].name, objs[i]);
				}
				else
				{
					ObjCatche[objs[i].name] = objs[i];
				}
			}
		}

		/// <summary>
		/// Logs and returns null for an unknown name instead of throwing.
		/// </summary>
		public static GameObject GetObjSeed(string name)
		{
			if (ObjCatche.ContainsKey(name))
			{
			}
			else
			{
				Debuger.LogError("GetObjSeed "+name+" ERROR");
				return null;
			}

			return ObjCatche[name];
		}


		/// <summary>
		/// Returns the same instance for a name on every call. A new instance starts inactive. A
		/// null or destroyed entry compares equal to null in Unity, so the next call creates the
		/// instance again.
		/// </summary>
		public static GameObject GetObjIntance(string name, Transform parent = null)
		{
			GameObject _go=null;
			if (InstanceCatche.ContainsKey(name)&&InstanceCatche[name]!=null)
			{
				_go = InstanceCatche[name];
			}
			else
			{
				var _seedGO = MemoryPool.GetObjSeed(name);
				_go = _seedGO == null ? null : MemoryPool.InstantiateObj(_seedGO, parent);
				if (_go != null)
				{
					_go.name = _seedGO.name;
					_go.SetActive(false);
				}
				if (InstanceCatche.ContainsKey(name))
				{
					InstanceCatche[name] = _go;
				}
				else
				{
					InstanceCatche.Add(name, _go);
				}
			}
			
			if (_go != null)
			{
				// Reparents on every call, so passing no parent moves the instance to the scene
				// root.
				_go.transform.SetParent(parent);
			}
			return _go;
		}
		/// <summary>
		/// NGUI variant. A reused instance takes the parent and the seed's local position, rotation
		/// and scale; a new one is made with NGUITools.AddChild.
		/// </summary>
		public static GameObject GetObjInstanceForNGUI(string name, GameObject parent)
		{
            GameObject _go =null;
			var _SeedGO = MemoryPool.GetObjSeed(name);
			if (InstanceCatche.ContainsKey(name) && InstanceCatche[name] != null)  //如果instancecatch里有这个名字的实例，就取instancecatch里的，换下parent，并拿seed的pos和rotation替换这里的
			{
				_go = InstanceCatche[name];

				_go.transform.SetParent(parent == null ? null : parent.transform);
				_go.transform.localPosition = _SeedGO.transform.localPosition;
				_go.transform.localRotation = _SeedGO.transform.localRotation;
				_go.transform.localScale = _SeedGO.transform.localScale;
			}
			else
			{
				_go = _SeedGO == null ? null : NGUITools.AddChild(parent, _SeedGO);
				if (_go != null)
				{
					_go.name = _SeedGO.name;
					_go.SetActive(false);
				}
				if (InstanceCatche.ContainsKey(name))
				{
					InstanceCatche[name] = _go;
				}
				else
				{
					InstanceCatche.Add(name, _go);
				}
			}
            return _go;
		}

		public static GameObject InstantiateObj(GameObject seed, Transform parent = null)
		{
			GameObject go = Instantiate(seed, parent);
			go.name = seed.name;
			return go;
		}
		/// <summary>
		/// Returns null when no seed is cached under the name; otherwise it clones the seed.
		/// </summary>
		public static GameObject InstantiateObj(string name, Transform parent = null)
		{
			GameObject go = MemoryPool.GetObjSeed(name);
			if (go == null)
			{
				return null;
			}
			return MemoryPool.InstantiateObj(go, parent);
		}

        private void Update()
        {
            if (!Bloading) return;
            // With no bundle request yet, reports 100 once, then stops reporting and clears the
            // listener.
            if(async==null && async_atlas == null)
            {
                Bloading = false;
                if (ProgressUpdateEvent != null)
                {
                    ProgressUpdateEvent(100);
                    ProgressUpdateEvent = null;
                }
                return;
            }
            uint _a = 0;
            uint _b = 0;
            if (async_atlas == null)
            {
                _a = 0;
            }
            else
            {
                _a = (uint)(async_atlas.progress * 100f);
            }
            if (async == null)
            {
                _b = 0;
            }
            else
            {
                _b = (uint)(async.progress * 100f);
            }
			// Averages the two percentages. For example, atlas progress 0.8 gives 80, ui not
			// started gives 0, so _pg is 40.
			uint _pg=(_b+_a)/2;
			Debuger.Log("MemoryPool"+_pg);

			// The reported value rises by at most 5 per frame and never falls. With _pg 40 and
			// _nowprocess 20, it becomes 25.
			if (_nowprocess < _pg)
			{
				_nowprocess = Math.Min(_pg, _nowprocess + 5);
			}
			if (ProgressUpdateEvent != null)
			{
                ProgressUpdateEvent(_nowprocess);
			}
            // Reporting stops only when the smoothed value reaches 100 and the Resources coroutine
            // has finished.
            if(_nowprocess == 100 && currentLoadState == LoadState.LoadFinish)
            {
                Bloading = false;
                ProgressUpdateEvent = null;
            }
        }
	}

}
