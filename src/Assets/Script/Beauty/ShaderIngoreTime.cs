/*
 * Every frame, writes a time vector into the shader property _RealTime. It uses the UITexture's
 * material when that component is present, and otherwise the Renderer's material.
 */
using UnityEngine;

public class ShaderIngoreTime : MonoBehaviour
{

    Material mat;
    UITexture tex;
    Vector4 timeVec;

    void Awake()
    {
        tex = this.transform.GetComponent<UITexture>();
        mat = tex == null ? this.transform.GetComponent<Renderer>().material : tex.material;
    }

    void Update()
    {
        // Real time since startup is not affected by Time.timeScale; at 40 s the vector is (2, 40,
        // 80, 120).
        float time = Time.realtimeSinceStartup;
        timeVec.x = time/20f;
        timeVec.y = time;
        timeVec.z = time * 2;
        timeVec.w = time * 3;
        mat.SetVector("_RealTime", timeVec);
        if (tex != null)
        {
            tex.enabled = false;
            tex.enabled = true;
        }
    }
}
