/*
 * Builds Tekla coordinate systems from three points: the first point becomes the origin, the
 * vector from it to the second point the X axis, and the vector from it to the third point the Y
 * axis. Both methods follow the same pattern, writing the result into a ref parameter and
 * returning false instead of throwing when any step raises an exception; in that case the ref
 * argument keeps whatever value the caller passed in.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

namespace VellaVia
{
    public static class ClassCoordinateSystems
    {
        public static bool IxnovanPBLoopCoordinateSystem(Model model, Point firstPickedPoint, Point secondPickedPoint, Point thirdPickedPoint, ref CoordinateSystem ixnovanPBLoopCoordinateSystem)
        {
            bool everythingOk = true;

            try
            {
                Point origin = new Point(firstPickedPoint);
                Vector axisX = new Vector(secondPickedPoint - firstPickedPoint); //Provenint del primer punt en direccio del segon
                Vector axisY = new Vector(thirdPickedPoint - firstPickedPoint); //Provenint del primer punt en direccio del tercer

                // Example: points (0,0,0), (100,0,0) and (0,50,0) give origin (0,0,0), X axis
                // (100,0,0) and Y axis (0,50,0).
                ixnovanPBLoopCoordinateSystem = new CoordinateSystem(origin, axisX, axisY);
            }
            catch
            {
                everythingOk = false;
            }

            return everythingOk;
        }

        /// <summary>
        /// Same construction applied to the loop's bottom points: origin at the bottom left arc
        /// start, X toward the bottom right arc start, and Y toward the bottom left arc's tangent
        /// intersection point.
        /// </summary>
        public static bool  PBLoopEndBendingRotationCoordinateSystem(Model model, Point bottomLeftArcStartPoint, Point bottomRightArcStartPoint, Point bottomLeftArcArcTangentIntersectionPoint, ref CoordinateSystem PBLoopEndBendingRotationCoordinateSystem)
        {
            bool everythingOk = true;

            try
            {
                Point origin = new Point(bottomLeftArcStartPoint);
                Vector axisX = new Vector(bottomRightArcStartPoint - bottomLeftArcStartPoint); //Provenint del primer punt en direccio del segon
                Vector axisY = new Vector(bottomLeftArcArcTangentIntersectionPoint - bottomLeftArcStartPoint); //Provenint del primer punt en direccio del tercer

                PBLoopEndBendingRotationCoordinateSystem = new CoordinateSystem(origin, axisX, axisY);
            }
            catch
            {
                everythingOk = false;
            }

            return everythingOk;
        }
    }
}
