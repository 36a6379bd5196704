/*
 * Drives a menu entry's red-dot badge and its timed text bubble. Awake caches child widgets by
 * path, and the bubble parts are optional. ShowBubble fills the bubble, widens it and sets a
 * five-second countdown in waitSec. The HideBubble coroutine spends that countdown frame by frame,
 * fading over the final second before it hides the bubble and calls back. HideBubbleSelf and
 * repeated ShowBubble calls work by rewriting waitSec, which the running coroutine reads each
 * frame.
 */
using UnityEngine;
using System.Collections;
using System;
namespace Sky.Privirex
{
    public class IMenu : MonoBehaviour
    {
        #region 界面物体
        UISprite icon_readPoint;
        UILabel lbl_name;
        UISprite bubble_icon;
        UILabel lbl_bubble_title;
        UILabel lbl_bubble_content;
        UILabel lbl_redPointNum;
        UIButton btn;
        #endregion
        /// <summary>
        /// 气泡点击事件回调
        /// </summary>
        public Action bubbleNotify;
        protected virtual void Awake()
        {
            this.icon_readPoint = this.transform.Find("redpoint").GetComponent<UISprite>();
            this.lbl_name = this.transform.Find("lbl_name").GetComponent<UILabel>();
            // Bubble children are looked up only when a bubble child exists. On menus without one
            // the bubble fields stay null and ShowBubble does nothing.
            if (transform.Find("bubble") != null)
            {
                this.bubble_icon = this.transform.Find("bubble").GetComponent<UISprite>();
                this.lbl_bubble_title = this.transform.Find("bubble/lbl_title").GetComponent<UILabel>();
                this.lbl_bubble_content = this.transform.Find("bubble/lbl_content").GetComponent<UILabel>();
            }
            this.lbl_redPointNum = this.transform.Find("redpoint/lbl_num").GetComponent<UILabel>();
            this.btn = this.transform.GetComponent<UIButton>();
        }
        /// <summary>
        /// 显示红点
        /// </summary>
        /// <param name="num"></param>
        public void ShowRedPoint(int? num = null)
        {
            if (this.icon_readPoint != null && num != null)
            {
                // Counts above 99 show as "99+", so 150 gives "99+". A count of zero or less hides
                // the number, but the dot itself is still shown below.
                lbl_redPointNum.text = num > 99 ? "99+" : num.ToString();
                lbl_redPointNum.gameObject.SetActive(num > 0 ? true : false);
            }
            else
            {
                // With no count given, only the plain dot is shown.
                lbl_redPointNum.gameObject.SetActive(false);
            }
            this.icon_readPoint.gameObject.SetActive(true);
        }
        /// <summary>
        /// 显示弹窗
        /// </summary>
        /// <param name="title"></param>
        /// <param name="content"></param>
        /// <param name="hideCallBack"></param>
        /// <param name="hide"></param>
        public void ShowBubble(string title, string content, Action hideCallBack = null, bool hide = true)
        {
            if (this.lbl_bubble_content != null)
            {
                if (this.lbl_bubble_title != null)
                {
                    this.lbl_bubble_title.text = title;
                }
                // Long text is cut: a 10-character content keeps its first 7 characters plus
                // "...".
                if (content.Length <= 8)
                {
                    this.lbl_bubble_content.text = content;
                }
                else
                {
                    this.lbl_bubble_content.text = content.Substring(0, 7) + "...";
                }
                this.bubble_icon.gameObject.SetActive(true);
                // The width only grows, to at least the wider label plus 40, and is never shrunk
                // back.
                this.bubble_icon.width = Math.Max(this.bubble_icon.width, lbl_bubble_title.width + 40);
                this.bubble_icon.width = Math.Max(this.bubble_icon.width, lbl_bubble_content.width + 40);
                this.bubble_icon.alpha = 1;
                // A countdown that is already running is just reset to five seconds. The coroutine
                // already running keeps going, and no second one is started here.
                if (this.waitSec > 0)
                {
                    this.waitSec = 5f;
                }
                else
                {
                    this.waitSec = 5f;
                    if (hide) this.StartCoroutine(this.HideBubble(hideCallBack));
                }
            }
        }

        public void HideBubbleNew(Action hideCallBack = null)
        {
            this.StartCoroutine(this.HideBubble(hideCallBack));
        }

        public void HideBubbleSelf()
        {
            // While a countdown runs, setting it to zero lets the coroutine hide the bubble on its
            // next frame and invoke its callback. Otherwise the bubble is hidden directly.
            if (waitSec > 0)
            {
                waitSec = 0;
            }
            else
            {
                bubble_icon.gameObject.SetActive(false);
            }

        }
        private float waitSec = 0f;
        /// <summary>
        /// 隐藏弹窗
        /// </summary>
        /// <param name="hideCallBack"></param>
        /// <returns></returns>
        System.Collections.IEnumerator HideBubble(Action hideCallBack)
        {
            while (true)
            {
                yield return new WaitForEndOfFrame();
                waitSec -= Time.deltaTime;
                // Alpha stays 1 until the last second and then follows waitSec down, so 0.4
                // seconds left gives alpha 0.4.
                this.bubble_icon.alpha = Mathf.Clamp(this.waitSec, 0, 1);
                if (this.waitSec <= 0)
                {
                    this.bubble_icon.gameObject.SetActive(false);
                    if (hideCallBack != null) hideCallBack();
                    break;
                }
            }
        }
        /// <summary>
        /// 清理红点
        /// </summary>
        public void HideRedPoint()
        {
            if (this.icon_readPoint != null)
            {
                this.icon_readPoint.gameObject.SetActive(false);
            }
        }
        public void onClickBubble()
        {
            if (bubbleNotify != null)
            {
                bubbleNotify();
            }
        }
    }
}
