/*
 * Serializable record holding a timestamp, a message and trace text as strings.
 */
using System;
using UnityEngine;

namespace Sky.Privirex
{
    [Serializable]
    public class FileLog
    {
        public string nowtime;
        public string message;
        public string track;
    }
}
