using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 模式选择界面上的模式按钮
    /// </summary>
    public class patternBtn : MonoBehaviour
    {
        /// <summary>
        /// 该按钮对应的模式id
        /// </summary>
        public int patternID;
    }
}
