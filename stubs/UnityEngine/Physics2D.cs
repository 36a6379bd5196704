// The engine stand-in: a plain stand-in for Unity's 2D trigger contacts (OnTriggerEnter2D between BoxCollider2D boxes), not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>After each FixedUpdate: the enabled 2D boxes of active objects are tested as world-aligned boxes
    /// (rotation ignored); a pair that starts to overlap sends OnTriggerEnter2D(the other collider) to the scripts of
    /// both objects. Boxes of one object never meet each other.</summary>
    public static class Physics2D
    {
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step()
        {
            var boxes = Object.FindObjectsOfType(typeof(BoxCollider2D)).Cast<BoxCollider2D>()
                .Where(b => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy).ToList();
            var rects = boxes.Select(Rect).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            var entered = new List<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (boxes[i].gameObject == boxes[j].gameObject) continue;
                    var (a, b) = (rects[i], rects[j]);
                    if (a.xMin > b.xMax || b.xMin > a.xMax || a.yMin > b.yMax || b.yMin > a.yMax) continue;
                    var pair = (boxes[i], boxes[j]);
                    now.Add(pair);
                    if (!touching.Contains(pair)) entered.Add(pair);
                }
            touching = now;
            foreach (var (a, b) in entered)
            {
                Send(a, b);
                Send(b, a);
            }
        }

        static void Send(BoxCollider2D to, BoxCollider2D other)
        {
            if (to.destroyed || other.destroyed) return;
            foreach (var mb in to.gameObject.GetComponents<MonoBehaviour>())
                if (!mb.destroyed && mb.isActiveAndEnabled) Messages.Call(mb, "OnTriggerEnter2D", other, true);
        }

        static (float xMin, float xMax, float yMin, float yMax) Rect(BoxCollider2D box)
        {
            Vector3 c = box.transform.TransformPoint(new Vector3(box.offset.x, box.offset.y, 0));
            Vector3 s = Vector3.Scale(box.transform.lossyScale, new Vector3(box.size.x, box.size.y, 0));
            float hx = Math.Abs(s.x) / 2, hy = Math.Abs(s.y) / 2;
            return (c.x - hx, c.x + hx, c.y - hy, c.y + hy);
        }
    }
}
