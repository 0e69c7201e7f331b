using System;
using System.Windows.Forms;
using Tekla.Structures.Model;
using System.Collections;
using Tekla.Structures.Datatype;
using TorlaRa;
using Utility = Tekla.Structures.Geometry3d;

namespace Common
{
    /// <summary>
    /// Commonly used tools
    /// </summary>
    public class Tools
    {
        /// <summary>
        /// Convert string to double, returns zero if fails
        /// </summary>
        /// <param name="stringToBeConverted">The string to be converted to double</param>
        /// <returns>Returns zero if fails, double with exceptions eaten</returns>
        public static double ConvertToDouble(string stringToBeConverted)
        {
            double result = 0;

            try
            {
                // Uses the current culture, so "1,5" and "1.5" may parse differently; unparsable,
                // null-free bad text returns 0.
                result = Convert.ToDouble(stringToBeConverted);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Convert string to int, returns zero if fails
        /// </summary>
        /// <param name="stringToBeConverted">The string to be converted to int</param>
        /// <returns>Returns zero if fails, int with exceptions eaten</returns>
        public static int ConvertToInt(string stringToBeConverted)
        {
            int result = 0;

            try
            {
                result = Convert.ToInt32(stringToBeConverted);
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Converts a string containing distances to a distance list
        /// </summary>
        /// <param name="distanceList">string containing distances separated with a space (e.g. "100 300 200")</param>
        /// <returns>A distance list which can be assigned to for example SingleRebar.Spacings (remember to handle exceptions with this function)</returns>
        public static DistanceList ConvertToDistanceList(string distanceList)
        {
            DistanceList ls = new DistanceList();
            
            try
            {
                // Handle legacy Tekla Structures errors with decimals
                distanceList = distanceList.Replace(',', '.');

                System.ComponentModel.ITypeDescriptorContext context = null;
                System.Globalization.CultureInfo en_US = new System.Globalization.CultureInfo("en-US");
                en_US.NumberFormat.NumberDecimalSeparator = ".";
                
                System.ComponentModel.TypeConverter co = new DistanceListConverter();
                // On any parse error the empty list from above is returned.
                ls = (DistanceList)co.ConvertFrom(context, en_US, distanceList);
            }
            catch
            {
            }

            return ls;
        }

        /// <summary>
        /// Gets the isometric, real highest point of a collection of points (Geometry3d.Points)
        /// </summary>
        /// <param name="points">The collection</param>
        /// <returns>The highest point</returns>
        public static Utility.Point GetHighestPointInGlobalCoordinates(ArrayList points)
        {
            // Returns the origin point if the list is empty or the conversion fails.
            Utility.Point result = new Utility.Point();

            try
            {
                Model model = new Model();
                Tekla.Structures.Model.TransformationPlane startingPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                ArrayList globalPoints = new ArrayList(points);
                double globalZ = double.MinValue;
                
                // Convert all points to global points and select the highest 
                for (int i = 0; i < globalPoints.Count; i++)
                {   
                    // Z is compared in global coordinates, so "highest" means world up, not local
                    // Z.
                    globalPoints[i] = new Utility.Point(startingPlane.TransformationMatrixToGlobal.Transform(globalPoints[i] as Utility.Point));

                    // Take only the highest point after each conversion
                    if ((globalPoints[i] as Utility.Point).Z > globalZ)
                    {
                        globalZ = (globalPoints[i] as Utility.Point).Z;
                        // On equal heights the first point found is kept.
                        result = new Utility.Point(globalPoints[i] as Utility.Point);
                    }
                }

                // The result is returned in the caller's current plane.
                result = new Utility.Point(startingPlane.TransformationMatrixToLocal.Transform(result));
            }
            catch
            {
            }

            return result;
        }
        /// <summary>
        /// Get the center of gravity from a castUnit instance (Tekla.Structures.Model.Assembly).
        /// More information: http://extranet.tekla.com/Customers_old/dtp/product_documentation/partners/PSDK12_0/ReportProperties.htm
        /// </summary>
        /// <param name="castUnit">A Tekla Structures Model Assembly instance</param>
        /// <param name="castUnitCenterOfGravity">Point variable where the center of gravity position is converted to, original inital plane is restored</param>
        public static void GetCastUnitCenterOfGravity(Assembly castUnit, ref Utility.Point castUnitCenterOfGravity)
        {
            try
            {
                Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();
                // -1 remains for a coordinate whose report property cannot be read.
                double x = -1;
                double y = -1;
                double z = -1;

                // Report COG values are in global coordinates, hence the conversion to the current
                // plane below.
                castUnit.GetReportProperty("COG_X", ref x);
                castUnit.GetReportProperty("COG_Y", ref y);
                castUnit.GetReportProperty("COG_Z", ref z);
                castUnitCenterOfGravity = new Utility.Point(x, y, z);
                TransformationPlane globalPlane = new TransformationPlane();

                CoordinateSystems.GetGlobalTransformationPlane(ref globalPlane);
                CoordinateSystems.ConvertFromTo(
                    ref castUnitCenterOfGravity,
                    model,
                    globalPlane,
                    model.GetWorkPlaneHandler().GetCurrentTransformationPlane());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Get the center of gravity from a part instance (Tekla.Structures.Model.Part).
        /// More information: http://extranet.tekla.com/Customers_old/dtp/product_documentation/partners/PSDK12_0/ReportProperties.htm
        /// </summary>
        /// <param name="part">A Tekla Structures Model Part instance</param>
        /// <param name="partCenterOfGravity">Point variable where the center of gravity position is converted to the current plane</param>
        public static void GetPartCenterOfGravity(Part part, ref Utility.Point partCenterOfGravity)
        {
            try
            {
                Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();
                double x = -1;
                double y = -1;
                double z = -1;

                // The report values are global; they are transformed into the current work plane
                // on the next line.
                part.GetReportProperty("COG_X", ref x);
                part.GetReportProperty("COG_Y", ref y);
                part.GetReportProperty("COG_Z", ref z);
                partCenterOfGravity = new Utility.Point(x, y, z);
                partCenterOfGravity = model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToLocal.Transform(partCenterOfGravity);
            }
            catch
            {
            }
        }
    }
}
