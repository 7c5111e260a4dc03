/*
 * Wraps UnityEngine.Random into typed draws: numbers, vectors, directions, rotations, enum values,
 * booleans, colors, and positions on screen or inside a Border2D. Most methods funnel into the two
 * RandomValue overloads, so one range rule holds throughout: int draws exclude max and float draws
 * include it. Screen-based helpers read Camera.main and Screen at call time. The loops keep
 * drawing until a vector is nonzero or a point is far enough from a target. All draws share
 * Unity's global random state.
 */
using Brinono.Utilities;
using UnityEngine;

namespace Brinono.Helpers {
    /// <summary> 和隨機亂數相關的小幫手 </summary>
    public static class RandomHelper {
        /// <summary> 範圍內取亂數 </summary>
        public static int RandomValue(int min, int max) {
            int result = 0;
            // Unity's int Random.Range excludes max, so (1, 101) yields 1 to 100.
            result = Random.Range(min, max);
            return result;
        }

        /// <summary> 範圍內取亂數 </summary>
        public static float RandomValue(float min, float max) {
            float result = 0;
            // The float overload includes both ends, so (0, 1) can return exactly 1.
            result = Random.Range(min, max);
            return result;
        }

        /// <summary> 取亂數向量(XY相同) </summary>
        public static Vector2 RandomVector2(float min, float max) {
            // One draw fills both axes, so the result lies on the diagonal; (1, 3) might give
            // (2.4, 2.4).
            float newValue = RandomValue(min, max);
            Vector2 result = new Vector2(newValue, newValue);
            return result;
        }

        /// <summary> 取亂數向量 </summary>
        public static Vector2 RandomVector2(Vector2 min, Vector2 max) {
            return RandomVector2(min.x, min.y, max.x, max.y);
        }

        /// <summary> 取亂數向量 </summary>
        public static Vector2 RandomVector2(float minX, float minY, float maxX, float maxY) {
            Vector2 result = Vector2.zero;
            result.x = RandomValue(minX, maxX);
            result.y = RandomValue(minY, maxY);
            return result;
        }

        /// <summary> 取整數亂數向量(XY相同) </summary>
        public static Vector2 RandomVector2Int(int min, int max) {
            // The int draw excludes max, so (0, 3) gives (0,0), (1,1) or (2,2), stored as floats.
            float newValue = RandomValue(min, max);
            Vector2 result = new Vector2(newValue, newValue);
            return result;
        }

        /// <summary> 取整數亂數向量 </summary>
        public static Vector2 RandomVector2Int(Vector2 min, Vector2 max) {
            // Casting truncates toward zero before the exclusive int draw, so a bound of 2.9
            // becomes 2 and -1.5 becomes -1.
            return RandomVector2Int((int)min.x, (int)min.y, (int)max.x, (int)max.y);
        }

        /// <summary> 取整數亂數向量 </summary>
        public static Vector2 RandomVector2Int(int minX, int minY, int maxX, int maxY) {
            Vector2 result = Vector2.zero;
            // Each axis is drawn independently, with max excluded on both.
            result.x = RandomValue(minX, maxX);
            result.y = RandomValue(minY, maxY);
            return result;
        }

        /// <summary> 取亂數向量(XYZ相同) </summary>
        public static Vector3 RandomVector3(float min, float max) {
            // One draw is shared by all three axes, as in RandomVector2(float, float).
            float newValue = RandomValue(min, max);
            Vector3 result = new Vector3(newValue, newValue, newValue);
            return result;
        }

        /// <summary> 取亂數向量 </summary>
        public static Vector3 RandomVector3(Vector3 min, Vector3 max) {
            return RandomVector3(min.x, min.y, min.z, max.x, max.y, max.z);
        }

        /// <summary> 取亂數向量 </summary>
        public static Vector3 RandomVector3(float minX, float minY, float minZ, float maxX, float maxY, float maxZ) {
            Vector3 result = Vector3.zero;
            result.x = RandomValue(minX, maxX);
            result.y = RandomValue(minY, maxY);
            result.z = RandomValue(minZ, maxZ);
            return result;
        }

        /// <summary> 取整數亂數向量(XYZ相同) </summary>
        public static Vector3 RandomVector3Int(int min, int max) {
            // One int draw is copied to all three axes; (0, 2) gives (0,0,0) or (1,1,1).
            float newValue = RandomValue(min, max);
            Vector3 result = new Vector3(newValue, newValue, newValue);
            return result;
        }

