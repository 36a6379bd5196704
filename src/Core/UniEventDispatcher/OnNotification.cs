/*
 * Callback signature for listeners that receive a dispatched Notification object.
 */
namespace UniEventDispatcher
{
    public delegate void OnNotification(Notification notific);
}
