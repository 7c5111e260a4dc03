/*
 * Aligns accelerometer readings to a reference pose. CalibrateAcclerometer captures the current
 * Input.acceleration once and returns a rotation. FixAcceleration then applies that stored
 * rotation to each later reading.
 */
using UnityEngine;

namespace Brinono.Helpers {
    /// <summary> 和重力加速度相關的小幫手 </summary>
    public static class AccelerationHelper {
        /// <summary> 強制校正重力加速度(Accelerometer) </summary>
        /// <remarks> 適用於當遊戲主軸非垂直螢幕的遊戲 </remarks>
        /// <remarks> 感覺效果不佳 </remarks>
        public static Quaternion CalibrateAcclerometer() {
            Vector3 acceleration = Input.acceleration;
            // FromToRotation turns -Z onto the current reading, so its inverse turns that reading
            // back onto (0,0,-1).
            Quaternion fromRotation = Quaternion.FromToRotation(new Vector3(0, 0, -1), acceleration);
            Quaternion inverse = Quaternion.Inverse(fromRotation);
            return inverse;
        }

        /// <summary> 將重力加速度(Accelerometer)送進此方法校正 </summary>
        public static Vector3 FixAcceleration(Vector3 raw, Quaternion calibrateQuaternion) {
            Vector3 fixedAcceleration = calibrateQuaternion * raw;
            return fixedAcceleration;
        }
    }
}
