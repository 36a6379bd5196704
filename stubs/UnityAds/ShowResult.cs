// Stands in for Unity Ads' ShowResult (UnityEngine.Advertisements): the game only reads its three values; nothing here shows an ad.
namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Failed,
        Skipped,
        Finished
    }
}
