/*
 * While the mouse button or a finger is held down, spawns a fading particle at the pointer's world
 * position, at most once per 0.2 seconds. Each particle is popped from the shared
 * ClickParticlePool singleton and its alpha tween is restarted.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class ClickParticle : MonoBehaviour
    {
        private float lastClickTime = 0f;
        private float curClickTime = 0f;

        void Awake()
        {
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            //有手指或鼠标按下时
            if (Input.GetMouseButton(0))
            {
                // The gap is scaled by 10 and compared with 2, so a particle appears only when
                // more than 0.2 s have passed since the last one; a gap of 0.15 s gives 1.5, so
                // nothing spawns.
                curClickTime = Time.time;
                //按下时间导致点击不连续
                if ((curClickTime - lastClickTime) * 10f > 2f)
                {
                    lastClickTime = curClickTime;

                    // mousePosition.z is 0, so z becomes the pointer's distance in front of the
                    // main camera, which is 10 for a camera at z = -10. This maps the click onto
                    // the z = 0 plane, where the particle is then placed.
                    Vector3 point = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z - Camera.main.gameObject.transform.position.z);
                    Vector3 realPoint = Camera.main.ScreenToWorldPoint(point);
                    GameObject particle = Singleton<ClickParticlePool>.GetInstance().PopFreeObject(true);
                    particle.transform.position = new Vector3(realPoint.x, realPoint.y, 0);
                    // A pooled object may have faded already, so its tween is rewound before it
                    // plays.
                    particle.GetComponent<TweenAlpha>().ResetToBeginning();
                    particle.GetComponent<TweenAlpha>().PlayForward();

                }

            }
        }

        void OnDestroy()
        {
        }
    }
}
