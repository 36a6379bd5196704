/*
 * Drives a cooldown overlay on a UISprite from PLAYFIXEDUPDATA notifications instead of Unity's
 * Update; Start subscribes and OnDestroy unsubscribes. CdStart opens a cooldown, and each tick
 * drains CDTime and fills the sprite. On reaching zero it resets CDTime, shows the particle and
 * plays a sound, and for isMyCardCD it dispatches CD_STATE_CHANGE. Lock time from addLockCd is
 * drained first and freezes the cooldown while it is positive; isCdOver is true only when both are
 * done.
 */
using UnityEngine;
using UniEventDispatcher;
using Sky;

namespace Sky.Privirex {
    public class CdlayerCtrl : MonoBehaviour
    {

        private float startTime;
        private UISprite _sprite;
        private bool isCD;

        public bool canCrazy;
        /// <summary>
        /// Full cooldown length in seconds; CDTime restarts from it and the fill fraction is
        /// measured against it.
        /// </summary>
        public float readonlyCdtime = 3;
        public float CDTime;
        //增加冻结时间的cd
        public float LockCDTime;


        public bool isCdMask;
        private long mtagUserId;
        private bool bEffect;
        public ParticleSystem particle;
        public bool isMyCardCD;  //只有自己的牌才需要去通知CD结束
        /// <summary>
        /// These two flags alternate, so the particle toggle and CD_STATE_CHANGE fire once when a
        /// cooldown starts draining and once when it ends.
        /// </summary>
        bool sendStart = true;
        bool sendFinish = true;
        void Start()
        {
            CDTime = readonlyCdtime;
            LockCDTime = 0;
            _sprite = gameObject.GetComponent<UISprite>();
            // A mask sprite starts empty and any other sprite starts full; the same rule is
            // restored when a cooldown finishes.
            _sprite.fillAmount = this.isCdMask ? 0 : 1;

            NotificationCenter.GetInstance().AddEventListener(GameEvent.PLAYFIXEDUPDATA.ToString(), CdUpdate); //启动update
        }

        void OnDestroy()
        {
            NotificationCenter.GetInstance().RemoveEventListener(GameEvent.PLAYFIXEDUPDATA.ToString(), CdUpdate);
        }

        void CdUpdate(Notification obj)
        {
            float time;
            if (obj.param != null)
            {
                // The parameter is the frame interval as an int in milliseconds, with NetFrameRate
                // as the fallback; dividing by 1000 gives seconds, e.g. 30 gives 0.03.
                time = (int)obj.param;
            }
            else
            {
                time = RuntimeGameData.NetFrameRate;
            }
            time = time / 1000;
            int level = 1;
            if (gameManager.GetInstance() != null && canCrazy) //加载阶段没有gameMangaer
            {
                // Level 2 doubles the drain, so a 3-second cooldown takes 1.5 seconds of ticks
                // outside Normal mode.
                level = gameManager.GetInstance().Mode_fsm.State != GameMode.Normal ? 2 : 1;
            }
            if (LockCDTime > 0)
            {
                // While lock time remains, only it drains and the cooldown is frozen. Mathf.Max
                // clamps it to exactly 0, so the animation plays once, on the tick the lock ends.
                LockCDTime = Mathf.Max(0, LockCDTime - time);

                //排序这里只确认结束的时候发下动画，并不断显示效果
                if (LockCDTime == 0)
                {
                    UIAnimationManager.GetInstance().Play(UIAnimationName.USE_PROP_ADD_ENEMY_CD, mtagUserId);
                }
                return;
            }
            if (isCD == false)
                return;

            if (CDTime > 0)
            {
                bEffect = false;
                CDTime = Mathf.Max(0f, CDTime - time * level);

                // Fill grows as time drains, e.g. CDTime 1.5 of 3 gives 0.5.
                _sprite.fillAmount = 1 - CDTime / readonlyCdtime;
                if (Time.timeScale > 1)
                {
                    Debuger.Log(Time.deltaTime);
                }
                if (sendStart)
                {
                    sendStart = false;
                    sendFinish = true;
                    particle.transform.gameObject.SetActive(false);
                    if (isMyCardCD)
                    {

                        NotificationCenter.GetInstance().DispatchEvent(GameEvent.CD_STATE_CHANGE.ToString());

                    }
                }


            }
            else
            {
                // This branch runs once per cooldown, because isCD is set false below and later
                // ticks return early.
                bEffect = true;
                if (sendFinish)
                {
                    sendFinish = false;
                    sendStart = true;
                    particle.transform.gameObject.SetActive(true);
                    if (isMyCardCD)
                    {
                        NotificationCenter.GetInstance().DispatchEvent(GameEvent.CD_STATE_CHANGE.ToString());
                    }

                }
                // Starts the repeating effect loop that lasts until bEffect turns false on the
                // next cooldown's first tick.
                ShowEffect();
                _sprite.fillAmount = this.isCdMask ? 0 : 1;
                isCD = false;
                CDTime = readonlyCdtime;

                SoundManager.Instance.playOneShotSound(SoundManager.SoundEnum.level_sheepRound_End);

            }

        }

        /// <summary>
        /// CD结束粒子效果
        /// </summary>
        public void ShowEffect()
        {

            //2020116有进入，无奈未开始游戏的时候就显示了，这里的isCdMask最准确了
            if (isCdMask)
                return;

            if (!bEffect)
                return;
            // Reschedules itself every 0.7 seconds for non-mask sprites while bEffect holds.
            Invoke("ShowEffect", 0.7f);
        }

        /// <summary>
        /// 放牌的时候会用到
        /// </summary>
        /// <param name="isforce"></param>
        public void ShowEffect(bool isforce)
        {
            if (isCdMask)
            {
                if (!isforce)
                    return;
                // For a mask, only a forced call acts: it plays the TweenScale on the parent,
                // which must have one.
                this.gameObject.transform.parent.GetComponent<TweenScale>().PlayForward();
            }
            else
            {
                if (!bEffect)
                    return;
                particle.transform.gameObject.SetActive(true);

                // Turns the particle on and schedules ShowEffect by name after 1 second to keep
                // the loop going.
                Invoke("ShowEffect", 1);
            }

        }

        /// <summary>
        /// 加上CD
        /// </summary>
        /// <param name="time"></param>
        public void addLockCd(float time, long tagUserId)
        {
            // Lock time adds up across calls, while only the latest target user id is kept for the
            // end animation.
            LockCDTime += time;
            mtagUserId = tagUserId;
        }

        public void CdStart()
        {
            // Before Start has run, _sprite is null and the request is ignored.
            if (_sprite != null)
            {

                startTime = Time.time;
                _sprite.fillAmount = 0;
                isCD = true;
            }
        }

        public bool isCdOver()
        {
            return !isCD && LockCDTime <= 0;
        }
    }
}
