/*
 * Event codes for the weekly sign-in view, holding only Refresh with value 0.
 */
namespace Sky.Privirex
{
    public enum WeeklySignedViewEvent
    {
        Refresh,//刷新列表
    }

}
