/*
 * Returns its own game object to the shared ClickParticlePool when FreeParticle is called, so the
 * pool can hand it out again.
 */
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
            Singleton<ClickParticlePool>.GetInstance().PushFreeObject(gameObject);
        }
    }
}
