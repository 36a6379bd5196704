/*
 * Keeps reusable instances cloned from one prefab, each tracked with a flag that marks whether it
 * is handed out. InitPool records the prefab and parent, can destroy earlier instances, and
 * pre-creates initSize inactive clones. PopFreeObject hands out the first unused entry and clones
 * a new one when none is free. PushFreeObject clears the flag, reparents the object and sets its
 * active state. InitPool must run first, because Pop and Push search a list that is null until
 * then.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 对象池.
    /// </summary>
    public class ObjectPool
    {
        /// <summary>
        /// 使用信息.
        /// </summary>
        class UsageInfo
        {
            /// <summary>
            /// The instance.
            /// </summary>
            public GameObject instance;
            /// <summary>
            /// If set to <c>true</c> is used.
            /// </summary>
            public bool isUsed;
        }

        private GameObject baseObject;

        /// <summary>
        /// Entries are never removed one at a time, so the pool only grows until DestoryPool drops
        /// the whole list.
        /// </summary>
        private List<UsageInfo> objectList;
        private Transform objectParent;

        /// <summary>
        /// 初始化池.
        /// </summary>
        /// <param name="sheep">Object.</param>
        /// <param name="initSize">Init size.</param>
        public void InitPool(GameObject sheep, Transform parent, bool forceDestory = true, int initSize = 15)
        {
            baseObject = sheep;
            objectParent = parent;
            if (forceDestory)
            {
                DestoryPool();
            }
            // With forceDestory false and a list already present, the old instances are kept and
            // none are pre-made. Only later growth clones the newly given prefab.
            if (objectList == null)
            {
                objectList = new List<UsageInfo>();
                for (int i = 0; i < initSize; i++)
                {
                    CreateFreeObject();
                }
            }
        }

        public void DestoryPool(bool destoryObject = true)
        {
            if (objectList != null)
            {
                if (destoryObject)
                {
                    for (int i = objectList.Count - 1; i >= 0; i--)
                    {
                        UnityEngine.Object.Destroy(objectList[i].instance);
                    }
                }
                // Nulling the list lets the next InitPool rebuild it. With destoryObject false the
                // instances stay in the scene but are no longer tracked.
                objectList = null;
            }
        }

        /// <summary>
        /// 弹出一个空闲对象.
        /// </summary>
        /// <returns>The free object.</returns>
        public GameObject PopFreeObject(bool isActive = true)
        {
            // Takes the first unused entry in creation order. For example, with 15 pre-made clones
            // all in use, the 16th call grows the list to 16 entries.
            UsageInfo usageInfo = objectList.Find(item => !item.isUsed);
            if (usageInfo == null)
            {
                usageInfo = CreateFreeObject();
            }
            usageInfo.isUsed = true;
            // Pop does not reparent, so the instance keeps objectParent until the caller moves it.
            usageInfo.instance.SetActive(isActive);
            return usageInfo.instance;
        }

        /// <summary>
        /// 回收对象.
        /// </summary>
        /// <param name="obj">Object.</param>
        public void PushFreeObject(GameObject obj, bool isActive = false)
        {
            UsageInfo usageInfo = objectList.Find(
                item =>
                {
                    // Matches the exact instance handed out, not any clone of the same prefab.
                    return item.instance == obj;
                }
            );
            if (usageInfo != null)
            {
                usageInfo.isUsed = false;
                // Puts the object back under objectParent, undoing any reparenting the caller did
                // while it was in use.
                usageInfo.instance.transform.parent = objectParent;
                usageInfo.instance.SetActive(isActive);
            }
            else
            {
                Debug.LogError("Object not in the pool");
            }
        }

        /// <summary>
        /// 创建空闲对象.
        /// </summary>
        /// <returns>The free object.</returns>
        private UsageInfo CreateFreeObject()
        {
            GameObject freeObject = UnityEngine.Object.Instantiate(baseObject);
            freeObject.transform.parent = objectParent;
            // Clones start inactive and unused, whether they are made at init or on demand. Pop
            // then applies the requested active state.
            freeObject.SetActive(false);
            UsageInfo usageInfo = new UsageInfo();
            usageInfo.instance = freeObject;
            usageInfo.isUsed = false;
            objectList.Add(usageInfo);
            return usageInfo;

        }
    }
}
