/*
 * Drives a pre-match screen where the player fills prop slots and can buy props. A single lazily
 * created instance finds its widgets under fixed child paths in Awake. It caches each slot and
 * prop entry with the icon tween at the same list index, so a controller index addresses both the
 * item and its animation. Enter, Exit and Show hand control to PropReadyCtrl, which fills each
 * cached item by index and handles purchases. The buy panel is filled through
 * RefreshAndShowBuyProp, then SetPrice and SetBuyNum, while the quantity buttons and input edit
 * the number and report it back to the controller.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class PropReadyView : IView
    {
        /// <summary>
        /// Prefab name passed to IView.InitInstance when the first instance is created.
        /// </summary>
        public static readonly string PrefabName = "PropReady";

        private static PropReadyView instance;

        /// <summary>
        /// Slot items in child order; slotTween holds each slot's icon tween at the same index.
        /// </summary>
        List<IMsg> m_slots;
        /// <summary>
        /// Prop items: children of the left column first, then those of the right column, so
        /// right-column indices continue after the left count; propTween mirrors this order.
        /// </summary>
        List<IMsg> m_props;

        List<UIPlayTween> slotTween;
        List<UIPlayTween> propTween;

        //BtnExit
        UIButton btn_exit;
        //Buy Prop
        Transform buyProp;
        UIButton btn_reduce;
        UIButton btn_add;
        UIButton btn_exit_buy;
        UIButton btn_buy;

        UILabel lbl_desc;
        UILabel lbl_name;
        UILabel lbl_price;

        UIInput input;

        UISprite buy_propIcon;
        UISprite icon_priceIcon;

        private PropReadyView()
        {
        }

        PropReadyCtrl ctrl
        {
            get { return PropReadyCtrl.Instance; }
        }

        /// <summary>
        /// Created on first access and reused afterwards; the private constructor leaves this
        /// property as the way to obtain the view.
        /// </summary>
        public static PropReadyView Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = IView.InitInstance<PropReadyView>(PrefabName);
                }
                return instance;
            }
        }

        protected override void Awake()
        {
            base.Awake();

            // Every lookup assumes the prefab hierarchy; a missing child makes Find return null
            // and the following GetComponent call throws.
            buyProp = transform.Find("content/buyProp");
            btn_reduce = buyProp.Find("btn_reduce").GetComponent<UIButton>();
            btn_add = buyProp.Find("btn_add").GetComponent<UIButton>();
            btn_exit_buy = buyProp.Find("btn_exit_buy").GetComponent<UIButton>();
            btn_buy = buyProp.Find("btn_confirm").GetComponent<UIButton>();
            lbl_desc = buyProp.Find("lbl_desc").GetComponent<UILabel>();
            lbl_name = buyProp.Find("lbl_name").GetComponent<UILabel>();
            lbl_price = buyProp.Find("lbl_price").GetComponent<UILabel>();

            icon_priceIcon = lbl_price.transform.Find("icon").GetComponent<UISprite>();

            input = buyProp.Find("input_num").GetComponent<UIInput>();
            buy_propIcon = buyProp.Find("icon").GetComponent<UISprite>();

            btn_exit = transform.Find("content/btn_exit").GetComponent<UIButton>();

            // Both caches are built once here, before any Refresh call can read them; until then
            // m_slots and m_props are null and the Refresh methods return early.
            CacheSlot();
            CacheProp();

        }

        private void CacheProp()
        {
            if (m_props == null || propTween == null)
            {
                m_props = new List<IMsg>();
                propTween = new List<UIPlayTween>();
            }

            Transform pLeft = transform.Find("content/props/left");
            Transform pRight = transform.Find("content/props/right");

            // Uses an IMsg component already on the child when present, otherwise attaches a
            // PropItemMsg, so every child yields exactly one list entry.
            for (int i = 0, max = pLeft.childCount; i < max; i++)
            {

                Transform child = pLeft.GetChild(i);

                IMsg msg = child.GetComponent<IMsg>();

                if (msg == null)
                {
                    msg = child.gameObject.AddComponent<PropItemMsg>();
                }

                m_props.Add(msg);

                UIPlayTween tween = child.transform.Find("icon").GetComponent<UIPlayTween>();
                propTween.Add(tween);

            }

            // Same per-child steps as the left column, appended after it.
            for (int i = 0, max = pRight.childCount; i < max; i++)
            {
                Transform child = pRight.GetChild(i);
                IMsg msg = child.GetComponent<IMsg>();
                if (msg == null)
                {
                    msg = child.gameObject.AddComponent<PropItemMsg>();
                }
                m_props.Add(msg);
                UIPlayTween tween = child.transform.Find("icon").GetComponent<UIPlayTween>();
                propTween.Add(tween);
            }
        }

        private void CacheSlot()
        {
            if (m_slots == null || slotTween == null)
            {
                m_slots = new List<IMsg>();
                slotTween = new List<UIPlayTween>();
            }
            Transform content = transform.Find("content/propSlots/");

            for (int i = 0, max = content.childCount; i < max; i++)
            {
                Transform child = content.GetChild(i);


                IMsg msg = child.GetComponent<IMsg>();
                if (msg == null)
                {
                    // Slot children without an IMsg receive a SlotItemMsg instead of a
                    // PropItemMsg.
                    msg = child.gameObject.AddComponent<SlotItemMsg>();
                }
                m_slots.Add(msg);

                UIPlayTween tween =  child.Find("icon").GetComponent<UIPlayTween>();

                slotTween.Add(tween);
            }
        }




        public void onClickMatchBtn()
        {
            ctrl.ReadyFinshed();
        }

        public void onClickBtnExit()
        {
            BackView();
        }

        public void onClickBtnExitBuy()
        {
            ExitBuyProp();
        }

        public void onClickBtnBuy()
        {
            ctrl.BuyProp();
        }

        /// <summary>
        /// An empty field counts as 1, and the count only drops while above 1, so "3" becomes "2"
        /// but "1" stays "1".
        /// </summary>
        public void onClickBtnReduce()
        {
            int num = 1;
            if (!string.IsNullOrEmpty(input.value))
            {
                num = int.Parse(input.value);
            }

            if (num > 1)
            {
                input.value = (num-=1).ToString();
            }

        }

        /// <summary>
        /// An empty field counts as 0 here, so the first press shows "1"; "5" becomes "6".
        /// </summary>
        public void onClickBtnAdd()
        {
            int num = 0;
            if (!string.IsNullOrEmpty(input.value))
            {
                num = int.Parse(input.value);
            }

            input.value = (++num).ToString();
        }

        /// <summary>
        /// An empty field reports PropReadyMgr.Instance.limit_down instead of zero, so clearing the
        /// input still gives the controller the lower bound.
        /// </summary>
        public void onInputValueChange()
        {
            int num = PropReadyMgr.Instance.limit_down;
            if (!string.IsNullOrEmpty(input.value))
            {
                num = int.Parse(input.value);
            }
            ctrl.onBuyNumChanged(num);
        }



        public override void Enter()
        {
            base.Enter();
            ctrl.ShowView();
        }

        public override void Exit()
        {
            base.Exit();
            ctrl.OutView();
        }


        public override void Show()
        {
            base.Show();
            InitView();          
        }

        public override void Out()
        {
            base.Out();            
        }

        /// <summary>
        /// Pulls fresh data for every slot and prop through the controller and starts with the buy
        /// panel hidden.
        /// </summary>
        void InitView()
        {
            RefreshSlotItem();
            RefreshPropItem();
            buyProp.gameObject.SetActive(false);
        }

        /// <summary>
        /// Resets the quantity to limit_down and blanks the price with its icon hidden, so no price
        /// from an earlier prop is shown until SetPrice runs.
        /// </summary>
        public void RefreshAndShowBuyProp(string icon, string name, string desc)
        {
            buy_propIcon.spriteName = icon;
            lbl_name.text = name;
            lbl_desc.text = desc;
            input.value = string.Empty + PropReadyMgr.Instance.limit_down;
            lbl_price.text = string.Empty;
            icon_priceIcon.gameObject.SetActive(false);

            this.buyProp.gameObject.SetActive(true);
        }

        public void ExitBuyProp()
        {
            buyProp.gameObject.SetActive(false);
        }

        public void SetPrice(float price, string priceIcon)
        {
            lbl_price.text = price.ToString();
            icon_priceIcon.spriteName = priceIcon;
            icon_priceIcon.gameObject.SetActive(true);
        }

        public void SetBuyNum(int num)
        {
            input.value = num.ToString();
        }

        /// <summary>
        /// Null refreshes every slot; an index at or past the end does nothing; otherwise only that
        /// slot is refreshed.
        /// </summary>
        public void RefreshSlotItem(int? slotIndex = null)
        {
            if (m_slots == null || (slotIndex != null && slotIndex.Value >= m_slots.Count))
            {
                return;
            }

            if (slotIndex == null)
            {
                for (int i = 0, max = m_slots.Count; i < max; i++)
                {
                    ctrl.setSlotItemMsg(i, m_slots[i]);
                }
            }
            else
            {
                ctrl.setSlotItemMsg(slotIndex.Value, m_slots[slotIndex.Value]);
            }

        }

        /// <summary>
        /// Same rules as RefreshSlotItem, applied to the combined left-then-right prop list.
        /// </summary>
        public void RefreshPropItem(int? propIndex = null)
        {
            if (m_props == null || (propIndex != null && propIndex.Value >= m_props.Count))
            {
                return;
            }

            if (propIndex == null)
            {
                for (int i = 0, max = m_props.Count; i < max; i++)
                {
                    ctrl.setPropItemMsg(i, m_props[i]);
                }
            }
            else
            {
                ctrl.setPropItemMsg(propIndex.Value, m_props[propIndex.Value]);
            }

        }

        /// <summary>
        /// 增加道具
        /// </summary>
        /// <param name="slotIndex">Slot Index.</param>
        /// <param name="action">Action.</param>
        public void AddProp(int slotIndex, Action action)
        {

            // Clearing first leaves only this call's callback on the tween, so it does not also
            // run callbacks from earlier AddProp calls.
            slotTween[slotIndex].onFinished.Clear();
            slotTween[slotIndex].onFinished.Add(new EventDelegate(() =>
            {
                if (action != null)
                {
                    action();
                }
            }));
            this.slotIndex = slotIndex;

            // A zero-delay Invoke runs CallSlotAnim on a later frame, reading the stored slotIndex
            // field then; a second AddProp before it fires changes which slot both invocations
            // play.
            Invoke("CallSlotAnim", 0);
        }

        int slotIndex;

        void CallSlotAnim()
        {
            slotTween[slotIndex].Play(true);
        }

        /// <summary>
        /// 减少道具
        /// </summary>
        /// <param name="propIndex">Prop index.</param>
        /// <param name="action">Action.</param>
        public void ReduceProp(int propIndex, Action action)
        {
            // Same pattern as AddProp, using the prop tween list and the stored propIndex read by
            // CallPropAnim.
            propTween[propIndex].onFinished.Clear();
            propTween[propIndex].onFinished.Add(new EventDelegate(() =>
            {
                if (action != null)
                {
                    action();
                }
            }));
            this.propIndex = propIndex;
            Invoke("CallPropAnim", 0);
        }

        int propIndex;

        void CallPropAnim()
        {
            propTween[propIndex].Play(true);
        }



    }

}
