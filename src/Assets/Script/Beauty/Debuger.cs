/*
 * Static logging helpers. Log, LogWarning and LogError pass messages to Unity's Debug console, and
 * LogFile writes a JSON record with the local time, the message and the current stack trace to a
 * per-tag file under persistentDataPath.
 */
using System;
using System.IO;
using UnityEngine;

namespace Sky.Privirex
{
    /// <summary>
    /// 日志: 输出到 Unity 的 Debug; LogFile 把一条 FileLog 追加到 persistentDataPath 下以 tag 命名的文件
    /// </summary>
    public static class Debuger
    {
        public static void Log(object message)
        {
            Debug.Log(message);
        }

        public static void LogWarning(object message)
        {
            Debug.LogWarning(message);
        }

        public static void LogError(object message)
        {
            Debug.LogError(message);
        }

        public static void LogFile(string tag, string message)
        {
            FileLog log = new FileLog { nowtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), message = message, track = Environment.StackTrace };
            // The file is appended to, or created if missing, and each record ends with a newline,
            // giving one JSON object per line.
            File.AppendAllText(Path.Combine(Application.persistentDataPath, tag + ".log"), JsonUtility.ToJson(log) + "\n");
        }
    }
}
