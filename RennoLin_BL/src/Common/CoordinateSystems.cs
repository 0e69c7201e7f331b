/*
 * Builds a plugin coordinate system from three picked points, with its origin at the first, its X
 * axis toward the second and its Y axis toward the third.
 */
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

namespace Common
{
    public static class CoordinateSystems
    {
        public static bool CreatePluginCoordinateSystem(Tekla.Structures.Model.Model model, Tekla.Structures.Geometry3d.Point firstPickedPoint, Tekla.Structures.Geometry3d.Point secondPickedPoint, Tekla.Structures.Geometry3d.Point thirdPickedPoint, ref Tekla.Structures.Geometry3d.CoordinateSystem pluginCoordinateSystem)
        {
            bool success = true;
            try
            {
                TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                // The points are copied before use. Any exception leaves the ref output as passed
                // in and returns false.
                Point origin = new Point(firstPickedPoint);
                Point secondPoint = new Point(secondPickedPoint);
                Point thirdPoint = new Point(thirdPickedPoint);
                // The axes are plain differences and are not normalized here, so their lengths
                // equal the picked distances.
                Vector xDir = new Vector(secondPoint - origin);
                Vector yDir = new Vector(thirdPoint - origin);
                pluginCoordinateSystem = new CoordinateSystem(origin, xDir, yDir);
            }
            catch
            {
                success = false;
            }

            return success;
        }
    }
}
