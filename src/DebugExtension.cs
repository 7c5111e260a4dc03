using UnityEngine;

/// <summary>
/// Debug.Log that can be switched off. Logging is on until SetDebug(false), which
/// AdsManager.InitializeAds calls during the SDK start-up.
/// </summary>
public class DebugExtension
{
    static bool isDebug = true;

    public static void SetDebug(bool debug)
    {
        isDebug = debug;
    }

    public static void DebugLog(object message)
    {
        if (isDebug)
        {
            Debug.Log(message);
        }
    }

    public static void DebugLogWarning(string message)
    {
        if (isDebug)
        {
            Debug.LogWarning(message);
        }
    }
}
