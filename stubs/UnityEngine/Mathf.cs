// Stand-in for UnityEngine.Mathf (Unity engine): float math helpers with Unity's meanings.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float Rad2Deg = 57.29578f;

        public static float Abs(float f) => Math.Abs(f);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
        public static float Floor(float f) => (float)Math.Floor(f);
        public static int Min(int a, int b) => Math.Min(a, b);

        // t is clamped to [0, 1], as in Unity.
        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

        internal static float Clamp01(float value) => value < 0f ? 0f : (value > 1f ? 1f : value);
    }
}
