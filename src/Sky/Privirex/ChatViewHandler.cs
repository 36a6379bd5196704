/*
 * Runs a slide-out panel of preset chat phrases for a match, plus two speech bubbles that show
 * what this player and the opponent said. Awake fills the phrase grid from the phrase manager's
 * config, subscribes to the manager's talk-response and opponent-broadcast notifications, and
 * re-anchors the panel tween at the panel's current position. Show and Out play one shared tween
 * forward or backward and move curStatus through opening, opened, closing and closeed, flipping
 * the arrow when each animation ends. While the panel is opened, Update counts countSec down once
 * per second and closes the panel at zero, and clicking a phrase or dragging the scroll resets
 * that count to 5. Sending a phrase starts a five-second cooldown, and each broadcast fades a
 * bubble in and then out after bubble_countSec seconds.
 */
using System.Collections;
using UnityEngine;

namespace Sky.Privirex
{
    public class Phrase_BttleHandler : IView
    {
        /// <summary>
        /// Set by the private constructor to the most recently constructed instance.
        /// </summary>
        public static Phrase_BttleHandler Instance;
        private UIGrid grid;
        private UISprite arrow;
        private UIScrollView scroll;
        public TextAdapter self;
        public TextAdapter opp;
        /// <summary>
        /// onClickHandler acts only in opened or closeed, so clicks made while a tween is running
        /// are ignored.
        /// </summary>
        private phraseStatus curStatus;
        public float bubbleDuration = 0.5f;
        public float bubble_countSec = 3;
        /// <summary>
        /// Seconds left before each bubble fades out. A new message resets its entry to
        /// bubble_countSec, which pushes back the fade of a loop that is already running.
        /// </summary>
        private System.Collections.Generic.Dictionary<TextAdapter, float> Dic_countSec;
        /// <summary>
        /// Idle seconds left before the opened panel closes itself.
        /// </summary>
        private int countSec = 5;
        /// <summary>
        /// Time.time of the last countdown tick. It is not reset on opening, so the first tick can
        /// come right away.
        /// </summary>
        private float lastTime;
        private enum phraseStatus
        {
            opening,
            opened,
            closing,
            closeed,
        }


        private Phrase_BttleHandler()
        {

            Instance = this;

        }

        private PhraseMgr mgr
        {
            get { return PhraseMgr.Instance; }
        }
        protected override void Awake()
        {
            base.Awake();
            scroll = transform.Find("content/Scroll View").GetComponent<UIScrollView>();
            grid = transform.Find("content/Scroll View/grid").GetComponent<UIGrid>();
            arrow = transform.Find("content/btn_handler/arrow").GetComponent<UISprite>();
            curStatus = phraseStatus.closeed;
            RegisterNotify();
            onInitPhraseItem();
            // DelayToAdapter reads localPosition, so it runs 0.04 seconds later rather than inside
            // Awake.
            Invoke("DelayToAdapter", 0.04f);
            scroll.onMomentumMove = onScrollDraged;
            // self and opp are dictionary keys, so both must already be assigned when Awake runs.
            Dic_countSec = new System.Collections.Generic.Dictionary<TextAdapter, float>() {
                {self,bubble_countSec},{opp,bubble_countSec}
            };
        }

        //修复tween Bug,tween模式为 from origin，适配问题
        void DelayToAdapter()
        {
            // Keeps the tween's travel vector but starts it at the current position: from (300,0)
            // to (0,0), with the panel at (320,0), becomes from (320,0) to (20,0).
            TweenPosition spring = tween as TweenPosition;
            if (spring != null)
            {
                Vector3 deta = spring.from - spring.to;
                spring.from = spring.gameObject.transform.localPosition;
                spring.to = spring.gameObject.transform.localPosition - deta;
            }
        }

        void Update()
        {
            if (curStatus == phraseStatus.opened)
            {
                // Subtracts at most one per frame, so with countSec at 5 the panel closes about
                // five seconds after the last reset.
                if (Time.time - lastTime >= 1)
                {
                    lastTime = Time.time;
                    countSec--;
                    if (countSec <= 0)
                    {
                        Exit();
                        // Exit sets curStatus to closing, which stops the ticks, so this reset
                        // gives the next opening a fresh five seconds.
                        countSec = 5;
                    }
                }
            }
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Unsubscribes so the manager no longer calls TalkResp or TalkBDC on this destroyed
            // view.
            RemoveNotify();
        }
        public override void Enter()
        {
            // Out deactivates the scroll view when it finishes, so Enter turns it back on before
            // opening.
            scroll.gameObject.SetActive(true);
            Show();

        }

        public override void Exit()
        {
            Out();
        }

        public override void Show()
        {
            curStatus = phraseStatus.opening;
            // Clearing first keeps a single completion handler on the shared tween, so a close
            // never runs the open handler.
            tween.onFinished.Clear();
            tween.onFinished.Add(new EventDelegate(delegate ()
            {
                curStatus = phraseStatus.opened;
                Vector3 to = arrow.transform.localScale;
                // Mirrors the arrow while the panel is open; Out's handler sets x back to 1.
                to.x = -1;
                arrow.transform.localScale = to;
            }));
            tween.PlayForward();
        }

        public override void Out()
        {
            curStatus = phraseStatus.closing;
            tween.onFinished.Clear();
            tween.onFinished.Add(new EventDelegate(delegate ()
            {
                curStatus = phraseStatus.closeed;
                Vector3 to = arrow.transform.localScale;
                to.x = 1;
                arrow.transform.localScale = to;
                scroll.gameObject.SetActive(false);
            }));
            tween.PlayReverse();
        }

