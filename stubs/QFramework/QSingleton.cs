// Stands in for QFramework's QSingleton<T> and the QLog.LogData type: a lazily made single instance.
using System;
using System.Reflection;

namespace QFramework
{
    public abstract class QSingleton<T> where T : QSingleton<T>
    {
        static T instance;
        static readonly object gate = new object();

        protected QSingleton() { }

        /// <summary>The single instance, made on first access through T's non-public parameterless constructor.</summary>
        public static T Instance
        {
            get
            {
                if (instance != null) return instance;
                lock (gate)
                {
                    if (instance == null)
                    {
                        var ctor = typeof(T).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                        if (ctor == null) throw new InvalidOperationException("QSingleton<" + typeof(T).Name + ">: a non-public parameterless constructor is required");
                        instance = (T)ctor.Invoke(null);
                    }
                }
                return instance;
            }
        }
    }

    public static class QLog
    {
        public class LogData
        {
            public string Log;
            public string Track;
            public UnityEngine.LogType Level;
        }
    }
}
