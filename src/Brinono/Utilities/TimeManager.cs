using UnityEngine;

namespace Brinono.Utilities
{
    /// <summary>
    /// 和遊戲時間相關的管理
    /// </summary>
    public static class TimeManager
    {
        /// <summary>
        /// 每幀經過的秒數, 不受遊戲內時間影響
        /// </summary>
        public static float UnScaleDeltaTime
        {
            get
            {
                return Time.unscaledDeltaTime;
            }
        }
    }
}
