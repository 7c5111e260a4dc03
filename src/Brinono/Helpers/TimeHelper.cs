using UnityEngine;

namespace Brinono.Helpers {
    /// <summary> 和時間相關的小幫手 </summary>
    public static class TimeHelper {
        /// <summary> 回傳每幀經過的毫秒數(乘了1000) </summary>
        /// <remarks> time.deltaTime * 1000 </remarks>
        public static int DeltaTime2MilliSecond {
            get {
                // Truncated: a frame of 0.0166 s gives 16, and a time scale of 0 gives 0.
                return (int)(Time.deltaTime * 1000);
            }
        }

        /// <summary> 回傳每幀經過的毫秒數(乘了1000), 不受遊戲內時間影響 </summary>
        /// <remarks> time.deltaTime * 1000 </remarks>
        public static int UnscaleDeltaTime2MilliSecond {
            get {
                // Not scaled by Time.timeScale, so it keeps counting while game time is stopped.
                return (int)(Time.unscaledDeltaTime * 1000);
            }
        }
    }
}
