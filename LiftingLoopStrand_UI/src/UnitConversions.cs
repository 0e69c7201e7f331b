using System;
using System.Linq;
using System.Security.Permissions;

namespace LiftingLoopStrand_UI_Namespace
{
    /// <summary>
    /// Static helpers for turning loop angles between degrees and radians.
    /// </summary>
    class UnitConversions
    {
        ///<summary>
        ///Converts angle units from degrees to radians
        ///</summary>
        public static double ConvertToRadians(double dAngleInDegrees)
        {
            // Stays 0.0 only if the multiplication below does not complete.
            double dAngleInRadians = 0.0;
            try
            {
                // For example, 90 degrees becomes 90 * PI / 180, about 1.5708 radians; 22.5
                // degrees gives about 0.3927.
                dAngleInRadians = dAngleInDegrees * System.Math.PI / 180;
            }
            catch { }
            return dAngleInRadians;
        }//--ConvertToRadians

        ///<summary>
        ///Converts angle units from radians to degrees
        ///</summary>
        public static double ConvertToDegrees(double dAngleInRadians)
        {
            // Stays 0.0 only if the multiplication below does not complete.
            double dAngleInDegrees = 0.0;
            try
            {
                // For example, PI / 4 radians becomes 45 degrees; one radian is about 57.2958
                // degrees.
                dAngleInDegrees = dAngleInRadians * 180 / System.Math.PI;
            }
            catch{}
            return dAngleInDegrees;
        }//--ConvertToDegrees
    }//--class
}
