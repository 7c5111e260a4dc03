// Stand-in for UnityEngine (Unity engine): Time. Simulated time, advanced only by the stand-in's player loop.
namespace UnityEngine
{
    public static class Time
    {
        internal static double s_Time, s_UnscaledTime;     // kept in double so long runs do not drift
        internal static float s_DeltaTime, s_UnscaledDeltaTime;
        internal static float s_TimeScale = 1f;

        public static float time => (float)s_Time;
        public static float deltaTime => s_DeltaTime;
        public static float unscaledDeltaTime => s_UnscaledDeltaTime;

        public static float timeScale
        {
            get => s_TimeScale;
            set => s_TimeScale = value < 0f ? 0f : value;
        }
    }
}
