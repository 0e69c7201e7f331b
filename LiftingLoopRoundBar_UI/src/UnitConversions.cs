/*
 * Static helpers that convert angles between degrees and radians using the factor π/180. If the
 * calculation throws, they return 0.
 */
namespace LiftingLoopRoundBar_UI_Namespace
{
    class UnitConversions
    {
        /// <summary>
        /// Multiplies by π/180. For example, 180 degrees gives π, about 3.1416.
        /// </summary>
        public static double ConvertToRadians(double dAngleInDegrees)
        {
            double dResultInRadians = 0;

            try
            {
                dResultInRadians = dAngleInDegrees * System.Math.PI / 180.0;
            }
            catch {}
            
            return dResultInRadians;
        }

        /// <summary>
        /// Multiplies by 180/π. For example, π/2 gives 90 degrees.
        /// </summary>
        public static double ConvertToDegrees(double dAngleInRadians)
        {
            double dResultInDegrees = 0;

            try
            {
                dResultInDegrees = dAngleInRadians * 180.0 / System.Math.PI;
            }
            catch { }

            return dResultInDegrees;
        }

        
    }
}
