// The engine stand-in: a plain stand-in for Unity's AndroidJavaObject and AndroidJavaClass (no Android here: calls do nothing and answer default values), not Unity.
using System;

namespace UnityEngine
{
    /// <summary>A Java object reached through JNI on Android; here there is no Java side: calls do nothing, answers are default values.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }

        public void Call(string methodName, params object[] args) { }
        public T Call<T>(string methodName, params object[] args) { return default(T); }
        public T Get<T>(string fieldName) { return default(T); }
        public T GetStatic<T>(string fieldName) { return default(T); }
        public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
        public void Dispose() { }
    }

    /// <summary>A Java class reached through JNI on Android; here, as AndroidJavaObject, it does nothing.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
