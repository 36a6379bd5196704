/*
 * Runs scene loads on a lazily created host object that persists across loads, so a callback can
 * fire after the switch. LoadSceneAsync starts LoadScene, which calls Application.LoadLevel, waits
 * one frame, then invokes the callback if it is not null.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 场景加载: 加载场景, 加载完成后回调
    /// </summary>
    public class SceneLoadManager : MonoBehaviour
    {
        private static SceneLoadManager instance;

        public static SceneLoadManager Instance
        {
            get
            {
                if (!instance)
                {
                    GameObject go = new GameObject("SceneLoadManager");
                    // The host must survive the scene it loads, or its coroutine would stop before
                    // the callback runs.
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<SceneLoadManager>();
                }
                return instance;
            }
        }

        public void LoadSceneAsync(string scene, Action callBack)
        {
            StartCoroutine(LoadScene(scene, callBack));
        }

        private IEnumerator LoadScene(string scene, Action callBack)
        {
            Application.LoadLevel(scene);
            yield return null;
            if (callBack != null)
                callBack();
        }
    }
}