        /// <summary> 取整數亂數向量 </summary>
        public static Vector3 RandomVector3Int(Vector3 min, Vector3 max) {
            // Components are truncated to int, as in the Vector2 overload.
            return RandomVector3Int((int)min.x, (int)min.y, (int)min.z, (int)max.x, (int)max.y, (int)max.z);
        }

        /// <summary> 取整數亂數向量 </summary>
        public static Vector3 RandomVector3Int(int minX, int minY, int minZ, int maxX, int maxY, int maxZ) {
            Vector3 result = Vector3.zero;
            result.x = RandomValue(minX, maxX);
            result.y = RandomValue(minY, maxY);
            result.z = RandomValue(minZ, maxZ);
            return result;
        }

        /// <summary> 取2D亂數方向 </summary>
        public static Vector2 RandomDirection2D() {
            Vector2 result = Vector2.zero;
            // Normalizing (0,0) would give a zero vector, so the draw repeats until some component
            // is nonzero. The point comes from the square -1..1 on both axes and is then scaled to
            // length 1.
            while (result.Equals(Vector2.zero)) {
                result = RandomVector2(new Vector2(-1, -1), new Vector2(1, 1));
            }
            return result.normalized;
        }

        /// <summary> 取2D亂數向上方向 </summary>
        /// <remarks> 在可以旋轉360的狀況下不會取到向下方向 </remarks>
        public static Vector2 RandomDirection2DUp() {
            Vector2 result = Vector2.zero;
            while (result.Equals(Vector2.zero)) {
                // y is drawn from 0 to 1, so the direction never points below the horizontal; for
                // example, (-0.6, 0.8) is kept as is.
                result = RandomVector2(new Vector2(-1, 0), new Vector2(1, 1));
            }
            return result.normalized;
        }

        /// <summary> 取2D亂數向左方向 </summary>
        /// <remarks> 在可以旋轉360的狀況下不會取到向右方向 </remarks>
        public static Vector2 RandomDirection2DLeft() {
            Vector2 result = Vector2.zero;
            while (result.Equals(Vector2.zero)) {
                result = RandomVector2(new Vector2(0, 1), new Vector2(-1, -1));
            }
            return result.normalized;
        }

        /// <summary> 取2D亂數向右方向 </summary>
        /// <remarks> 在可以旋轉360的狀況下不會取到向左方向 </remarks>
        public static Vector2 RandomDirection2DRight() {
            Vector2 result = Vector2.zero;
            while (result.Equals(Vector2.zero)) {
                result = RandomVector2(new Vector2(0, 1), new Vector2(1, -1));
            }
            return result.normalized;
        }

        /// <summary> 取2D亂數向下方向 </summary>
        /// <remarks> 在可以旋轉360的狀況下不會取到向上方向 </remarks>
        public static Vector2 RandomDirection2DBottom() {
            Vector2 result = Vector2.zero;
            while (result.Equals(Vector2.zero)) {
                result = RandomVector2(new Vector2(-1, 0), new Vector2(1, -1));
            }
            return result.normalized;
        }

        /// <summary> 取2D亂數旋轉 </summary>
        public static Quaternion RandomRotation2D() {
            Quaternion result = Quaternion.identity;
            // Only the Z Euler angle is drawn, from 0 to 360 inclusive; X and Y stay 0, so the
            // rotation spins within the XY plane.
            result = Quaternion.Euler(RandomVector3(new Vector3(0, 0, 0), new Vector3(0, 0, 360)));
            return result;
        }

        /// <summary> 取2D亂數旋轉 </summary>
        public static Quaternion RandomRotation2D(float angle, float angle2) {
            Quaternion result = Quaternion.identity;
            // angle and angle2 bound the Z angle in degrees, so (-30, 30) tilts up to 30 degrees
            // either way.
            result = Quaternion.Euler(RandomVector3(new Vector3(0, 0, angle), new Vector3(0, 0, angle2)));
            return result;
        }

        /// <summary> 取3D亂數方向 </summary>
        public static Vector3 Random3DDirection() {
            Vector3 result = Vector3.zero;
            while (result.Equals(Vector3.zero)) {
                // Uses the same zero-rejection as the 2D version, drawing from the cube -1..1 on
                // each axis.
                result = RandomVector3(new Vector3(-1, -1, -1), new Vector3(1, 1, 1));
            }
            return result.normalized;
        }

