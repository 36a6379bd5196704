/*
 * Runs a callback once, on a new GameObject kept across scene loads: the coroutine started in
 * Start waits until the condition holds, or one frame when none is given, then calls the action
 * and destroys the object.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Sky.Privirex
{
    public class Alarm : MonoBehaviour
    {

        private Action AlarmAction;
        private Func<bool> Condition;

        // Use this for initialization
        void Start()
        {
            StartCoroutine(LoopAlarm());
        }

        public static void SetAlarmAction(Action action, Func<bool> Condition)
        {
            GameObject Alarm = new GameObject();
            Alarm.name = "__Alarm";
            DontDestroyOnLoad(Alarm);
            var alarm = Alarm.AddComponent<Alarm>();
            // Start runs after AddComponent returns, so these fields are set before the coroutine
            // reads them.
            alarm.AlarmAction = action;
            alarm.Condition = Condition;
        }


        IEnumerator LoopAlarm()
        {
            if (null != Condition)
            {
                yield return new WaitUntil(Condition);
            }
            else
            {
                yield return null;
            }
            if (null != AlarmAction) AlarmAction();
            Destroy(gameObject);
        }
    }
}
