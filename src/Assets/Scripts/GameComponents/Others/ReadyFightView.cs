/*
 * Drives an NGUI pre-fight screen: a paged scroll view of prop items, a grid of slots, tip labels,
 * a ready button and a countdown timer. Entering or exiting forwards to ReadyFightCtrl. Each slot
 * or prop cell gets its content by handing its index and IMsg component to the controller's
 * setSlotItemMsg or setPropItemMsg. Awake must run first, because it looks up the child widgets
 * and collects the slots that every later method uses. The add and reduce animations fly a
 * temporary copy of an item between a prop cell and a slot, then destroy it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Sky;
using System;
using XLua;

namespace Sky.Privirex
{
    [Hotfix]
    public class ReadyFightView : IView
    {
        public static readonly string PrefabName = "ReadyFight";

        static ReadyFightView instance;

        /// <summary>
        /// On first access the view is built through InitInstance from PrefabName; later accesses
        /// return the cached field.
        /// </summary>
        public static ReadyFightView Instance
        {
            get
            {
                if (instance == null)
                    instance = InitInstance<ReadyFightView>(PrefabName);

                return instance;
            }
        }

        /// <summary>
        /// Read from ReadyFightCtrl.Instance on every access rather than stored, so the view always
        /// talks to the controller's current instance.
        /// </summary>
        ReadyFightCtrl ctrl
        {
            get
            {
                return ReadyFightCtrl.Instance;
            }
        }

       /// <summary>
       /// Spring strength passed to SpringPanel.Begin when paging; animDuration is the
       /// TweenPosition length in seconds for the add and reduce flights.
       /// </summary>
       public float strength = 10f;
       public float animDuration = .5f;

        UIButton readyBtn;
        UIScrollView SV;
        UIWrapContent Wrap;

        UIGrid SlotGrid;

        Transform matchTip;
        UILabel lbl_tips;
        UILabel lbl_timertips;
        UILabel lbl_oppstatutip;

        List<IMsg> m_slots;

        Coroutine timerCoroutine;


        /// <summary>
        /// The child lookups go by fixed names and paths, so a renamed child in the prefab makes
        /// Find return null and throws here. The wrap range is zeroed before onInitializeItem is
        /// hooked, so no cells are filled until setWrapLimit is called with a real range.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            SV = transform.GetComponentInChildren<UIScrollView>();
            Wrap = SV.GetComponentInChildren<UIWrapContent>();
            SlotGrid = transform.GetComponentInChildren<UIGrid>();

            lbl_tips = transform.Find("lbl_tips").GetComponent<UILabel>();
            matchTip = transform.Find("matchTip");
            lbl_timertips = matchTip.Find("lbl_timerTip").GetComponent<UILabel>();
            lbl_oppstatutip = matchTip.Find("lbl_oppstatuTip").GetComponent<UILabel>();

            readyBtn = transform.Find("Btns/btn_done").GetComponent<UIButton>();

            CatchSlot();

            setWrapLimit(0, 0);

            Wrap.onInitializeItem = InitPropItemMsgFunc;
        }

        /// <summary>
        /// Each child of the slot grid becomes a slot, in child order, so m_slots[i] is grid child
        /// i. A SlotItemMsg is added to any child that lacks one.
        /// </summary>
        void CatchSlot()
        {
            m_slots = new List<IMsg>();

            for (int i = 0, slen = (SlotGrid).transform.childCount; i < slen; i++)
            {
                Transform tran = SlotGrid.transform.GetChild(i);
                var slot = tran.GetComponent<SlotItemMsg>();
                if (slot == null)
                {
                    slot = tran.gameObject.AddComponent<SlotItemMsg>();
                }
                m_slots.Add(slot);
            }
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

        public void Show()
        {
            SetActive(true);
        }

        public void Out()
        {
            SetActive(false);
        }

        public void InitView()
        {
            ResetSV();
            // Invoke calls the method by name 0.02 s later, so the data refresh runs after the
            // position reset; renaming RefreshPropItems breaks this without a compile error.
            Invoke("RefreshPropItems", .02f);
        }

        public void onClickReadyFinshedBtn()
        {
            ctrl.ReadyFinshed();
        }

        public void onClickLastPageBtn()
        {
            LastPage();
        }

        public void onClickNextPageBtn()
        {
            NextPage();
        }

        /// <summary>
        /// Moves the content one itemSize to the right: with itemSize 100 and x at -300 the target
        /// is -200. RoundSpringLimit then adjusts the target before SpringPanel animates towards
        /// it. NextPage is the same with the sign flipped.
        /// </summary>
        public void LastPage()
        {
            Vector3 localPos = Vector3.zero;
            localPos.x = Wrap.itemSize;
            localPos = SV.transform.localPosition + localPos;
            Wrap.RoundSpringLimit(ref localPos);

            SpringPanel.Begin(SV.gameObject, localPos, strength);
        }

        public void NextPage()
        {
            Vector3 localPos = Vector3.zero;
            localPos.x = -Wrap.itemSize;
            localPos = SV.transform.localPosition + localPos;
            Wrap.RoundSpringLimit(ref localPos);

            SpringPanel.Begin(SV.gameObject, localPos, strength);
        }

        public void setTips(string tip)
        {
            lbl_tips.text = tip;
        }

        public void setTimerTips(string tip)
        {
            lbl_timertips.text = tip;
        }

        public void setOppostatuTips(string tip)
        {
            lbl_oppstatutip.text = tip;
        }

        public void activeMatchTip(bool active)
        {
            if (matchTip != null)
            {
                matchTip.gameObject.SetActive(active);
            }
        }

        public void activeReadyBtn(bool flag)
        {
            // Only the UIButton component is toggled, so the button stays visible but stops
            // reacting.
            readyBtn.enabled = flag;
        }

        //------------------   Prop Item&Slot Action ----------------------

        public void NoMorePropTips(string tip, GameObject obj)
        {
            // The message is pushed with this view's gameObject; the obj argument is not used.
            Singleton2Mono<FlyLblStack>.GetInstance().StackPush(tip, gameObject);
        }

        //----------------------  UI Action or Msg ---------------------------
        //----------- SV msg---

        public void ResetSV()
        {
            SV.ResetPosition();
        }

        public void RefreshPropItems()
        {
            Wrap.RefreshChildData();
        }


        //---------- Slot msg--

        public void RefreshSlotItem(int? slotIndex = null)
        {
            if (m_slots == null || (slotIndex != null && slotIndex >= m_slots.Count))
            {
                return;
            }

            if (slotIndex == null)
            {
                int slen = m_slots.Count;

                for (int i = 0; i < slen; i++)
                {
                    ctrl.setSlotItemMsg(i, m_slots[i]);
                }

            }
            else
            {
                ctrl.setSlotItemMsg((int)slotIndex, m_slots[(int)slotIndex]);
            }
        }

        /// <summary>
        /// Shows the first Count slots and hides the rest, cloning slot 0 for any extras, so at
        /// least one slot must exist. With 3 slots and Count 5, two clones are added and the grid
        /// is repositioned. With Count 2, slot 2 is hidden.
        /// </summary>
        public void InitPropSlot(int Count)
        {
            if (m_slots == null)
            {
                return;
            }

            int mcount = m_slots.Count;

            bool _resort = false;
            if (mcount < Count)
            {
                _resort = true;
            }

            var go = m_slots[0].gameObject;
            for (int i = 0; i < Count; i++)
            {
                if (i >= mcount)
                {
                    m_slots.Add(NGUITools.AddChild(SlotGrid.gameObject, go).GetComponent<SlotItemMsg>());
                }
                IMsg tim = m_slots[i];
                ctrl.setSlotItemMsg(i, tim);
                tim.gameObject.SetActive(true);
            }

            // Count is reused as the loop counter here, running from the requested count up to the
            // original slot count.
            for (; Count < mcount; Count++)
            {
                m_slots[Count].gameObject.SetActive(false);
            }

            if (_resort)
            {
                SlotGrid.Reposition();
            }
        }

        public void setWrapLimit(int min, int max)
        {
            Wrap.minIndex = min;
            Wrap.maxIndex = max;
        }

        /// <summary>
        /// UIWrapContent callback for each recycled cell. realIndex is used as the data index and
        /// index is ignored. A PropItemMsg is added to the cell when missing.
        /// </summary>
        void InitPropItemMsgFunc(GameObject item, int index, int realIndex)
        {
            IMsg im = item.GetComponent<PropItemMsg>();
            if (im == null)
            {
                im = item.AddComponent<PropItemMsg>();
            }

            ctrl.setPropItemMsg(realIndex, im);
        }

        public void PlayAddAnim(IMsg im, int slotIndex, System.Action onFinshed)
        {
            if (m_slots == null || slotIndex >= m_slots.Count)
            {
                return;
            }

            // The copy is parented to this view and placed at the source item's world position
            // converted into the view's local space, so it can fly above the scroll view and the
            // grid.
            var tmp = NGUITools.AddChild(this.gameObject, im.gameObject);
            tmp.name = im.gameObject.name;
            tmp.transform.localPosition = transform.InverseTransformPoint(im.transform.position);

            var tran = m_slots[slotIndex].transform;
            Vector3 toPos = transform.InverseTransformPoint(tran.position);

            // Appending a delegate makes onFinshed non-null even when the caller passes null, so
            // the onFinshed() call in TweenPosAnim does not throw.
            onFinshed += () =>
            {

            };

            TweenPosAnim(tmp, tmp.transform.localPosition, toPos, onFinshed);
        }

        public void PlayReduceAnim(IMsg im, int propIndex, System.Action onFinshed)
        {
            if (m_slots == null || m_slots.Count == 0)
            {
                return;
            }

            var tmp = NGUITools.AddChild(this.gameObject, im.gameObject);
            tmp.name = im.gameObject.name;
            tmp.transform.localPosition = transform.InverseTransformPoint(im.transform.position);

            //handle with realindex, 
            //transform from Wrap perspective
            //after change to this.transform perspective
            Vector3 toPos = Wrap.transform.TransformPoint(Wrap.getRealShouldPos(propIndex));
            toPos = transform.InverseTransformPoint(toPos);

            onFinshed += () =>
            {

            };

            TweenPosAnim(tmp, tmp.transform.localPosition, toPos, onFinshed);
        }

        /// <summary>
        /// Reuses a TweenPosition already on the object if there is one. When the tween finishes,
        /// the caller's callback runs first and then the temporary copy is destroyed.
        /// </summary>
        private void TweenPosAnim(GameObject obj, Vector3 localFrom, Vector3 localTo, System.Action onFinshed)
        {
            var tp = obj.GetComponent<TweenPosition>();
            if (tp == null)
            {
                tp = obj.AddComponent<TweenPosition>();
            }

            tp.from = localFrom;
            tp.to = localTo;
            tp.duration = animDuration;

            tp.onFinished.Add(new EventDelegate(() =>
            {
                onFinshed();
                Destroy(obj);
            }));

            tp.PlayForward();
        }

        //------------   Action or Msg End ---------------------

        public void StartTimer(int count, System.Action action)
        {
            // Starting a second timer replaces the stored handle, so StopTimer can only stop the
            // latest one.
            timerCoroutine = StartCoroutine(TimerCount(count, action));
        }

        /// <summary>
        /// Both parameters are ignored. The handle is cleared, so calling this again does nothing.
        /// </summary>
        public void StopTimer(int count, System.Action action)
        {
            if (timerCoroutine != null)
            {
                StopCoroutine(timerCoroutine);
                timerCoroutine = null;
            }
        }

        /// <summary>
        /// The action runs once per second, count times. With count 3, calls happen after about 1,
        /// 2 and 3 seconds. With count zero or less, nothing runs.
        /// </summary>
        IEnumerator TimerCount(int count, System.Action action)
        {
            while (count > 0)
            {
                yield return new WaitForSeconds(1);
                count--;
                if (action != null)
                {
                    action();
                }
            }
        }
    }
}
