using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 模式按钮: 模式名, 未解锁时的锁
    /// </summary>
    public class ModeButton : patternBtn
    {
        /// <summary>
        /// 段位不足时显示的锁
        /// </summary>
        public GameObject Lock;

        /// <summary>
        /// 模式名
        /// </summary>
        public new UILabel name;

        /// <summary>
        /// 点击按钮
        /// </summary>
        public void onClick()
        {
            ModelChooseCtrl.Instance.chooseMode(this);
        }
    }
}
