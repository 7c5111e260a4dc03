// Stand-in for UnityEngine (Unity engine): Random, with Unity's ranges (int max exclusive, float max inclusive)
// and a seed the host sets (StandInPlayer.SetSeed).
using System;

namespace UnityEngine
{
    public static class Random
    {
        internal static System.Random s_Rng = new System.Random(0);

        public static int Range(int min, int max)
        {
            if (min < max) return s_Rng.Next(min, max);
            if (min > max) return min - s_Rng.Next(0, min - max);
            return min;
        }

        public static float Range(float min, float max)
        {
            float t = s_Rng.Next(0, (1 << 24) + 1) / (float)(1 << 24);
            return min + (max - min) * t;
        }

        [Obsolete("Use Random.Range instead")]
        public static int RandomRange(int min, int max) => Range(min, max);

        [Obsolete("Use Random.Range instead")]
        public static float RandomRange(float min, float max) => Range(min, max);
    }
}
