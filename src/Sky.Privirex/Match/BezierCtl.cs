/*
 * Flies this object along a curve from the local origin to a random point, then lets it fall.
 * ShowBezier builds a four-point Bezier toward a random x and starts StartDraw, which re-invokes
 * itself every 0.01 s to step the position along the curve and plays the particle when done.
 * FixedUpdate adds speed plus growing gravity each physics step until y drops to -417. Start
 * registers DestroyBezier for the "DestroyBezierObj" notification.
 */
using UnityEngine;
using UniEventDispatcher;

namespace Sky.Privirex
{
    public class BezierCtl : MonoBehaviour
    {
        private int index = 1;

        public Bezier myBezier;

        public UISprite pic;

        public ParticleSystem finalParticle;

        public float ShotSpeed = 10.0f;

        private float time = 1.0f;

        public Vector3 pointA, pointB;
        public float g = -10;


        private Vector3 speed, Gravity;
        private Vector3 currentAngle;
        private float dTime;
        private bool isStart;

        // Use this for initialization
        void Start()
        {
            NotificationCenter.GetInstance().AddEventListener("DestroyBezierObj", DestroyBezier);
            Gravity = Vector3.zero;
        }

        // Update is called once per frame
        void Update()
        {
        }

        void FixedUpdate()
        {
            if (isStart)
            {
                // dTime keeps growing, so Gravity.y grows linearly: with g = -10, after 0.5 s
                // total it is -5.
                Gravity.y = g * (dTime += Time.fixedDeltaTime);
                transform.localPosition += (speed + Gravity) * Time.fixedDeltaTime;
            }
            if (transform.localPosition.y <= -417)
            {
                isStart = false;
            }
        }

       public void ShowBezier(int xMin, int xMax, int yMin, int yMax, int f)
        {
            long tick = System.DateTime.Now.Ticks;
            // The seed ORs the low and high 32 bits of the tick count.
            System.Random ran = new System.Random((int)(tick & 0xffffffffL) | (int)(tick >> 32));


            // The sign of f sets the direction: with xMax 300, f -1 and Next giving 120, randomx
            // is -120 and the else branch runs. A randomx of 0 also takes the else branch.
            int randomx = ran.Next(0, xMax) * f;
            // StartDraw increments before sampling, so the steps run t = 0.02 to 0.99 and index
            // 100 plays the particle.
            index = 1;
            this.transform.localPosition = new Vector3(0, 0f, 0f);
            this.gameObject.SetActive(true);
            int halfMaxX = System.Math.Abs(xMax) / 2;
            int quanterY = System.Math.Abs(yMax - yMin) / 4;
            Vector3 controlPoint1, controlPoint2;
            if (randomx > 0)
            {
                controlPoint1 = new Vector3(100, 100, 0);
                controlPoint2 = new Vector3(randomx, yMax + 173.2f, 0);
            }
            else
            {
                controlPoint1 = new Vector3(-100, 100, 0);
                controlPoint2 = new Vector3(randomx, yMax + 173.2f, 0);
            }


            myBezier = new Bezier(new Vector3(0, 0 , 0), controlPoint1, controlPoint2, new Vector3(randomx, yMax, 0));
            StartDraw();
            isStart = true;
        }

        private void StartDraw()
        {
            index++;
            if (index >= 100) {
                finalParticle.Play();
                return;
            }
            Vector3 vector3 = myBezier.GetPointAtTime((float)(index * 0.01));
            transform.localPosition = vector3;
            this.Invoke("StartDraw", 0.01f);
        }

        void DestroyBezier(Notification notific)
        {
            // Unity's overloaded null check is false once the component is destroyed, so a late
            // notification does nothing.
            if(this != null)
            {
                finalParticle.Stop();
                Destroy(this.gameObject);
            }
            
        }
    }
}
