/*
 * Drives the in-battle menu: ShowMenu hides the three tip slots, subscribes ShowKebab to the
 * SHOW_KEBAB notification and plays the entrance tween, sliding the prop bag in too when the
 * current room's play modes include 2. Each SHOW_KEBAB notification names one of eight tip sets,
 * which ShowKebab maps onto the child sprites of the first free slot. During a replay, the video
 * buttons toggle the pause icon and cycle playback speed through 1, 2 and 4. Update writes the
 * latest ping into netStat every frame, and OnDestroy removes the listener that ShowMenu added.
 */
using System;
using UnityEngine;
using QFramework;
using UniEventDispatcher;
using com.melretra.yangyang.protobuf;

namespace Sky.Privirex
{
    public class BattlefieldMenuHandler : MonoBehaviour
    {
        /// <summary>
        /// Assigned in the constructor, so it points at the most recently constructed handler.
        /// </summary>
        public static BattlefieldMenuHandler Instance;

        private bool tweenInited;
        public UIPlayTween tp;
        public TweenPosition tp_prop;
        public UILabel netStat;
        public GameObject[] videoSpeed;
        public UILabel speednum;
        public GameObject[] kebabPosition;
        public UISprite videoPlay;

        /// <summary>
        /// Each tip set has five entries, one per child kebab0 to kebab4 of a slot; an entry of
        /// "NULL" hides that child instead of setting its sprite.
        /// </summary>
        protected readonly string[] sheepTip0 = new string[] { "kebab5", "kebab6", "kebab7", "kebab8", "kebab1" };
        protected readonly string[] sheepTip1 = new string[] { "kebab9", "kebab1", "kebab10", "kebab2", "kebab3" };
        protected readonly string[] sheepTip2 = new string[] { "kebab11", "kebab12", "kebab1", "kebab2", "kebab3" };
        protected readonly string[] sheepTip3 = new string[] { "kebab13", "kebab14", "kebab1", "kebab2", "kebab3" };
        protected readonly string[] sheepTip4 = new string[] { "kebab15", "kebab16", "kebab1", "kebab2", "kebab3" };
        protected readonly string[] sheepTip5 = new string[] { "NULL", "kebab1", "kebab2", "kebab3", "NULL" };
        protected readonly string[] sheepTip6 = new string[] { "kebab1", "kebab2", "kebab3", "kebab3", "NULL" };
        protected readonly string[] sheepTip7 = new string[] { "kebab1", "kebab2", "kebab3", "kebab4", "NULL" };

        /// <summary>
        /// Playback speed multiplier, kept at 1, 2 or 4; curVideoSpeed / 2 gives the matching
        /// videoSpeed indicator index 0, 1 or 2.
        /// </summary>
        private int curVideoSpeed = 1;
        /// <summary>
        /// True while the pause icon is shown, meaning the replay is taken to be playing.
        /// </summary>
        private bool isVideoPlay = true;

        private BattlefieldMenuHandler()
        {
            Instance = this;
        }

        public void ShowMenu()
        {
            // Clears the first three slots so ShowKebab starts filling from slot 0.
            for (int i = 0; i < 3; i++)
            {
                kebabPosition[i].SetActive(false);
            }
            NotificationCenter.GetInstance().AddEventListener("SHOW_KEBAB", new OnNotification(ShowKebab));
            QSingleton<ModelChooseCtrl>.Instance.getCurrentMode();
            if (RoomChooseMgr.Instance.curRoom.playMode.Contains(2))
            {
                ShowPropBag();
            }
            PlayAnim();
        }

        private void RefreshMenu()
        {
        }

        public void OnClickVideoExit()
        {
            if (replay.GetInstance().isreplay)
            {
                replay.GetInstance().endReplay();
            }
        }

        public void OnClickVideoPlay()
        {
            if (!replay.GetInstance().isreplay)
            {
                return;
            }
            // The flag only chooses which icon to show; PauseReplay below runs on both branches.
            if (isVideoPlay)
            {
                Debug.LogError("change to pause");
                videoPlay.spriteName = "Level_play";
                videoPlay.transform.gameObject.GetComponent<UIButton>().normalSprite = "Level_play";
                isVideoPlay = false;
            }
            else
            {
                Debug.LogError("change to play");
                videoPlay.spriteName = "Level_pause";
                videoPlay.transform.gameObject.GetComponent<UIButton>().normalSprite = "Level_pause";
                isVideoPlay = true;
            }
            replay.GetInstance().PauseReplay();
        }

