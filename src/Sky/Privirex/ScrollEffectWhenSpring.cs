/*
 * Fades and scales the children of an NGUI wrap-content list by how far each one lies from the
 * centre of the clipping panel, and reports any child sitting near that centre. Awake caches the
 * parent scroll view and panel, the sibling UIWrapContent, each child's widget with its "head"
 * child, and the panel's view size. Start subscribes to the panel's onClipMove after a 0.02 second
 * delay. From then on, every clip move recomputes alpha and head scale for every active child.
 * Children are cached only in Awake, so children added later are ignored.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class ScrollEffectWhenSpring : MonoBehaviour
    {
        /// <summary>
        /// Distance from the centre sets alpha and scale: the centre gets alpha 1 and maxScale, and
        /// half the view width or more gets minAlpha and minScale.
        /// </summary>
        public float minAlpha = 0.5f, minScale = 0.8f, maxScale = 1.2f;
        public float centerOffset = 20f;

        /// <summary>
        /// Receives the centred child's GameObject, its child index, and the real index that the
        /// wrap content gives for its position.
        /// </summary>
        public System.Action<GameObject, int, int> onCenterItem = null;

        UIScrollView m_scroll;
        UIPanel m_panel;
        UIWrapContent m_wrap;

        /// <summary>
        /// Only the x component is used; half of it is the distance at which fading and shrinking
        /// reach their minimum.
        /// </summary>
        Vector2 springSize = Vector2.zero;

        List<UIWidget> head_Items;
        List<Transform> head_trans;

        void Awake()
        {
            m_scroll = transform.GetComponentInParent<UIScrollView>();
            m_panel = transform.GetComponentInParent<UIPanel>();
            m_wrap = transform.GetComponent<UIWrapContent>();
            CacheHead();
            CalCenterPos();
        }

        void Start()
        {
            Invoke("BindMoveCallBack", 0.02f);
        }

        void CalCenterPos()
        {
            springSize = m_panel.GetViewSize();
        }

        void CacheHead()
        {
            if (null == head_Items)
            {
                head_Items = new List<UIWidget>();
                head_trans = new List<Transform>();
            }
            head_Items.Clear();
            // Both lists are filled in child order, so index i in each refers to the same child. A
            // child without a "head" child gets a null entry.
            for (int i = 0, len = transform.childCount; i < len; i++)
            {
                Transform trans = transform.GetChild(i);
                head_Items.Add(trans.GetComponent<UIWidget>());
                head_trans.Add(trans.Find("head"));
            }
        }

        void BindMoveCallBack()
        {
            m_panel.onClipMove += onMove;
        }

        void onMove(UIPanel panel)
        {
            onSpring();
        }

        void onSpring()
        {
            Vector3[] corners = m_panel.worldCorners;
            for (int i = 0; i < corners.Length; i++)
            {
                // The corners are moved into this object's local space so the centre can be
                // compared with the children's localPosition.
                corners[i] = transform.InverseTransformPoint(corners[i]);
            }

            // Corners 0 and 2 are opposite corners of the panel, so their midpoint is its centre.
            Vector3 center = (corners[0] + corners[2]) / 2;

            for (int i = 0, len = head_Items.Count; i < len; i++)
            {
                if (!head_Items[i].gameObject.activeSelf)
                {
                    // A hidden child has its head reset to its own origin and is skipped for
                    // fading and centring.
                    head_trans[i].localPosition = Vector3.zero;
                    continue;
                }
                float dis = Vector3.Distance(center, head_Items[i].transform.localPosition);

                AdjustAlpha(i, dis);
                AdjustScale(i, dis);
                // A child counts as centred within half an item of the centre; with itemSize 100
                // that means a distance of 50 or less.
                if (dis <= m_wrap.itemSize / 2 && null != onCenterItem)
                {
                    onCenterItem(head_Items[i].gameObject, i, m_wrap.getRealIndex(head_Items[i].transform.localPosition));
                }
            }
        }

        void AdjustAlpha(int index, float dis)
        {
            // With a view width of 600, the half width is 300. A distance of 150 gives t = 0.5 and
            // alpha 0.75. Distances of 300 or more clamp t to 0, giving minAlpha.
            var alpha = Mathf.Lerp(minAlpha, 1, 1 - dis / (springSize.x / 2));
            head_Items[index].alpha = alpha;
        }

        void AdjustScale(int index, float dis)
        {
            // The same t drives scale; at distance 150, Lerp(0.8, 1.2, 0.5) gives 1.0, applied to
            // the head child on all three axes.
            var scale = Mathf.Lerp(minScale, maxScale, 1 - dis / (springSize.x / 2));
            Vector3 temp = Vector3.zero;
            temp.x = temp.y = temp.z = scale;
            head_trans[index].localScale = temp;
        }

        bool CheckInRange(Transform trans, float min_x, float max_x)
        {
            // Returns false only when the widget's bounds, measured in this object's space, lie
            // wholly left of min_x or wholly right of max_x; overlapping or touching counts as in
            // range.
            var local_bound = NGUIMath.CalculateRelativeWidgetBounds(this.transform, trans);
            if (local_bound.center.x + local_bound.extents.x < min_x ||
                local_bound.center.x - local_bound.extents.x > max_x)
            {
                return false;
            }
            return true;
        }

    }
}
