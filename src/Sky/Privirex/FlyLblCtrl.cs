/*
 * Spawns a floating text label from a pooled prefab under a parent, tweens it upward and destroys
 * the spawned object when the tween ends. The shorter Show overloads fill in defaults (zero
 * position, unit scale, white, and the static timing values) and each one chains down to the full
 * overload. The full overload instantiates the prefab, positions and fills the label, then hands
 * it to Fly. Fly attaches the tween components and the cleanup callback.
 */
using UnityEngine;
using XLua;

namespace Sky.Privirex
{
    public class FlyLblCtrl : MonoBehaviour
    {
        
        public static void Show (string txt, float delay, float duration, float distance, Vector3 localpostion, Vector3 localscale, Color color, GameObject parent)
        {
            if (parent == null)
            {
                return;
            }

            // The prefab named by PrefabName comes from MemoryPool and a copy is parented to
            // parent; the label is looked up among its children, so it may sit below the spawned
            // root.
            GameObject go = NGUITools.AddChild (parent, MemoryPool.GetObjSeed (PrefabName));
            UILabel lbl = go.GetComponentInChildren <UILabel> ();
            lbl.transform.localPosition = localpostion;
            lbl.transform.localScale = localscale;
            lbl.text = txt;

            Fly (lbl.gameObject, delay, duration, distance);
        }

        public static void Show (string txt, float delay, float duration, float distance, Vector3 localpostion, Vector3 localscale, GameObject parent)
        {
            Show (txt, delay, duration, distance, localpostion, localscale, Color.white, parent);
        }

        public static void Show (string txt, float delay, float duration, float distance, Vector3 localpostion, GameObject parent)
        {
            Show (txt, delay, duration, distance, localpostion, Vector3.one, Color.white, parent);
        }

        public static void Show (string txt, GameObject parent)
        {
            Show (txt, delay, duration, distance, Vector3.zero, Vector3.one, parent);
        }

        private static void Fly (GameObject obj, float delay, float duration, float distance)
        {
            // The target is the label's current local position raised by distance, e.g. y 0 with
            // the default 80 ends at y 80, with z forced to 0.
            Vector3 endpos = obj.transform.localPosition;
            endpos.y += distance;
            UIPlayTween pt = obj.AddComponent <UIPlayTween> ();
            pt.tweenTarget = obj;
            TweenPosition tp = obj.AddComponent <TweenPosition> ();
            tp.from = obj.transform.localPosition;
            tp.to = endpos;
            tp.to.z = 0;
            tp.delay = delay;
            tp.duration = duration;
            pt.onFinished.Add (new EventDelegate (delegate ()
            {
                // Destroys the label's parent; when the label is a direct child of the spawned
                // prefab root, this removes the whole spawned instance.
                Destroy (obj.transform.parent.gameObject);
            }));
            pt.Play (true);
        }

        /// <summary>
        /// Defaults for the two-argument Show overload: one second of travel, 80 units up, no
        /// delay.
        /// </summary>
        private static float duration = 1.0f;
        private static float distance = 80.0f;
        private static string PrefabName = "FlyLbl";
        private static float delay = 0f;
    }
}
