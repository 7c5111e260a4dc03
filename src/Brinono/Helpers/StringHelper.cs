/*
 * Parses text such as a "min,max" pair into a Vector2, splitting on the given separator.
 */
using System;
using UnityEngine;

namespace Brinono.Helpers {
    /// <summary> 和字串相關的小幫手 </summary>
    public static class StringHelper {
        /// <summary> 將字串轉存為Vector2 </summary>
        public static Vector2 ConvertToVector2(string rangeStr, char separator) {
            string[] strArray = rangeStr.Split(separator);
            Vector2 result = Vector2.zero;

            if (strArray.Length == 2) {
                float min = (float)Convert.ToDouble(strArray[0]);
                float max = (float)Convert.ToDouble(strArray[1]);
                result = new Vector2(min, max);
            } else if (strArray.Length == 1) {
                float value = (float)Convert.ToDouble(strArray[0]);
                result = new Vector2(value, value);
            }

            return result;
        }
    }
}
