/*
 * Destroys its GameObject once the first particle system found on it or below it stops playing; if
 * none is found, nothing happens.
 */
using UnityEngine;

namespace Sky.Privirex
{
    public class ParticleDestroy : MonoBehaviour
    {
        private ParticleSystem particle;

        private void Start()
        {
            particle = transform.GetComponentInChildren<ParticleSystem>();
        }

        private void Update()
        {
            if (particle != null)
            {
                // 如果粒子已经结束，那么销毁
                if (particle.isStopped || !particle.isPlaying)
                {
                    Destroy(gameObject);
                }
            }
        }

    }

}
