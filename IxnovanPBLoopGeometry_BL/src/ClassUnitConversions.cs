/*
 * Converts angles between degrees and radians with the factor pi/180; for example, 90 degrees
 * gives about 1.5708 radians, and 1.5708 radians gives back about 90 degrees.
 */
using System;

namespace VellaVia
{
    public class ClassUnitConversions
    {
        public static double ConvertToRadians(double angleInDegrees)
        {
            double angleInRadians = 0;

            try
            {
                angleInRadians = angleInDegrees * Math.PI / 180;
            }
            catch { }

            return angleInRadians;
        }

        public static double ConvertToDegrees(double angleInRadians)
        {
            double angleInDegrees = 0;

            try
            {
                angleInDegrees = angleInRadians * 180 / Math.PI;
            }
            catch { }

            return angleInDegrees;
        }
    }
}
