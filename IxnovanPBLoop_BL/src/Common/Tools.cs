/*
 * Static helpers that turn user-entered text into numbers or distance lists and read geometry from
 * the Tekla model. Every helper catches all exceptions and returns a fallback instead of throwing.
 * The two geometry helpers create a fresh Model handle and use the current work plane, so their
 * results depend on whichever work plane is active when they run.
 */
using System; 
 
using Tekla.Structures.Model; 
using Solid = Tekla.Structures.Solid;
using Tekla.Structures.Geometry3d; 
using Tekla.Structures.Model.UI; 
using Tekla.Structures.Datatype;
using VellaVia;

namespace Common
{
    public class Tools
    {
        public static double ConvertToDouble(string stringToBeConverted)
        {
            double valueToReturn = 0.0;
            try
            {
                valueToReturn = Convert.ToDouble(stringToBeConverted);
            }
            catch (Exception)
            {
                
            }
            return valueToReturn;
        }

        /// <summary>
        /// Text such as "2.5" or a value beyond Int32 range throws inside Convert.ToInt32 and comes
        /// back as 0.
        /// </summary>
        public static Int32 ConvertToInt(string stringToBeConverted)
        {
            Int32 valueToReturn = 0;
            try
            {
                valueToReturn = Convert.ToInt32(stringToBeConverted);
            }
            catch (Exception)
            {

            }
            return valueToReturn;
        }

        public static DistanceList ConvertToDistanceList(string distanceList)
        {
            DistanceList dlValue = default(DistanceList);
            try
            {
                // Every comma becomes a dot, so "12,5" and "12.5" parse the same way under the
                // en-US culture set up below.
                distanceList = distanceList.Replace(',', '.');
                System.ComponentModel.ITypeDescriptorContext context = null;
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                culture.NumberFormat.NumberDecimalSeparator = ".";
                DistanceListConverter dataTypeConverter = new DistanceListConverter();
                dlValue = (DistanceList)dataTypeConverter.ConvertFrom(context, culture, distanceList);
            }
            catch (Exception)
            {
            }
            return dlValue;
        }

        /// <summary>
        /// The result is expressed in the current work plane, not globally: each point is lifted to
        /// global coordinates, the one with the largest global Z wins, and that winner is
        /// transformed back to local.
        /// </summary>
        public static Point GetHighestPointInGlobalCoordinates(System.Collections.ArrayList points)
        {
            Point returnValue = new Point();
            try
            {
                Tekla.Structures.Model.Model currentModel = new Tekla.Structures.Model.Model();
                TransformationPlane currentTransformationPlane = currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                // Elements are replaced only in this shallow copy, so the caller's list keeps its
                // original points.
                System.Collections.ArrayList newPoints = new System.Collections.ArrayList(points);
                double maxZ = double.MinValue;

                for (int i = 0; i < newPoints.Count; i++)
                {
                    newPoints[i] = new Point(currentTransformationPlane.TransformationMatrixToGlobal.Transform(newPoints[i] as Point));
                    // Strict greater-than keeps the first point on a tie; with an empty list the
                    // default origin point is what gets transformed at the end.
                    if((newPoints[i] as Point).Z > maxZ)
                    {
                        maxZ = (newPoints[i] as Point).Z;
                        returnValue = new Point(newPoints[i] as Point);
                    }
                }
                returnValue = new Point(currentTransformationPlane.TransformationMatrixToLocal.Transform(returnValue));                
            }
            catch (Exception)
            {
            }
            return returnValue;
        }
        /// <summary>
        /// Reads the COG_X, COG_Y and COG_Z report properties, treats them as global coordinates
        /// and returns the point through the ref parameter in work-plane coordinates.
        /// </summary>
        public static void GetPartCenterOfGravity(Part part, ref Point partCenterOfGravity)
        {
            try
            {
                Tekla.Structures.Model.Model currentModel = new Tekla.Structures.Model.Model();
                double partCenterOfGravityX = -1.0, partCenterOfGravityY = -1.0, partCenterOfGravityZ = -1.0;
                part.GetReportProperty("COG_X", ref partCenterOfGravityX);
                part.GetReportProperty("COG_Y", ref partCenterOfGravityY);
                part.GetReportProperty("COG_Z", ref partCenterOfGravityZ);

                partCenterOfGravity = new Point(partCenterOfGravityX, partCenterOfGravityY, partCenterOfGravityZ);
                partCenterOfGravity = currentModel.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(partCenterOfGravity);
            }
            catch (Exception)
            {
            }
        }
    }
}