        /// <summary> 取3D亂數旋轉 </summary>
        public static Quaternion Random3DRotation() {
            Quaternion result = Quaternion.identity;
            // Each Euler axis gets its own draw from 0 to 360.
            result = Quaternion.Euler(RandomVector3(new Vector3(0, 0, 0), new Vector3(360, 360, 360)));
            return result;
        }

        /// <summary> 隨機產生1或-1 </summary>
        public static int RandomRotateDir() {
            // At even odds, 1 and -1 come up equally often.
            bool right = RandomBool(0.5f);

            if (right == true)
                return 1;

            return -1;
        }

        /// <summary>
        /// 列舉取亂數(包含錯誤的那個FIELD)
        /// </summary>
        public static T RandomEnum<T>() {
            // A non-enum T returns default(T) without throwing.
            if (typeof(T).IsEnum == false) {
                return default(T);
            }

            // The int draw excludes length, so indices run from 0 to length-1 in GetValues order;
            // with four members, indices 0 to 3 are equally likely.
            System.Array allValues = System.Enum.GetValues(typeof(T));
            int length = allValues.Length;
            int randomValue = RandomValue(0, length);
            T result = (T)allValues.GetValue(randomValue);
            return result;
        }

        /// <summary>
        /// 列舉取亂數(不包含錯誤的那個FIELD)
        /// </summary>
        public static T RandomEnumIgnoreFirst<T>() {
            if (typeof(T).IsEnum == false) {
                return default(T);
            }

            System.Array allValues = System.Enum.GetValues(typeof(T));
            int length = allValues.Length;
            // Starting the draw at 1 skips the first entry in GetValues order; with four members,
            // only indices 1 to 3 are possible.
            int randomValue = RandomValue(1, length);
            T result = (T)allValues.GetValue(randomValue);
            return result;
        }

        /// <summary> 隨機真假(或是正負1), true佔幾成, 值為0 - 1 </summary>
        public static bool RandomBool(float trueRatio = 0.5f) {
            // The ratio becomes a percent and is compared with a whole number from 1 to 100. A
            // ratio of 0.5 gives 50, so draws 1..50 return true, which is 50 of 100 outcomes. A
            // ratio of 0 never returns true and 1 always does. A ratio of 0.255 gives 25.5, so 25
            // outcomes pass.
            float realRatio = 100f * trueRatio;
            int randomValue = RandomValue(1, 101);

            if (randomValue <= realRatio)
                return true;

            return false;
        }

