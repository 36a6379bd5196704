/*
 * Slows a sprite animation to a stop to end a round. stop lowers framesPerSecond by one every 0.1
 * seconds by invoking itself again. At zero, it swaps the sprite to the prop icon for the match's
 * headId and calls onRoundEnd. restart sets the rate back to 24.
 */
using UnityEngine;

/// <summary>
/// 回合效果
/// </summary>

namespace Sky.Privirex
{
    public class matchRound : MonoBehaviour
    {
        private static matchRound instance;        
        public System.Action onRoundEnd;

        /// <summary>
        /// The instance is assigned when the component is constructed. GetInstance only searches
        /// the scene when that reference is missing or destroyed.
        /// </summary>
        matchRound()
        {
            instance = this;
        }

        public static matchRound GetInstance()
        {
            if (!instance)
            {
                instance = FindObjectOfType(typeof(matchRound)) as matchRound;
                if (!instance)
                    Debuger.LogError("There needs to be one active gameManager script on a GameObject in your scene");
            }

            return instance;
        }
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        public void stop()
        {
            if (gameObject.GetComponent<UISpriteAnimation>().framesPerSecond == 0)
            {
                gameObject.GetComponent<UISprite>().spriteName = SkyTools.getPropIcon(MatchView.Instance.playInfo.headId);
                // onRoundEnd must be assigned before the rate reaches zero. Starting from 24, this
                // takes 24 steps, about 2.4 seconds.
                onRoundEnd();
            }
            else
            {
                gameObject.GetComponent<UISpriteAnimation>().framesPerSecond--;
                Invoke("stop", 0.1f);
            }
        }

        public void restart() {
            gameObject.GetComponent<UISpriteAnimation>().framesPerSecond = 24;
        }        
    }
}
