/*
 * Creates, lays out and removes popups that show a title, a message and up to three buttons
 * (confirm, cancel and close), with an optional countdown label. The static Show overloads create
 * an instance through InitNewIns, which gives it the next panel depth so that newer popups draw
 * above older ones. Show then sets the texts, the button layout, the callbacks and the parent. A
 * button handler runs its stored callback and, when autoFree is set, calls Out, which reverses the
 * depth and count bookkeeping and destroys the object. The static depth and popNum are shared by
 * all popups and only move back down through Out or the PopNum setter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace Sky.Privirex
{
    public class PopupTip : IView
    {
        public static readonly string PrefabName = "PopupTip";

        /// <summary>
        /// Next panel depth to hand out. It starts at 100 and is set back to 100 whenever a popup
        /// is created while popNum is 0.
        /// </summary>
        static int depth = 100;
        /// <summary>
        /// Count of popups created by InitNewIns that have not yet gone through Out.
        /// </summary>
        static int popNum;
        /// <summary>
        /// When true, each button handler closes the popup after running its callback. When false,
        /// the popup stays open until Out is called.
        /// </summary>
        private bool autoFree;

        UILabel lbl_title;
        UILabel lbl_content;
        UILabel lbl_confirm;
        UILabel lbl_cancel;
        UIButton btn_confirm;
        UIButton btn_cancel;
        UIButton btn_exit;
        UILabel lbl_time;

        System.Action action_confirm;
        System.Action action_cancel;
        System.Action action_close;

        /// <summary>
        /// Seconds left for the resetTime countdown. It is counted down in place, so a second
        /// countdown starts at 0 unless this is set again.
        /// </summary>
        public int time = 10;

        public PopupTip()
        {
            autoFree = true;
        }

        /// <summary>
        /// Write-only. Overwriting the count changes when InitNewIns next resets depth to 100.
        /// </summary>
        public static int PopNum
        {
            set { popNum = value; }
        }

        /// <summary>
        /// 弹窗数量
        /// </summary>
        public static int PopupTipCount()
        {
            return popNum;
        }

        protected override void Awake()
        {
            base.Awake();

            // These child paths must match the prefab. If Find returns null for any of them, the
            // GetComponent call on it throws and the fields after it stay unset.
            lbl_title = transform.Find("Content/lbl_title").GetComponent<UILabel>();
            lbl_content = transform.Find("Content/lbl_content").GetComponent<UILabel>();
            btn_confirm = transform.Find("btn_confirm").GetComponent<UIButton>();
            btn_cancel = transform.Find("btn_cancel").GetComponent<UIButton>();
            btn_exit = transform.Find("btn_exit").GetComponent<UIButton>();

            lbl_confirm = btn_confirm.transform.Find("Label").GetComponent<UILabel>();
            lbl_cancel = btn_cancel.transform.Find("Label").GetComponent<UILabel>();

            lbl_time = transform.Find("Content/lbl_time").GetComponent<UILabel>();
        }

        /// <summary>
        /// Runs the confirm callback before Out, so the callback still sees the popup and its
        /// fields. Out then clears all three callbacks.
        /// </summary>
        public void onClickConfirmBtn()
        {
            if (action_confirm != null)
            {
                action_confirm();
            }
            if (autoFree) Out();
        }

        /// <summary>
        /// 反选按钮
        /// </summary>
        public void onClickCancelBtn()
        {
            if (action_cancel != null)
            {
                action_cancel();
            }
            if (autoFree) Out();
        }

        /// <summary>
        /// Same pattern for the close button, which Show displays only when showClose is true.
        /// </summary>
        public void onClickCloseBtn()
        {
            if (action_close != null)
            {
                action_close();
            }
            if (autoFree) Out();
        }

        /// <summary>
        /// Instantiates the prefab named by popUpTipSeed under IView.Root, or with no parent when
        /// Root is null, and gives it a panel depth. Example: with no popups open, the first call
        /// resets depth to 100, sets popNum to 1 and gives the panel depth 100. A second call gives
        /// depth 101 and leaves depth at 102. If instantiation yields null, it returns null and
        /// leaves the counters unchanged.
        /// </summary>
        public static PopupTip InitNewIns()
        {
            Transform root = IView.Root == null ? null : IView.Root.transform;

            GameObject ins = MemoryPool.InstantiateObj(NetworkConfig.GetInstance().popUpTipSeed, root);

            PopupTip script = null;

            if (ins != null)
            {
                script = ins.GetComponent<PopupTip>();
                if (popNum == 0)
                {
                    depth = 100;
                }
                popNum++;
                script.resetDepth();
            }
            return script;
        }

        public void resetDepth()
        {
            // Post-increment: the panel takes the current depth, and the shared counter moves up
            // one for the next popup.
            GetComponent<UIPanel>().depth = depth++;
        }

        /// <summary>
        /// Countdown that reschedules itself by method name, one step per second. With time at 10,
        /// the label shows 10, 9 and so on down to 0 across eleven calls. On the call that shows 0,
        /// the label is hidden and Out runs whether or not autoFree is set.
        /// </summary>
        public void resetTime()
        {
            lbl_time.text = time.ToString();
            if (time > 0)
            {
                time--;
                Invoke("resetTime", 1f);
                return;
            }
            lbl_time.transform.gameObject.SetActive(false);
            Out();
        }

        IEnumerator load()
        {
            yield return new WaitForSeconds(2f);
        }

        /// <summary>
        /// 倒计时提示
        /// </summary>
        public void ShowTime(bool free, string title,string content)
        {
            // Reuses this instance instead of creating one. It parents the popup to IView.Root,
            // hides all three buttons and shows the countdown label preset to 10. Empty content
            // returns before any label or visibility changes. Stored callbacks are left as they
            // were, and the countdown only runs when resetTime is called.
            GameObject Parent;
            Parent = IView.Root.gameObject;
            if (string.IsNullOrEmpty(title))
            {
                title = "提示";
            }
            if (string.IsNullOrEmpty(content)) return;
            lbl_title.text = title;
            lbl_title.gameObject.SetActive(true);
            autoFree = free;
            lbl_content.text = content;
            btn_exit.gameObject.SetActive(false);
            btn_cancel.gameObject.SetActive(false);
            btn_confirm.gameObject.SetActive(false);
            transform.SetParent(Parent.transform);
            Vector3 pos = Vector3.zero;
            // Under the main camera, the popup is moved along local z by the magnitude of the
            // camera's own local z. Under any other parent it sits at the origin.
            if (Parent == Camera.main.gameObject)
            {
                pos.z = Mathf.Abs(Camera.main.transform.localPosition.z);
            }
            transform.localPosition = pos;
            transform.localScale = Vector3.one;
            lbl_time.text = "10";
            lbl_time.transform.gameObject.SetActive(true);
            SetActive(true);
        }

        /// <summary>
        ///显示提示（支持自定义设置）
        /// </summary>
        public void ShowMessage(string title, string content, System.Action confirm = null)
        {
            // Single-button form on an existing instance. Confirm is centred at the origin with a
            // fixed label, the close button is shown, cancel is hidden and autoFree is forced on.
            // The cancel and close callbacks are cleared, so only confirm can run caller code.
            GameObject Parent;
            Parent = IView.Root.gameObject;
            if (string.IsNullOrEmpty(title))
            {
                title = "提示";
            }
            if (string.IsNullOrEmpty(content)) return;
            lbl_title.text = title;
            lbl_title.gameObject.SetActive(true);
            autoFree = true;
            lbl_content.text = content;
            btn_exit.gameObject.SetActive(true);
            btn_cancel.gameObject.SetActive(false);
            btn_confirm.gameObject.SetActive(true);
            btn_confirm.transform.localPosition = Vector2.zero;
            lbl_confirm.text = "确认";

            action_confirm = confirm;
            action_cancel = null;
            action_close = null;

            transform.SetParent(Parent.transform);
            Vector3 pos = Vector3.zero;
            if (Parent == Camera.main.gameObject)
            {
                pos.z = Mathf.Abs(Camera.main.transform.localPosition.z);
            }
            transform.localPosition = pos;
            transform.localScale = Vector3.one;
            lbl_time.transform.gameObject.SetActive(false);
            SetActive(true);
        }

        /// <summary>
        /// 显示提示 PopupTip
        /// </summary>
        public static PopupTip ShowInRoot(string title, string content,
            string btn_confirm = "确定", string btn_cancel = "取消",
            System.Action action_confirm = null, System.Action action_cancel = null,
            bool showClose = true, System.Action action_close = null)
        {
            // Shortcut for the full Show with autoFree on and IView.Root as the parent.
            return Show(true, IView.Root.gameObject, title, content,
                btn_confirm, btn_cancel, action_confirm, action_cancel, showClose, action_close);
        }

        /// <summary>
        /// 显示提示 PopupTip
        /// </summary>
        public static PopupTip Show(GameObject Parent, string title, string content,
            string btn_confirm = "确定", string btn_cancel = "取消",
            System.Action action_confirm = null, System.Action action_cancel = null,
            bool showClose = true, System.Action action_close = null)
        {
            // Same as the full overload, with autoFree forced on.
            return Show(true, Parent, title, content,
                btn_confirm, btn_cancel, action_confirm, action_cancel, showClose, action_close);
        }

        /// <summary>
        /// 显示提示 PopupTip
        /// </summary>
        public static PopupTip Show(bool autoFree, GameObject Parent, string title, string content,
            string btn_confirm = "确定", string btn_cancel = "取消",
            System.Action action_confirm = null, System.Action action_cancel = null,
            bool showClose = true, System.Action action_close = null)
        {
            // Returns null when Parent is null, when instantiation fails or when content is empty.
            // In the last case the instance has already been created and counted but is never
            // shown.
            if (Parent == null) return null;
            PopupTip ins = InitNewIns();
            if (ins == null) return null;
            if (string.IsNullOrEmpty(title))
            {
                title = "提示";
            }
            ins.lbl_time.transform.gameObject.SetActive(false);
            if (string.IsNullOrEmpty(content)) return null;
            if (string.IsNullOrEmpty(title))
            {
                ins.lbl_title.gameObject.SetActive(false);
            }
            else
            {
                ins.lbl_title.text = title;
                ins.lbl_title.gameObject.SetActive(true);
            }

            ins.autoFree = autoFree;
            ins.lbl_content.text = content;
            ins.btn_exit.gameObject.SetActive(showClose);
            // Button layout: when both texts are set, the two buttons sit side by side. When one
            // is set, that button appears alone, centred at (0, -108). When neither is set,
            // confirm appears alone with a localized label. Example: passing "OK" and an empty
            // cancel text shows only confirm, labelled OK.
            if (string.IsNullOrEmpty(btn_confirm) || string.IsNullOrEmpty(btn_cancel))
            {
                if (!string.IsNullOrEmpty(btn_confirm))
                {
                    ins.btn_confirm.transform.localPosition = new Vector3(0, -108, 0);
                    ins.btn_confirm.gameObject.SetActive(true);
                    ins.btn_cancel.gameObject.SetActive(false);
                    ins.lbl_confirm.text = btn_confirm;
                }
                else if (!string.IsNullOrEmpty(btn_cancel))
                {
                    ins.btn_cancel.transform.localPosition = new Vector3(0, -108, 0);
                    ins.btn_cancel.gameObject.SetActive(true);
                    ins.btn_confirm.gameObject.SetActive(false);
                    ins.lbl_cancel.text = btn_cancel;
                }
                else
                {
                    ins.btn_confirm.transform.localPosition = new Vector3(0, -108, 0);
                    ins.btn_cancel.gameObject.SetActive(false);
                    ins.btn_confirm.gameObject.SetActive(true);
                    ins.lbl_confirm.text = localization.getValue(36);
                }
            }
            else
            {
                // Keeps the button's current y and changes only x, placing confirm at -200 and
                // cancel at 200.
                Vector2 pos = ins.btn_confirm.transform.localPosition;
                pos.x = -200;
                ins.btn_confirm.transform.localPosition = pos;
                pos.x = 200;
                ins.btn_cancel.transform.localPosition = pos;
                ins.btn_cancel.GetComponent<UISprite>().spriteName = "icon_btn_blue";
                ins.btn_cancel.gameObject.SetActive(true);
                ins.btn_confirm.gameObject.SetActive(true);
                ins.lbl_confirm.text = btn_confirm;
                ins.lbl_cancel.text = btn_cancel;
            }

            ins.action_confirm = action_confirm;
            ins.action_cancel = action_cancel;
            ins.action_close = action_close;

            ins.transform.SetParent(Parent.transform);
            // Popups from Show sit 82 units below the parent's origin, unlike ShowTime and
            // ShowMessage, which place them at the origin.
            Vector3 pos2 = new Vector3(0, -82, 0);
            if (Parent == Camera.main.gameObject)
            {
                pos2.z = Mathf.Abs(Camera.main.transform.localPosition.z);
            }
            ins.transform.localPosition = pos2;
            ins.transform.localScale = Vector3.one;
            ins.SetActive(true);
            return ins;
        }


        /// <summary>
        /// 消失
        /// </summary>
        public void Out()
        {
            // Takes one step back on both shared counters, then clears the callbacks before hiding
            // and destroying the object.
            depth--;
            popNum--;
            action_confirm = null;
            action_cancel = null;
            action_close = null;

            SetActive(false);
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}
