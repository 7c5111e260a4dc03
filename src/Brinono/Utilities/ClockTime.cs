/*
 * Holds a time span as one count of milliseconds and derives each field from it by division and
 * remainder. Setting Milliseconds shifts that count by the difference and clamps it at zero, so a
 * countdown that subtracts every frame ends at IsTimeOver.
 */
using System;
using UnityEngine;

namespace Brinono.Utilities
{
    /// <summary>
    /// 時間(時:分:秒.毫秒)，可用作倒數計時
    /// </summary>
    [Serializable]
    public class ClockTime
    {
        /// <summary>
        /// 總毫秒數
        /// </summary>
        [SerializeField]
        private long _totalMilliseconds;

        public ClockTime()
        {
        }

        public ClockTime(int hours, int minutes, int seconds, int milliseconds)
        {
            // 1h 2m 3s 4ms gives ((60+2)*60+3)*1000+4 = 3723004; the long literals keep the
            // product from overflowing int.
            _totalMilliseconds = ((hours * 60L + minutes) * 60L + seconds) * 1000L + milliseconds;
        }

        public ClockTime(ClockTime time)
        {
            _totalMilliseconds = time._totalMilliseconds;
        }

        /// <summary>
        /// 毫秒(0~999)，設定時會進位或借位到秒，倒數到0為止
        /// </summary>
        public int Milliseconds
        {
            get
            {
                return (int)(_totalMilliseconds % 1000);
            }
            set
            {
                // 00:10.000 with Milliseconds -= 16 becomes 00:09.984.
                _totalMilliseconds += value - Milliseconds;
                if (_totalMilliseconds < 0)
                {
                    _totalMilliseconds = 0;
                }
            }
        }

        /// <summary>
        /// 秒(0~59)
        /// </summary>
        public int Seconds
        {
            get
            {
                // 3723004 ms is 3723 s, and 3723 % 60 = 3.
                return (int)(_totalMilliseconds / 1000 % 60);
            }
        }

        /// <summary>
        /// 時間是否已到(倒數到0)
        /// </summary>
        public bool IsTimeOver()
        {
            return _totalMilliseconds <= 0;
        }
    }
}
