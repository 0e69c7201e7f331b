using System;

namespace RalvaDex
{
    /// <summary>
    /// Angle helpers; both return 0.0 if the arithmetic throws, so a zero result can also mean
    /// failure.
    /// </summary>
    class UnitConversions
    {
        /// <summary>
        /// Convert angles in degrees to radians
        /// </summary>
        /// <param name="dAngleInDegrees">Value to convert</param>
        public static double ConvertToRadians(double dAngleInDegrees)
        {
            double dResult = 0.0;
            // Example: 45 degrees gives 45 * 3.14159 / 180 = 0.7854 radians.
            try { dResult = dAngleInDegrees * Math.PI / 180.0; }
            catch { }

            return dResult;
        }

        /// <summary>
        /// Convert angles in radians to degrees
        /// </summary>
        /// <param name="dAngleInRadians">Value to convert</param>
        public static double ConvertToDegrees(double dAngleInRadians)
        {
            double dResult = 0.0;
            // Example: 0.7854 radians gives 0.7854 * 180 / 3.14159 = 45 degrees.
            try { dResult = dAngleInRadians * 180.0 / Math.PI; }
            catch { }

            return dResult;
        }
    }
}