        public void OnClickVideoFast()
        {
            if (!replay.GetInstance().isreplay || gameManager.GetInstance().Fsm.State != GameStates.Play)
            {
                return;
            }
            // Worked cycle: at speed 2 the indicator at index 1 is hidden, speed becomes 4 and
            // index 2 is shown; from 4 the speed wraps to 1 and index 0 is shown.
            videoSpeed[curVideoSpeed / 2].SetActive(false);
            curVideoSpeed = curVideoSpeed == 4 ? 1 : curVideoSpeed * 2;
            speednum.text = "x" + curVideoSpeed;
            videoSpeed[curVideoSpeed / 2].SetActive(true);
            replay.GetInstance().FastReplay(curVideoSpeed);
        }

        private void InitAnim()
        {
            if (tweenInited)
            {
                return;
            }
            // Guarded by tweenInited so the component lookup and flag setup run only on the first
            // PlayAnim.
            tweenInited = true;
            tp = transform.GetComponent<UIPlayTween>();
            tp.resetIfDisabled = true;
            // resetOnPlay makes each Play start the tween from its beginning, so every PlayAnim
            // call runs the full entrance again.
            tp.resetOnPlay = true;
        }

        private void PlayAnim()
        {
            InitAnim();
            tp.Play(true);
        }

        private void ShowPropBag()
        {
            tp_prop.PlayForward();
        }

        private void Update()
        {
            // A negative reading is skipped, leaving the previous text in place.
            if (Singleton2Mono<NetworkStatistics>.GetInstance().PingInstantTime > -1)
            {
                netStat.text = string.Format("{0}ms", Singleton2Mono<NetworkStatistics>.GetInstance().PingInstantTime);
            }
        }

        private void ShowKebab(Notification notific)
        {
            string tipName = notific.param.ToString();
            // Default for an unrecognised tip name: all five children end up hidden.
            string[] sprites = new string[] { "NULL", "NULL", "NULL", "NULL", "NULL" };
            switch (tipName)
            {
                case "sheepTip0": sprites = sheepTip0; break;
                case "sheepTip1": sprites = sheepTip1; break;
                case "sheepTip2": sprites = sheepTip2; break;
                case "sheepTip3": sprites = sheepTip3; break;
                case "sheepTip4": sprites = sheepTip4; break;
                case "sheepTip5": sprites = sheepTip5; break;
                case "sheepTip6": sprites = sheepTip6; break;
                case "sheepTip7": sprites = sheepTip7; break;
            }

            // Picks the first inactive slot of the three; if all three are active, slot stays 0
            // and the first slot is overwritten.
            int slot = 0;
            for (int i = 0; i < 3; i++)
            {
                if (!kebabPosition[i].activeInHierarchy)
                {
                    slot = i;
                    break;
                }
            }
            kebabPosition[slot].SetActive(true);

            for (int i = 0; i < sprites.Length; i++)
            {
                GameObject kebab = kebabPosition[slot].transform.Find(string.Format("kebab{0}", i)).gameObject;
                if (sprites[i] == "NULL")
                {
                    kebab.SetActive(false);
                }
                else
                {
                    kebab.SetActive(true);
                    kebab.transform.GetComponent<UISprite>().spriteName = sprites[i];
                }
            }

            TweenPosition tween = kebabPosition[slot].transform.Find("kebabbg").GetComponent<TweenPosition>();
            // Resetting before PlayForward restarts the background slide even when this slot's
            // tween has already run.
            tween.ResetToBeginning();
            tween.PlayForward();
        }

        public void ClickExtraSheep()
        {
        }

        private void OnDestroy()
        {
            // Pairs with the registration made in ShowMenu.
            NotificationCenter.GetInstance().RemoveEventListener("SHOW_KEBAB", new OnNotification(ShowKebab));
        }
    }
}
