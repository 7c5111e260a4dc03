/*
 * Converts a Unity Color with 0–1 channels into a hex string of the form #RRGGBBAA, with alpha
 * written last.
 */
using UnityEngine;

namespace Brinono.Helpers {
    /// <summary> 和顏色相關的小幫手 </summary>
    public static class ColorHelper {
        /// <summary> Unity的Color3(0~1)轉8進位16進位顏色字串 </summary>
        public static string GetOctonaryByColor(Color color) {
            // Each channel is scaled by 255 and truncated, so 0.5 becomes 127, which is written as
            // 7F.
            int r = (int)(color.r * 255);
            int g = (int)(color.g * 255);
            int b = (int)(color.b * 255);
            int a = (int)(color.a * 255);

            // 數值不足2個位時 會自動補0 使用前方補0是為了AABBCC
            string hex = "#"
                + r.ToString("X2").PadLeft(2, '0').PadLeft(2, '0')
                + g.ToString("X2")
                + b.ToString("X2");

            hex += a.ToString("X2");

            return hex;
        }
    }
}
