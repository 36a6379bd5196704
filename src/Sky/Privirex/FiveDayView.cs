/*
 * Event codes for the five-day view, holding only Refresh with value 0.
 */
namespace Sky.Privirex
{
    public enum FiveDayViewEvent
    {
        Refresh,
    }
}
