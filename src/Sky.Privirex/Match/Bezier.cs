/*
 * Evaluates a cubic Bézier curve in Bernstein form. For t = 0.5, u is 0.5 and the weights for p0
 * to p3 are 0.125, 0.375, 0.375 and 0.125. t is not clamped, so values outside 0 to 1 extrapolate
 * beyond the endpoints.
 */
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 三次贝塞尔曲线: 起点, 两个控制点, 终点
    /// </summary>
    [System.Serializable]
    public class Bezier
    {
        public Vector3 p0;
        public Vector3 p1;
        public Vector3 p2;
        public Vector3 p3;

        public Bezier(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
        {
            p0 = v0;
            p1 = v1;
            p2 = v2;
            p3 = v3;
        }

        /// <summary>
        /// 曲线上 t (0~1) 处的点
        /// </summary>
        public Vector3 GetPointAtTime(float t)
        {
            float u = 1 - t;
            return u * u * u * p0 + 3 * u * u * t * p1 + 3 * u * t * t * p2 + t * t * t * p3;
        }
    }
}
