/*
 * Keeps this GameObject's particle system moving while timeScale is zero, by stepping it manually
 * with real elapsed time.
 */
using UnityEngine;

/// <summary>
/// 忽略timeScale属性的粒子系统
/// </summary>
public class ParticleIngnoreTime : MonoBehaviour
{

    private ParticleSystem particle;
    private float lasttime;//记录上帧时间
    private float frame;//当前时间-记录上帧时间

    private void Awake()
    {

        particle = this.transform.GetComponent<ParticleSystem>();
    }

    void Start()
    {
        lasttime = Time.realtimeSinceStartup;
    }

    void OnEnable()
    {
        particle.Play();
    }
    void Update()
    {
        // Unscaled seconds since the previous Update, e.g. about 0.016 at 60 fps; lasttime is
        // refreshed every frame, so the step never piles up across frames.
        frame = Time.realtimeSinceStartup - lasttime;
        lasttime = Time.realtimeSinceStartup;
        //timeScale为0时，粒子会停播，只需要在后面加上这句Simulate
        if (Time.timeScale == 0)
            particle.Simulate(frame, false, false);
    }

}
