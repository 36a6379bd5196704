using UnityEngine;
public class ClickParticlePool : ObjectPool
{

}
