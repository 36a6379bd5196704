/*
 * Destroys the GameObject passed in, which may differ from its own.
 */
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 挂在飞行特效上，补间播完后把特效销毁.
    /// </summary>
    public class TweenCtrl : MonoBehaviour
    {
        public void OnfinishDestory(GameObject go)
        {
            Destroy(go);
        }
    }
}
