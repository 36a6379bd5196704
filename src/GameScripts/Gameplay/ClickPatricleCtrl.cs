using UnityEngine;

namespace Sky.Privirex
{
    public class ClickPatricleCtrl : MonoBehaviour
    {
        public ClickPatricleCtrl()
            :base()
        {

        }

        public void FreeParticle()
        {
            ClickParticlePool.GetInstance().PushFreeObject(gameObject);
        }
    }
}
