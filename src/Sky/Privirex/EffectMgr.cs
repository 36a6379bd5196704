using System.Collections.Generic;
using MonsterLove.StateMachine;

namespace Sky.Privirex
{
    public class EffectMgr : UnityEngine.MonoBehaviour
    {

        /// <summary>
        /// Unity serializes this public field, so its contents come from the Inspector; Start and
        /// Update do nothing.
        /// </summary>
        public List<UnityEngine.GameObject> effect;

        /** Use this for initialization */
        void Start()
        {

        }

        /** Update is called once per frame */
        void Update()
        {

        }
    }

}
