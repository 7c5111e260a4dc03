using System;
using UnityEngine;

namespace Brinono.Utilities
{
    /// <summary>
    /// 2D的邊界(最小角到最大角的矩形)
    /// </summary>
    [Serializable]
    public struct Border2D
    {
        /// <summary>
        /// 最小的角
        /// </summary>
        public Vector2 MinVector2;

        /// <summary>
        /// 最大的角
        /// </summary>
        public Vector2 MaxVector2;

        /// <summary>
        /// 邊界內兩點的最遠距離(對角線長)
        /// </summary>
        public float maxDistance
        {
            get
            {
                return Vector2.Distance(MinVector2, MaxVector2);
            }
        }
    }
}
