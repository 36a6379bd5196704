/*
 * Lets other code hand one Action to callBack so that the next frame's Update runs it on Unity's
 * main thread.
 */
using UnityEngine;
using System;
namespace Sky.Privirex
{
public class MainThreadCall:MonoBehaviour
{
    static MainThreadCall instance = null;
    public Action callBack;
    public static MainThreadCall GetInstance()
    {
        return instance;
    }

    // Use this for initialization
    void Start()
    {
        instance = this;
        DontDestroyOnLoad(this);
    }
    void OnDestroy()
    {
        instance = null;
    }
    // Update is called once per frame
    void Update()
    {
        // This atomic swap runs each assigned callback at most once.
        Action cb = System.Threading.Interlocked.Exchange(ref callBack, null);
        if (cb != null)
            cb();
    }
}
}
