/*
 * Keeps one shared registry from event name to a multicast OnNotification delegate and invokes
 * that delegate on dispatch. Adding and removing combine delegates with + and -, so a listener
 * added twice runs twice until it is removed twice. Every DispatchEvent overload ends in the
 * Notification one. An unknown key, or one whose listeners were all removed, dispatches nothing.
 */
using System.Collections.Generic;

namespace UniEventDispatcher
{
    /// <summary>
    /// 消息中心: 按事件名登记监听者并派发消息
    /// </summary>
    public class NotificationCenter
    {
        private static NotificationCenter instance;

        private readonly Dictionary<string, OnNotification> eventListeners = new Dictionary<string, OnNotification>();

        public static NotificationCenter GetInstance()
        {
            if (instance == null)
            {
                instance = new NotificationCenter();
            }
            return instance;
        }

        public void AddEventListener(string eventKey, OnNotification eventListener)
        {
            OnNotification listeners;
            eventListeners.TryGetValue(eventKey, out listeners);
            // A missing key leaves listeners null, and null plus a listener gives just that
            // listener.
            eventListeners[eventKey] = listeners + eventListener;
        }

        public void RemoveEventListener(string eventKey, OnNotification eventListener)
        {
            OnNotification listeners;
            if (eventListeners.TryGetValue(eventKey, out listeners))
            {
                // Removing the last listener stores null under the key instead of deleting it,
                // which is why DispatchEvent checks for null.
                eventListeners[eventKey] = listeners - eventListener;
            }
        }

        public void DispatchEvent(string eventKey)
        {
            DispatchEvent(eventKey, new Notification(null));
        }

        public void DispatchEvent(string eventKey, object param)
        {
            DispatchEvent(eventKey, new Notification(param));
        }

        public void DispatchEvent(string eventKey, Notification notific)
        {
            OnNotification listeners;
            if (eventListeners.TryGetValue(eventKey, out listeners) && listeners != null)
            {
                listeners(notific ?? new Notification(null));
            }
        }
    }
}
