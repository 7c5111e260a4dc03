// Stand-in for UnityEngine (Unity engine): Input and KeyCode. Keys are pressed by the host (StandInPlayer.PressKey).
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Tab = 9,
        Escape = 27,
        Q = 113,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> s_Pending = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> s_Down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => s_Down.Contains(key);

        public static bool anyKeyDown => s_Down.Count > 0;

        public static Vector3 acceleration => Vector3.zero;
    }
}