        /// <summary> 隨機顏色 </summary>
        public static Color RandomColor() {
            // The three-argument Color constructor sets alpha to 1, so the color is opaque.
            Color result = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f));
            return result;
        }

        /// <summary> 隨機顏色 </summary>
        public static Color RandomColor(Color color1, Color color2) {
            float r1 = color1.r;
            float g1 = color1.g;
            float b1 = color1.b;
            float a1 = color1.a;
            float r2 = color2.r;
            float g2 = color2.g;
            float b2 = color2.b;
            float a2 = color2.a;
            // Each channel, alpha included, is drawn independently between the two colors' values,
            // so the result need not lie on the line between them.
            Color result = new Color(RandomValue(r1, r2), RandomValue(g1, g2), RandomValue(b1, b2), RandomValue(a1, a2));
            return result;
        }

        /// <summary> 隨機取螢幕內2D位置 </summary>
        public static Vector2 RandomPosition2DInScreen() {
            // The bottom-left and top-right pixels are mapped to world space through Camera.main,
            // and the point is drawn in the rectangle between them; the Vector2 conversion drops
            // z.
            Vector2 leftBottom = Camera.main.ScreenToWorldPoint(new Vector3(0, 0, 0));
            Vector2 rightTop = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0));
            Vector2 result = RandomVector2(leftBottom, rightTop);
            return result;
        }

        /// <summary> 隨機取螢幕內2D位置 </summary>
        public static Vector2 RandomPosition2DInScreen(Vector2 size) {
            // size is in screen pixels, and each corner moves inward by half of it; size (100, 50)
            // shifts the corners 50 pixels horizontally and 25 vertically before conversion to
            // world space.
            Vector2 leftBottom = Camera.main.ScreenToWorldPoint(new Vector3(size.x / 2, size.y / 2, 0));
            Vector2 rightTop = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - size.x / 2, Screen.height - size.y / 2, 0));
            Vector2 result = RandomVector2(leftBottom, rightTop);
            return result;
        }

        /// <summary> 隨機取螢幕內2D位置(和&lt指定位置) </summary>
        public static Vector2 RandomPosition2DInScreenAwayFromTarget(Vector2 size, Vector2 targetPos, float distance) {
            Vector2 result = Vector2.zero;
            // Points are redrawn until one lies at least distance from targetPos. The loop has no
            // cap, so the distance must be reachable from some point in the allowed area.
            do {
                result = RandomPosition2DInScreen(size);
            } while (Vector2.Distance(result, targetPos) < distance);
            return result;
        }

        /// <summary> 隨機取範圍內2D位置 </summary>
        public static Vector2 RandomPosition2DInBorder(Border2D border) {
            // Delegates with zero offset and, through the next overload, zero size.
            return RandomPosition2DInBorder(border, Vector2.zero);
        }

        /// <summary> 隨機取範圍內2D位置(和&lt指定位置) </summary>
        public static Vector2 RandomPosition2DInBorderAwayFromTarget(Border2D border, Vector2 targetPos, float distance) {
            Vector2 result = Vector2.zero;
            float maxDistance = border.maxDistance;
            // distance is capped at border.maxDistance before the loop; for example, 10 with a
            // maxDistance of 6 becomes 6.
            distance = distance > maxDistance ? maxDistance : distance;

            do {
                result = RandomPosition2DInBorder(border);
            } while (Vector2.Distance(result, targetPos) < distance);

            return result;
        }

        /// <summary> 隨機取範圍內2D位置(根據邊界Offset) </summary>
        public static Vector2 RandomPosition2DInBorder(Border2D border, Vector2 offset) {
            return RandomPosition2DInBorder(border, offset, Vector2.zero);
        }

        /// <summary> 隨機取範圍內2D位置(根據邊界Offset並留空間), size應為半徑 </summary>
        public static Vector2 RandomPosition2DInBorder(Border2D border, Vector2 offset, Vector2 size) {
            // offset shifts both corners, and size, taken as a half extent, pulls each side
            // inward. With MinVector2 (0,0), MaxVector2 (10,10), offset (1,0) and size (2,2), x is
            // drawn from 3 to 9 and y from 2 to 8.
            Vector2 leftTop = border.MinVector2 + offset;
            leftTop.x += size.x;
            leftTop.y += size.y;
            Vector2 rightBottom = border.MaxVector2 + offset;
            rightBottom.x -= size.x;
            rightBottom.y -= size.y;

            Vector2 result = RandomVector2(leftTop, rightBottom);
            return result;
        }

        /// <summary> 隨機取螢幕邊2D位置(貼緊螢幕)</summary>
        public static Vector2 RandomPosition2DInScreenEdge() {
            // Zero size and zero offsets put the point exactly on a screen edge.
            return RandomPosition2DInScreenEdge(Vector2.zero, 0, 0, 0, 0);
        }

        /// <summary> 隨機取螢幕邊緣2D位置(xy74) </summary>
        public static Vector2 RandomPosition2DInScreenEdge(Vector2 size, float topOffset, float rightOffset, float bottomOffset, float leftOffset) {
            // Bounds are in screen pixels, not world units. Half of size keeps the object inside.
            // Left and bottom offsets are added to the minimums and right and top offsets to the
            // maximums, so positive right or top values push outward while positive left or bottom
            // values push inward.
            Vector2 halfSize = size / 2;
            float minX = halfSize.x + leftOffset;
            float minY = halfSize.y + bottomOffset;
            float maxX = Screen.width - halfSize.x + rightOffset;
            float maxY = Screen.height - halfSize.y + topOffset;
            // The int draw gives 0 to 3: 0 pins x to the right edge, 1 pins y to the bottom, 2
            // pins x to the left and 3 pins y to the top. The other coordinate runs along that
            // edge, and the result stays in screen coordinates.
            int edgeIndex = RandomValue(0, 4);
            Vector2 result = Vector2.zero;

            switch (edgeIndex) {
                case 0:
                    result = new Vector2(maxX, RandomValue(minY, maxY));
                    break;
                case 1:
                    result = new Vector2(RandomValue(minX, maxX), minY);
                    break;
                case 2:
                    result = new Vector2(minX, RandomValue(minY, maxY));
                    break;
                case 3:
                    result = new Vector2(RandomValue(minX, maxX), maxY);
                    break;
            }

            return result;
        }
    }
}
