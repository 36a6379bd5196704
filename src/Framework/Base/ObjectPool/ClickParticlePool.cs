/*
 * Adds nothing of its own and inherits all behaviour from ObjectPool.
 */
using UnityEngine;
using Sky.Privirex;
public class ClickParticlePool : ObjectPool
{

}
