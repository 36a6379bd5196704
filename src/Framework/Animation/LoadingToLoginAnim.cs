/*
 * Plays the transition from loading to login. Start begins the background music and fades car_bg
 * out. It also plays the car tween, and the end of that tween starts a coroutine. The coroutine
 * widens the panel's clip region until it is fully open and then plays the Login tween.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Sky.Privirex
{
public class LoadingToLoginAnim:MonoBehaviour {
    public UIPanel panel;

    public UIPlayTween Login;

    public TweenPosition tp_car;

    public GameObject car_bg;

    float sec = 0.5f;

    float maxRegion = 8000;

    void Start()
    {
        Debuger.LogError("LoadingToLoginAnim Start");

        SoundManager.Instance.playBgSound(SoundManager.SoundEnum.main, 0.4f);

        tp_car.onFinished.Clear();
        tp_car.onFinished.Add(new EventDelegate(() => {
            StartCoroutine(StartOpenMask());
        }));
        this.tp_car.enabled = true;
        this.tp_car.PlayForward();

        TweenAlpha.Begin(car_bg, 0.5f, 0);
    }

    IEnumerator StartOpenMask()
    {
        float Timer = Time.time;
        // The starting width is also used as the starting height, so both sides of the clip grow
        // from the same value.
        float OldValue = this.panel.baseClipRegion.z;
        while (true)
        {
            yield return new WaitForEndOfFrame();

            Vector4 temp = panel.baseClipRegion;
            // The fraction runs from 0 to 1 over sec seconds. For example, with an old width of
            // 1000, 0.25 s gives 0.5 and a size of 4500. Lerp clamps the fraction, so the last
            // frame sets exactly 8000.
            float MaskValue = (Time.time - Timer) / sec;
            float Result = Mathf.Lerp(OldValue, maxRegion, MaskValue);
            temp.z = Result;
            temp.w = Result;
            this.panel.baseClipRegion = temp;

            // The check runs after the region is applied, which lets the fully open size show
            // before Login plays.
            if (MaskValue >= 1)
            {
                Debuger.LogError("LoadingToLoginAnim StartOpenMask");
                OnOpenMaskEnd();
                yield break;
            }
        }
    }

    public void OnOpenMaskEnd() {
        Debuger.LogError("LoadingToLoginAnim OnOpenMaskEnd");
        Login.Play(true);
    }
}
}
