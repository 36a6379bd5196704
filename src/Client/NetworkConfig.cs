/*
 * Keeps one static instance per closed type T, returned exactly as last passed to SetInstance.
 */
using UnityEngine;

public class Singleton2Mono<T> : MonoBehaviour
{
    private static T instance;

    public static T GetInstance()
    {
        return instance;
    }
    public void SetInstance(T inst)
    {
        instance = inst;
    }
}
