/*
 * A loading overlay whose visibility is reference-counted. The first Show scales the overlay to
 * the UI root and fades it in with a random tip. Later Show calls only raise the count, and Show
 * with a callback runs the callback at once. Out lowers the count and fades the overlay out when
 * the count reaches zero. Out(true) fades it out right away and resets the count.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class LoadingHandler : IView
    {
        public static readonly string PrefabName = "SceneLoading";
        /// <summary>
        /// Counts the Show calls that no Out call has matched yet.
        /// </summary>
        int retain = 0;
        private static LoadingHandler instance;
        private Transform uiroot;

        public UILabel tips;

        TweenAlpha ta;


        public LoadingHandler()
        {
        }

        public static LoadingHandler Instance
        {
            get
            {
                if (instance == null)
                {
                    // The instance is parented under the scene object named "ctrl". If that object
                    // is missing, the .transform access throws.
                    instance = IView.InitInstance<LoadingHandler>(PrefabName, GameObject.Find("ctrl").transform);
                }
                return instance;
            }
        }

        Transform UIRoot
        {
            get
            {
                if (uiroot == null)
                {
                    uiroot = GameObject.Find("UI Root").transform;
                }
                return uiroot;
            }
        }


        protected override void Awake()
        {
            ta = gameObject.transform.Find("Content").GetComponent<TweenAlpha>();
        }

        public override void Show()
        {
            if (retain == 0)
            {
                // Copying the root's scale makes the overlay match the scaling of the other UI.
                this.transform.localScale = this.UIRoot.localScale;

                gameObject.SetActive(true);

                // Clearing here removes a deactivate callback left by an earlier fade-out. Without
                // it, that callback would hide the overlay as soon as this fade-in finished.
                ta.onFinished.Clear();
                ta.PlayForward();
                tips.text = LoadingMgr.Instance.getTip();
            }
            // For example, two Show calls followed by one Out leave retain at 1, and the overlay
            // stays up.
            retain++;
        }

        public void Show(EventDelegate.Callback callBack)
        {
            Debuger.LogError("Out " + retain);
            if (retain == 0)
            {
                this.transform.localScale = this.UIRoot.localScale;

                gameObject.SetActive(true);

                ta.onFinished.Clear();
                ta.onFinished.Add(new EventDelegate(callBack));
                ta.PlayForward();
                tips.text = LoadingMgr.Instance.getTip();
            }
            else if (callBack != null)
            {
                callBack();
            }
            retain++;
        }

        public void Out(bool forceOut)
        {
            Debuger.LogError("Out " + retain);
            if (forceOut)
            {
                tips.text = string.Empty;
                ta.onFinished.Clear();
                // A forced exit ignores any callers that are still pending and sets the count to
                // zero.
                ta.onFinished.Add(new EventDelegate(() => { 
                    gameObject.SetActive(false); 
                }));

                if (ta != null)
                {
                    ta.PlayReverse();
                }
                retain = 0;
            }
            else
            {
                Out();
            }
        }

        public void Out()
        {
            Debuger.LogError("Out " + retain);
            // Extra Out calls at zero return early, so the count never goes negative.
            if (retain == 0)
            {
                return;
            }

            retain--;
            // Only the caller that releases the last hold triggers the fade-out and the
            // deactivation that follows it.
            if (retain == 0)
            {
                tips.text = string.Empty;
                ta.onFinished.Clear();
                ta.onFinished.Add(new EventDelegate(() =>
                {
                    gameObject.SetActive(false);
                }));
                if (ta != null)
                {
                    ta.PlayReverse();
                }
            }
        }
    }
};
