/*
 * Shows short floating text messages in up to three slots. StackPush reuses one FlyLblNew prefab
 * instance that has three content children; it fills the first hidden child or cycles through
 * them, then replays that child's scale tween. Separately, a coroutine started in Start drains a
 * static queue one entry per frame. For each queued message it creates its own FlyLblNew object at
 * one of three fixed positions, and FlyLblNewCtrl frees that slot when its tween ends. The slot
 * array, counters and queue are static, so every instance shares them and PopAll resets them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Sky.Privirex
{
    public class FlyLblStack : Singleton2Mono<FlyLblStack>
    {
        /// <summary>
        /// The counters start at -1 so that the first FlyLblShow brings them to 0; PopAll restores
        /// these values.
        /// </summary>
        public static int allNum = -1;
        public static int curShowNum= -1;
        public static int index = -1;
        public float intervalTime;
        public static GameObject showMgr = null;
        /// <summary>
        /// Static slots for queued labels, indexed the same way as positon; FlyLblNewCtrl clears an
        /// entry when its tween finishes.
        /// </summary>
        public static GameObject[] flyObj = new GameObject[3];
        private GameObject[] showItem = new GameObject[3];
        private int lastShowIndex = -1;
        public struct FlyLblInfo
        {
            public string txt;
            public GameObject parent;

            public FlyLblInfo(string txt, GameObject parent)
            {
                this.txt = txt;
                this.parent = parent;
            }
        }
        int[] array = new int[3];
        private static Queue<FlyLblInfo> flyLblStack = new Queue<FlyLblInfo>();

        /// <summary>
        /// Local offset for each slot: top, middle and bottom, spaced 120 units apart.
        /// </summary>
        private Vector3[] positon=new Vector3[] { new Vector3(0,120,0), new Vector3(0, 0, 0), new Vector3(0, -120, 0) };
        void Awake()
        {
            SetInstance(this);
        }
        public void StackPush(string txt, GameObject parent)
        {
            // The host is created once, under the first parent given; later calls ignore parent
            // until DestoryShowMgr drops the reference.
            if (showMgr == null)
            {
                showMgr = NGUITools.AddChild(parent, MemoryPool.GetObjSeed("FlyLblNew"));
                showItem[0] = showMgr.transform.Find("content1").gameObject;
                showItem[1] = showMgr.transform.Find("content2").gameObject;
                showItem[2] = showMgr.transform.Find("content3").gameObject;
            }
            for (int i = 0; i < 3; i++)
            {
                // An inactive child is treated as a free slot.
                if (!showItem[i].activeSelf)
                {
                    showItem[i].SetActive(true);
                    showItem[i].GetComponentInChildren<UILabel>(true).text = txt;
                    showItem[i].GetComponentInChildren<TweenScale>(true).ResetToBeginning();
                    showItem[i].GetComponentInChildren<TweenScale>(true).PlayForward();
                    lastShowIndex = i;
                    return;
                }
            }
            // When all three are busy, the slot after the last one used is overwritten; with
            // lastShowIndex at 2, the text goes to slot 0.
            lastShowIndex = (lastShowIndex + 1) % 3;
            showItem[lastShowIndex].SetActive(true);
            showItem[lastShowIndex].GetComponentInChildren<UILabel>().text = txt;
            showItem[lastShowIndex].GetComponentInChildren<TweenScale>().ResetToBeginning();
            showItem[lastShowIndex].GetComponentInChildren<TweenScale>().PlayForward();
        }

        public void StartShow()
        {
            base.StartCoroutine(Func());
        }
        public static void PopAll()
        {
            while (FlyLblStack.flyLblStack.Count > 0)
            {
                FlyLblStack.flyLblStack.Dequeue();
            }
            for (int i = 0; i < 3; i++)
            {
                if (FlyLblStack.flyObj[i] != null)
                {
                    Destroy(FlyLblStack.flyObj[i]);
                    FlyLblStack.flyObj[i] = null;
                }
            }
            allNum = -1;
            curShowNum = -1;
            index = -1;
        }
        /// <summary>
        /// Only drops references without destroying any objects, so the next StackPush builds a
        /// fresh host; Start registers this method as ViewManager.sceneLoadCallBack.
        /// </summary>
        public void DestoryShowMgr()
        {
   
            if (showMgr != null)
            {
                showMgr = null;
            }
            for (int i = 0; i < 3; i++)
            {
                showItem[i] = null;
            }
        }
        /// <summary>
        /// Runs forever, showing one queued message per frame and waiting a frame whenever the
        /// queue is empty.
        /// </summary>
        IEnumerator Func()
        {
            while (true)
            {
                while (FlyLblStack.flyLblStack.Count > 0)
                {
                    this.PopStack();
                    yield return 0;
                }
         
                yield return 0;
            }
        }
        void Start()
        {
            StartShow();
            ViewManager.sceneLoadCallBack = DestoryShowMgr;
        }
        void Update()
        {

        }

        void PopStack()
        {
            FlyLblInfo data = flyLblStack.Dequeue();
            FlyLblShow(data.parent, data.txt);
        }

        void FlyLblShow(GameObject parent, string txt)
        {
            allNum++;
            curShowNum++;
            // While fewer than three labels are counted, the first empty slot is used; once all
            // are full, slots rotate. Example: after three shows curShowNum is 2; a fourth makes
            // it 3, index becomes (2+1)%3 = 0, slot 0 is destroyed and the count drops back to 2.
            if (curShowNum < 3)
            {
                for (int i = 0; i < 3; i++)
                {
                    if (flyObj[i] == null)
                    {
                        index = i;
                        break;
                    }
                }
            }
            else
            {
                index = (index + 1) % 3;
            }
           if (parent == null)
            {
                return;
            }
            if (flyObj[index] != null)
            {
                Destroy(flyObj[index]);
                flyObj[index] = null;
                curShowNum--;
            }
            flyObj[index] = NGUITools.AddChild(parent, MemoryPool.GetObjSeed("FlyLblNew"));
            flyObj[index].GetComponentInChildren<UILabel>().text = txt;
            flyObj[index].transform.localPosition = positon[index];
            FlyLblNewCtrl flyLblNewCtrl = flyObj[index].GetComponentInChildren<FlyLblNewCtrl>();
            if (flyLblNewCtrl != null)
            {
                flyLblNewCtrl.currentIndex = index;
                // Hooking OnFinished to the tween lets the label release its own slot; without a
                // FlyLblNewCtrl, the slot is freed only when it is reused or by PopAll.
                flyObj[index].GetComponentInChildren<TweenScale>(true).onFinished.Add(new EventDelegate(flyLblNewCtrl, "OnFinished"));
            }
        }
    
    }
}
