// Stand-in for the Umeng analytics SDK (Umeng.Analytics): calls are accepted and logged.
using UnityEngine;

namespace Umeng
{
    public static class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId) =>
            Debug.Log("Umeng: start, app key " + appKey + ", channel " + channelId);

        public static void SetLogEnabled(bool value) => Debug.Log("Umeng: log enabled " + value);

        public static void Event(string eventId) => Debug.Log("Umeng: event " + eventId);

        public static void Event(string eventId, string label) => Debug.Log("Umeng: event " + eventId + " " + label);
    }
}
