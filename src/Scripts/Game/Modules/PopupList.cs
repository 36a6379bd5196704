/*
 * Drop-down selector built on an NGUI grid. InitList turns either the content strings or supplied
 * key/display pairs into one row per entry, reusing or cloning the grid's first row, and each
 * row's button writes its pair into Value. Value keeps the closed label and the open list label in
 * step and raises onValueChanged, while the setValueBy methods can also update silently. Awake
 * finds child widgets by fixed paths, builds from content and applies defaultIndex without a
 * callback. The list opens through onClickBtn_Switch, and Update hides it on any touch or mouse
 * release.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class PopupList : MonoBehaviour
    {
        public Action onValueChanged;

        /// <summary>
        /// Selectable pairs in row order; a row's sibling index in the grid is its index into this
        /// array.
        /// </summary>
        private KeyValuePair<object, string>[] KeyValue;

        public string[] content;

        public int defaultIndex;

        private UIGrid Grid;

        private UILabel lbl_default;
        private UILabel lbl_now;
        private UISprite content_bg;

        private UIPanel list;

        private KeyValuePair<object, string> value;
        public KeyValuePair<object, string> Value
        {
            get { return value; }
            // Used for selections that should notify: it sets both labels, then the field, then
            // calls onValueChanged.
            private set
            {
                lbl_default.text = value.Value;
                lbl_now.text = value.Value;
                this.value = value;
                if (onValueChanged != null)
                {
                    onValueChanged();
                }
            }
        }

        /// <summary>
        /// Lets InitList run Awake early when it is called before Unity does, and blocks a second
        /// run.
        /// </summary>
        private bool isAwake = false;

        /// <summary>
        /// Set by the switch button so that the next Update skips one close check instead of hiding
        /// the list it just toggled.
        /// </summary>
        bool clickSwitch = false;

        void Awake()
        {
            if (isAwake)
            {
                return;
            }
            // Set before InitList so that InitList's own isAwake check does not call back into
            // Awake.
            isAwake = true;
            list = transform.Find("list").GetComponent<UIPanel>();
            Grid = transform.Find("list/grid").GetComponent<UIGrid>();
            lbl_default = transform.Find("lbl_value").GetComponent<UILabel>();
            lbl_now = transform.Find("list/lbl_val").GetComponent<UILabel>();
            content_bg = transform.Find("bg").GetComponent<UISprite>();
            // KeyValue is always null at this point, so this first build comes from content, with
            // each string used as both key and display text.
            InitList(KeyValue);
            resetValue();
        }

        void Update()
        {
            if (!clickSwitch)
            {
                if ((Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Ended) || Input.GetMouseButtonUp(0))
                {
                    list.gameObject.SetActive(false);
                }
            }
            else
            {
                clickSwitch = false;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="KVS">内容</param>
        public void InitList(KeyValuePair<object,string>[] KVS = null)
        {
            if (!isAwake)
            {
                Awake();
            }
            // Row 0 is the template for clones and is never destroyed, even when there are no
            // entries.
            GameObject listItem = Grid.transform.GetChild(0).gameObject;
            if (KVS == null)
            {
                KeyValue = new KeyValuePair<object, string>[content.Length];
                for (int i = 0, imax = content.Length; i < imax; i++)
                {
                    KeyValue[i] = new KeyValuePair<object, string>(content[i], content[i]);
                }
            }
            else
            {
                KeyValue = new KeyValuePair<object, string>[KVS.Length];
                content = new string[KVS.Length];
                for (int i = 0, imax = KVS.Length; i < imax; i++)
                {
                    KeyValue[i] = new KeyValuePair<object, string>(KVS[i].Key,KVS[i].Value);
                    content[i] = KVS[i].Value;
                }
            }
            int length = (content == null ? 0 : content.Length);
            for (int i = 0; i < length; i++)
            {
                Transform item;
                if (i >= Grid.transform.childCount)
                {
                    item = NGUITools.AddChild(Grid.gameObject, listItem).transform;
                }
                else
                {
                    item = Grid.transform.GetChild(i);
                }
                item.Find("lbl_val").GetComponent<UILabel>().text = content[i];
                var btn = item.Find("btn_bg").GetComponent<UIButton>();
                // Cleared first so that a reused row does not gain a second onClickBtn_Item
                // handler.
                btn.onClick.Clear();
                EventDelegate.Add(btn.onClick, onClickBtn_Item);
            }
            // DestroyImmediate keeps childCount and the Reposition below in step with the removal;
            // for example, 5 rows and 2 entries remove rows 4, 3 and 2.
            for (int i = Grid.transform.childCount - 1; i >= length; i--)
            {
                if (i > 0)
                {
                    DestroyImmediate(Grid.transform.GetChild(i).gameObject);
                }
            }
            Grid.Reposition();
            list.gameObject.SetActive(false);
            AdjustListSize();
        }
        /// <summary>
        /// 重设下拉列表大小
        /// </summary>
        void AdjustListSize()
        {
            Bounds contents = NGUIMath.CalculateRelativeWidgetBounds(list.transform, Grid.transform, true, true);
            Bounds bgs = NGUIMath.CalculateRelativeWidgetBounds(list.transform, content_bg.transform, true, true);
            Vector4 newClipRegion = list.baseClipRegion;
            // Clip height is the rows' height plus 120, and its centre sits 30 above theirs; for
            // example, rows 200 high centred at -100 give w 320 and y -70.
            newClipRegion.w = contents.size.y + 120;
            newClipRegion.y = contents.center.y + 30;
            list.baseClipRegion = newClipRegion;
        }
        /// <summary>
        /// 重置默认值
        /// </summary>
        public void resetValue(bool autoCallBack = false)
        {
            setValueByIndex(defaultIndex, autoCallBack);
        }
        /// <summary>
        /// 通过下标设置Value
        /// </summary>
        public void setValueByIndex(int index, bool autoCallBack = true)
        {
            // A negative or out-of-range index, or a list not yet built, leaves the selection
            // unchanged.
            if (KeyValue != null && index >= 0 && index < content.Length)
            {
                if (autoCallBack)
                {
                    Value = KeyValue[index];
                }
                else
                {
                    // Writes the field directly to skip onValueChanged.
                    value = KeyValue[index];
                    lbl_default.text = value.Value;
                    lbl_now.text = value.Value;
                }
            }
        }
        /// <summary>
        /// 通过Key值设置Value
        /// </summary>
        public void setValueByKey(object key, bool autoCallBack = true)
        {

            int index = Array.FindIndex(KeyValue, delegate (KeyValuePair<object, string> c)
             {
                 // Keys are compared with Equals, so a boxed int 3 matches only another boxed int
                 // 3; if nothing matches, the selection stays as it is.
                 return c.Key.Equals(key);
             });
            if (index < 0)
            {
                return;
            }
            KeyValuePair<object, string> keyValue = KeyValue[index];
            if (autoCallBack)
            {
                Value = keyValue;
            }
            else
            {
                value = keyValue;
                lbl_default.text = keyValue.Value;
                lbl_now.text = keyValue.Value;
            }
        }
        public void onClickBtn_Switch()
        {
            clickSwitch = true;
            list.gameObject.SetActive(!list.gameObject.activeSelf);
        }
        public void onClickBtn_Item()
        {
            var btn = UIButton.current;
            // The index comes from the clicked row's position among the grid's children, which
            // matches the KeyValue order InitList laid out.
            var parentIndex = btn.transform.parent.GetSiblingIndex();
            Value = KeyValue[parentIndex];
        }

    }
}
