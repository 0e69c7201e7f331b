/*
 * Builds the plugin's coordinate system from two picked parts and a picked point, and converts
 * points between transformation planes. CreatePluginCoordinateSystem takes one axis from
 * GetVectorFromInnerPanelToOuterPanel and the global Z direction, expressed in the current work
 * plane, from GetGlobalZAxis. It crosses the two for a third axis and then shifts the origin with
 * MovePluginCoordinatesystemOriginToInnerPanelOuterEdge. Several methods switch the model's
 * current transformation plane temporarily and set back the plane they started with. Most failures
 * are caught silently, leaving ref outputs as they were passed in.
 */
using Common;
using Tekla.Structures;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace TorlaRa
{
    /// <summary>
    /// Modifies the current TransformationPlane to create a better one for the plugin, which is going to replace the current TransformationPlane.
    /// </summary>
    public static class CoordinateSystems
    {
        /// <summary>
        /// Returns false only when a step here throws; the two private helpers catch their own
        /// errors, so a failed helper still yields true, leaving a zero X axis or an unmoved
        /// origin.
        /// </summary>
        public static bool CreatePluginCoordinateSystem(Tekla.Structures.Model.Model model, Part firstPickedPart, Part secondPickedPart, Point firstPickedPoint, Point secondPickedPoint, ref CoordinateSystem pluginCoordinateSystem)
        {
            bool success = true;

            try
            {
                TransformationPlane currentWorkPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                Point pluginCoordinateSystemOrigin = new Tekla.Structures.Geometry3d.Point(firstPickedPoint);

                // Create the X axis
                Vector xaxis = new Vector();
                GetVectorFromInnerPanelToOuterPanel(firstPickedPart, secondPickedPart, ref xaxis);

                // Create the Y axis
                Vector yaxis = new Vector();
                GetGlobalZAxis(model, ref yaxis);
                // The cross product is perpendicular to both the panel-to-panel direction and
                // global Z; it is the zero vector if those two are parallel.
                Vector zaxis = new Vector(xaxis.Cross(yaxis));

                // Tekla's CoordinateSystem takes (origin, AxisX, AxisY), so the cross product
                // becomes AxisX and the panel-to-panel vector becomes AxisY.
                pluginCoordinateSystem = new CoordinateSystem(pluginCoordinateSystemOrigin, zaxis, xaxis);

                Tekla.Structures.Geometry3d.Point correctedPluginCoordinateSystem = new Point();
                // The ref point starts at (0,0,0) and the helper sets only its Y, so the new
                // origin lies on the plugin Y axis through the picked point, at the first part's
                // outer face.
                MovePluginCoordinatesystemOriginToInnerPanelOuterEdge(
                    model,
                    pluginCoordinateSystem,
                    firstPickedPart,
                    ref correctedPluginCoordinateSystem);

                // The corrected point has been converted back into the caller's current work
                // plane, the same plane the picked point is in.
                pluginCoordinateSystem.Origin = new Point(correctedPluginCoordinateSystem);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Goes through global coordinates: local of fromWorkPlane to global, then global to local
        /// of toWorkPlane.
        /// </summary>
        public static void ConvertFromTo(
            ref Tekla.Structures.Geometry3d.Point pointToBeConverted,
            Tekla.Structures.Model.Model model,
            Tekla.Structures.Model.TransformationPlane fromWorkPlane,
            Tekla.Structures.Model.TransformationPlane toWorkPlane)
        {
            try
            {
                pointToBeConverted = fromWorkPlane.TransformationMatrixToGlobal.Transform(pointToBeConverted);
                pointToBeConverted = toWorkPlane.TransformationMatrixToLocal.Transform(pointToBeConverted);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The result is the difference of the local images of global (0,0,0) and (0,0,1000), so
        /// the plane's translation cancels and only its rotation remains; e.g. a plane whose local
        /// Y points globally up gives (0,1000,0).
        /// </summary>
        public static bool GetGlobalZAxis(Model model, ref Vector globalZAxis)
        {
            bool success = true;

            // returns a vector containing direction of z-axis in a workplane.
            try
            {
                TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());

                // Vector derives from Point, so these are plain points at the global origin and
                // 1000 up global Z.
                Point globalOrigin = new Vector(0, 0, 0);
                Point globalZorigo = new Vector(0, 0, 1000);

                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);

                globalOrigin = currentTransformationPlane.TransformationMatrixToLocal.Transform(globalOrigin);
                globalZorigo = currentTransformationPlane.TransformationMatrixToLocal.Transform(globalZorigo);

                globalZAxis = new Vector(globalZorigo - globalOrigin);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// With the plugin plane current, GetSolid reports the part's bounding box in plugin
        /// coordinates, so MaximumPoint.Y is the part's outer extent along the plugin Y axis; X and
        /// Z of the ref point are kept as passed.
        /// </summary>
        private static void MovePluginCoordinatesystemOriginToInnerPanelOuterEdge(
            Tekla.Structures.Model.Model model,
            Tekla.Structures.Geometry3d.CoordinateSystem pluginCoordinateSystem,
            Tekla.Structures.Model.Part firstPickedPart,
            ref Point newOriginPointInOuterCornerOfInnerPanel)
        {
            TransformationPlane startingTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(pluginCoordinateSystem));
                TransformationPlane pluginPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                Solid firstPickedPartSolid = firstPickedPart.GetSolid();
                newOriginPointInOuterCornerOfInnerPanel.Y = firstPickedPartSolid.MaximumPoint.Y;

                // The plane must already be restored here; the finally block restores it again
                // even if anything above throws.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(startingTransformationPlane);
                ConvertFromTo(ref newOriginPointInOuterCornerOfInnerPanel, model, pluginPlane, startingTransformationPlane);
            }
            catch
            {
            }
            finally
            {
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(startingTransformationPlane);
            }
        }

        /// <summary>
        /// Finds the first part's thinnest direction as the axis with the smallest |MaximumPoint −
        /// centre of gravity| component, both in current-plane coordinates. Example: COG (0,0,0),
        /// max (1500,75,1200) gives Y. Ties go to X first, then Y. The sign is then chosen toward
        /// the second part.
        /// </summary>
        private static void GetVectorFromInnerPanelToOuterPanel(Part firstPickedPart, Part secondPickedPart, ref Vector fromInnerPanelToOuterPanel)
        {
            try
            {
                Point firstPickedPartCenterOfGravity = new Point(0, 0, 0);
                Tools.GetPartCenterOfGravity(firstPickedPart, ref firstPickedPartCenterOfGravity);
                Point firstPickedPartMaximumPoint = new Point(firstPickedPart.GetSolid().MaximumPoint);
                Vector cogToMaximumPoint = new Vector(firstPickedPartMaximumPoint - firstPickedPartCenterOfGravity);
                double cogToMaximumPointX = System.Math.Abs(cogToMaximumPoint.X);
                double cogToMaximumPointY = System.Math.Abs(cogToMaximumPoint.Y);
                double cogToMaximumPointZ = System.Math.Abs(cogToMaximumPoint.Z);

                // Find the direction with smallest difference
                double cogToMaximumPointSmallestDifference = System.Math.Min(
                    System.Math.Min(cogToMaximumPointX, cogToMaximumPointY),
                    cogToMaximumPointZ);

                Vector shortestDiffAxis = new Vector();
                if (cogToMaximumPointSmallestDifference == cogToMaximumPointX)
                {
                    shortestDiffAxis = new Vector(1000, 0, 0);
                }
                else if (cogToMaximumPointSmallestDifference == cogToMaximumPointY)
                {
                    shortestDiffAxis = new Vector(0, 1000, 0);
                }
                else
                {
                    shortestDiffAxis = new Vector(0, 0, 1000);
                }

                // Scales the axis to length 50 so it serves as a small probing step.
                shortestDiffAxis.Normalize(50);

                Point secondPickedPartMaximumPoint = new Point(secondPickedPart.GetSolid().MaximumPoint);

                // With shortest diff axis use the position of the part with largest max point to find the outermost part partner
                Point largestMaximumPointCoordinates = new Point(firstPickedPart.GetSolid().MaximumPoint);

                Point shortestDiffAxisAffectedFirstPartMaximumPoint = new Point(largestMaximumPointCoordinates);

                double distanceBetweenPartMaximumPoints   = 0;
                double distanceBetweenPlusAxisAndOtherAxis = 0;
                distanceBetweenPartMaximumPoints = Tekla.Structures.Geometry3d.Distance.PointToPoint(shortestDiffAxisAffectedFirstPartMaximumPoint, secondPickedPartMaximumPoint);
                // Nudges the first part's maximum point 50 along the candidate axis to test
                // whether that moves it toward the second part's maximum point.
                shortestDiffAxisAffectedFirstPartMaximumPoint = shortestDiffAxisAffectedFirstPartMaximumPoint + shortestDiffAxis;
                distanceBetweenPlusAxisAndOtherAxis = Tekla.Structures.Geometry3d.Distance.PointToPoint(shortestDiffAxisAffectedFirstPartMaximumPoint, secondPickedPartMaximumPoint);

                // Strict comparison: if the nudge leaves the distance unchanged, the negative
                // direction is chosen.
                if (distanceBetweenPlusAxisAndOtherAxis < distanceBetweenPartMaximumPoints)
                {
                    fromInnerPanelToOuterPanel = new Vector(shortestDiffAxis);
                }
                else
                {
                    fromInnerPanelToOuterPanel = new Vector(shortestDiffAxis * -1);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Setting an empty TransformationPlane makes the global system current; reading it back
        /// returns the handler's own global plane object.
        /// </summary>
        public static void GetGlobalTransformationPlane(ref TransformationPlane globalTranformationPlane)
        {
            Model holdingModel = new Tekla.Structures.Model.Model();
            TransformationPlane currentPlane = holdingModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                holdingModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
                globalTranformationPlane = holdingModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            }
            catch
            {
            }

            // Outside the try, so the previous plane is restored even when the calls above throw.
            holdingModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentPlane);
        }
    }
}
