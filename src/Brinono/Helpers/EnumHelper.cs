/*
 * Reflection helpers over an enum type T: count its names, parse a name into a value, and list its
 * values as strings.
 */
using System;

namespace Brinono.Helpers {
    /// <summary> 和列舉相關的小幫手 </summary>
    public static class EnumHelper {
        /// <summary> 取得列舉的長度 </summary>
        public static int GetEnumLength<T>() {
            return Enum.GetNames(typeof(T)).Length;
        }

        /// <summary> 將字串轉換為列舉 </summary>
        public static T ConvertToEnumByString<T>(string s) {
            // Enum.Parse throws an ArgumentException for a name that T does not define.
            return (T)Enum.Parse(typeof(T), s);
        }

        /// <summary> 取得列舉當中的陣列集合 </summary>
        public static string[] GetEnumValues<T>() {
            Array vs = Enum.GetValues(typeof(T));
            int length = vs.Length;
            string[] values = new string[length];

            for (int i = 0; i < length; i++) {
                // The order follows Enum.GetValues, which sorts by underlying value rather than by
                // declaration order.
                values[i] = vs.GetValue(i).ToString();
            }

            return values;
        }
    }
}
