/*
 * Provides 2D direction math: classifying a vector into one of eight TwoDDirection values, the
 * unit direction between points, Atan2 angles in degrees, rotations about Z, and whether a world
 * point falls inside the screen. The angle overloads all funnel into GetAngle(Vector2), which
 * GetRotation(Vector2) also uses. InScreen relies on Camera.main and the current Screen size.
 */
using Brinono.Defines;
using UnityEngine;

namespace Brinono.Helpers {
    /// <summary> 和2D相關的小幫手 </summary>
    public static class TwoDHelper {
        /// <summary>
        /// 取得二維方向
        /// </summary>
        public static TwoDDirection Get2DDirection(Vector2 normal) {
            // Axis directions need the other component to be exactly 0, while a nonzero component
            // must be at least 0.01 in size. For example, (0,1) gives Upper and (0.7,0.7) gives
            // UpperRight, while (0.005,1) and (0,0) match no branch and give None.
            if (normal.x == 0 && normal.y >= 0.01f) {
                return TwoDDirection.Upper;
            } else if (normal.x >= 0.01f && normal.y >= 0.01f) {
                return TwoDDirection.UpperRight;
            } else if (normal.x >= 0.01f && normal.y == 0) {
                return TwoDDirection.Right;
            } else if (normal.x >= 0.01f && normal.y <= -0.01f) {
                return TwoDDirection.LowerRight;
            } else if (normal.x == 0 && normal.y <= -0.01f) {
                return TwoDDirection.Lower;
            } else if (normal.x <= -0.01f && normal.y <= -0.01f) {
                return TwoDDirection.LowerLeft;
            } else if (normal.x <= -0.01f && normal.y == 0) {
                return TwoDDirection.Left;
            } else if (normal.x <= -0.01f && normal.y >= 0.01f) {
                return TwoDDirection.UpperLeft;
            } else {
                return TwoDDirection.None;
            }
        }

        /// <summary>
        /// 取得2D方向向量
        /// </summary>
        public static Vector2 GetDir(Vector2 selfPos, Vector2 targetPos) {
            // Normalizing a zero difference gives (0,0), so equal points yield no direction.
            return (targetPos - selfPos).normalized;
        }

        /// <summary>
        /// 取得2D方向角
        /// </summary>
        public static float GetAngle(Vector2 from, Vector2 to) {
            Vector2 dir = to - from;
            return GetAngle(dir);
        }

        /// <summary>
        /// 取得2D方向角
        /// </summary>
        public static float GetAngle(Vector2 dir) {
            float result = 0;
            // Atan2 returns -180 to 180 degrees counterclockwise from +X: (1,0) gives 0, (0,1)
            // gives 90, (0,-1) gives -90 and (-1,0) gives 180.
            result = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
            return result;
        }

        /// <summary>
        /// 取得2D方向角
        /// </summary>
        public static float GetAngle(float x, float y) {
            return GetAngle(new Vector2(x, y));
        }

        /// <summary>
        /// 取得2D旋轉
        /// </summary>
        public static Quaternion GetRotation(Vector2 dir) {
            Quaternion result = Quaternion.identity;
            float angle = GetAngle(dir);
            // Rotating about Z by this angle turns the local +X axis to point along dir.
            result = Quaternion.Euler(new Vector3(0, 0, angle));
            return result;
        }

        /// <summary>
        /// 取得2D旋轉
        /// </summary>
        public static Quaternion GetRotation(float angle) {
            Quaternion result = Quaternion.Euler(new Vector3(0, 0, angle));
            return result;
        }

        /// <summary>
        /// 是否在螢幕內
        /// </summary>
        public static bool InScreen(Vector2 worldPos) {
            // An empty RectOffset has zero margins, so the test covers the full screen.
            return InScreen(worldPos, new RectOffset());
        }

        /// <summary>
        /// 是否在螢幕內(有偏移值)
        /// </summary>
        public static bool InScreen(Vector2 worldPos, RectOffset offset) {
            // The offset narrows the accepted pixel rectangle from each side, and points exactly
            // on an edge count as inside. On an 800-pixel-wide screen with left 10 and right 20, x
            // must lie in 10..780.
            float maxX = Screen.width - offset.right;
            float maxY = Screen.height - offset.top;
            Vector3 screenPos = Camera.main.WorldToScreenPoint(worldPos);

            if (screenPos.x > maxX) {
                return false;
            } else if (screenPos.x < offset.left) {
                return false;
            } else if (screenPos.y > maxY) {
                return false;
            } else if (screenPos.y < offset.bottom) {
                return false;
            }

            return true;
        }
    }
}