        void RegisterNotify()
        {
            mgr.RegisterForNotify(IMgr.MgrNotify.PhraseMgr_talk, TalkResp);
            mgr.RegisterForNotify(IMgr.MgrNotify.PhraseMgr_oppTalkBDC, TalkBDC);
        }

        void RemoveNotify()
        {
            mgr.RemoveNotify(IMgr.MgrNotify.PhraseMgr_talk, TalkResp);
            mgr.RemoveNotify(IMgr.MgrNotify.PhraseMgr_oppTalkBDC, TalkBDC);
        }

        public void onInitPhraseItem()
        {
            // The first grid child is the template. Existing children are reused and only missing
            // rows are cloned, so repeat calls add no duplicates, and the template is hidden when
            // there are no phrases.
            GameObject item = grid.transform.GetChild(0).gameObject;
            int count = mgr.phraseConfig.phrases.Count;
            item.SetActive(count > 0);
            for (int i = 0; i < count; i++)
            {
                GameObject inst;
                if (i >= grid.transform.childCount)
                {
                    inst = NGUITools.AddChild(grid.gameObject, item);
                }
                else
                {
                    inst = grid.transform.GetChild(i).gameObject;
                }
                PhraseMgr.PhraseItemInfo info = mgr.phraseConfig.phrases[i];
                inst.transform.Find("lbl_name").GetComponent<UILabel>().text = info.phraseName;
                // Alternates the row sprite: index 0 gives phrase_bubble1, 1 gives phrase_bubble2,
                // and 2 gives phrase_bubble1 again.
                inst.transform.Find("bg").GetComponent<UIButton>().normalSprite = "phrase_bubble" + (i % 2 + 1);
            }
        }


        void TalkResp(object notify)
        {

            com.melretra.yangyang.protobuf.NotifyProtocol notifyProtocol = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
            // Result 200 is success. Any other code shows the server's msg in a popup with one
            // confirm button.
            if (notifyProtocol.result == 200)
            {
                Debug.Log("Send Phrase Success");
            }
            else
            {
                PopupTips(string.Empty, notifyProtocol.msg, "确定", null, null, null);
            }

        }

        void TalkBDC(object notify)
        {
            Debug.Log("TalkBDC");
            com.melretra.yangyang.protobuf.NotifyProtocol notifyProtocol = notify as com.melretra.yangyang.protobuf.NotifyProtocol;
            if (notifyProtocol.result == 200)
            {
                com.melretra.yangyang.protobuf.SendChatMsgBDC sendChatMsgBDC = notifyProtocol.sendChatMsgBDC;
                string content = sendChatMsgBDC.msg.text;
                long userId = sendChatMsgBDC.msg.simpleUser.userId;

                // A message from the local user's id goes to the self bubble; every other sender
                // goes to opp.
                if (userId == NetworkGameData.Users.userId)
                {
                    ShowChatBubble(self, content);
                }
                else
                {
                    ShowChatBubble(opp, content);
                }
            }
            else
            {
                PopupTips(string.Empty, notifyProtocol.msg, "确定", null, null, null);
            }
        }
        void ShowChatBubble(TextAdapter bubble, string content)
        {
            Debug.Log("ShowChatBubble " + content);
            bubble.SetValue(content);
            TweenAlpha.Begin(bubble.gameObject, bubbleDuration, 1);
            // Restarts this bubble's countdown, so a message arriving while the bubble is shown
            // keeps it visible longer.
            Dic_countSec[bubble] = bubble_countSec;
            StartCoroutine(HideChatDelay(bubble));
        }

        IEnumerator HideChatDelay(TextAdapter bubble)
        {
            while (true)
            {
                yield return new WaitForSeconds(1);
                // With bubble_countSec at 3, the entry goes 2, 1, 0 and the bubble fades out about
                // three seconds after the last reset.
                Dic_countSec[bubble] = Dic_countSec[bubble] - 1;
                if (Dic_countSec[bubble] <= 0)
                {
                    TweenAlpha.Begin(bubble.gameObject, bubbleDuration, 0);
                    yield break;
                }
            }
        }

        public void onScrollDraged()
        {
            Debug.Log("ON sPRING");
            // Dragging counts as activity and restarts the idle auto-close countdown.
            this.countSec = 5;
        }

        private float TalkCD = 0;
        public void onClickTalk()
        {
            // Phrases can be sent only while the game state machine is in Play.
            if (gameManager.GetInstance().Fsm.State != GameStates.Play)
            {
                return;
            }
            this.countSec = 5;
            if (TalkCD > 0)
            {
                // While cooling down, pushes a floating label that starts with the remaining
                // seconds and sends nothing.
                FlyLblStack.GetInstance().StackPush(TalkCD + "秒后可发言", IView.Root);
                return;
            }
            // The clicked button's parent row position in the grid is used as the phrase index,
            // matching the order onInitPhraseItem filled the rows.
            int index = UIButton.current.transform.parent.GetSiblingIndex();
            mgr.TalkReq(mgr.phraseConfig.phrases[index].phraseName);
            // The cooldown starts when the request is sent, without waiting for TalkResp.
            TalkCD = 5;
            StartCoroutine(TalkCDCount());
        }

        IEnumerator TalkCDCount()
        {
            while (true)
            {
                yield return new WaitForSeconds(1);
                // Subtracts 1 each second, so from 5 it reaches 0 after five ticks and the
                // coroutine ends.
                if ((this.TalkCD -= 1) <= 0)
                {
                    break;
                }
            }
        }

        public void onClickHandler()
        {
            // During a replay the handler button does nothing.
            if (replay.GetInstance().isreplay)
            {
                return;
            }
            if (curStatus == phraseStatus.opened)
            {
                Exit();
            }
            else if (curStatus == phraseStatus.closeed)
            {
                Enter();
            }
        }
    }
}
