// Stand-in for UnityEngine (Unity engine): Debug. Lines go to the host's log (StandInPlayer.Log).
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => StandInPlayer.AddLog(message?.ToString() ?? "Null");

        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));

        public static void LogWarning(object message) => StandInPlayer.AddLog("Warning: " + message);

        public static void LogError(object message) => StandInPlayer.AddLog("Error: " + message);
    }
}
