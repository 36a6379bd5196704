/*
 * Wraps one untyped argument that NotificationCenter hands to listeners; param may be null.
 */
namespace UniEventDispatcher
{
    /// <summary>
    /// 消息: 派发给监听者的参数
    /// </summary>
    public class Notification
    {
        public object param;

        public Notification(object param)
        {
            this.param = param;
        }
    }
}
