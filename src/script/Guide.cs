/*
 * Holds static guide flags and stores an int guide-UI setting in player prefs under
 * bGuideUIActive, defaulting to 1.
 */
using UnityEngine;
using Sky.Privirex;

public class Guide : MonoBehaviour {

    private static Guide Instance;
    /// <summary>
    /// Each call overwrites the static Instance with this component.
    /// </summary>
    public Guide GetInstance()
    {
        Instance = this;
        return Instance;
    }
    public static int guideLevel=0;
    public static bool bGuideLevel = false;

    public static int getGuideUIActive()
    {
       return PlayerPrefsManager.getVal<int>("bGuideUIActive", 1);
    }

    public static void setGuideUIActive(int b)
    {
        PlayerPrefsManager.setVal<int>("bGuideUIActive", b);
    }
}
