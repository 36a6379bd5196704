// Stands in for Umeng's analytics (Umeng.Analytics): every call does nothing.
using System.Collections.Generic;

namespace Umeng
{
    public static class Analytics
    {
        public static void Event(string eventId) { }
        public static void Event(string eventId, string label) { }
        public static void Event(string eventId, Dictionary<string, string> attributes) { }
    }
}
