/*
 * Builds coordinate systems from three picked points, with the origin at the first point, X toward
 * the second and Y toward the third. The lifting loop builder makes that system the current work
 * plane and reads a centre of gravity in it, keeping only its local X as the new origin. It
 * converts that origin back to the caller's work plane and restores that plane. It then builds a
 * system whose X is the picked Y direction and whose Y is the plane normal, turned away from the
 * centre of gravity side. Both methods report a thrown exception as false.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace PelviVex
{
    public static class CoordinateSystems
    {
        /// <summary>
        /// For picks (0,0,0), (1000,0,0) and (0,500,0) the axes are X = (1000,0,0) and Y =
        /// (0,500,0). The point differences are passed as they are, without normalizing them here.
        /// </summary>
        public static bool CreatePluginCoordinateSystem
            (
            Model model,
            Point firstPickedPoint,
            Point secondPickedPoint,
            Point thirdPickedPoint,
            ref CoordinateSystem pluginCoordinateSystem
            )
        {
            bool success = true;

            try
            {
                // Get the current transformation plane
                TransformationPlane originalTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                Point originPoint = new Point(firstPickedPoint);

                Point pickedPoint2 = new Point(secondPickedPoint);
                Point pickedPoint3 = new Point(thirdPickedPoint);

                Vector xVector = new Vector(pickedPoint2 - originPoint);
                Vector yVector = new Vector(pickedPoint3 - originPoint);

                pluginCoordinateSystem = new CoordinateSystem(originPoint, xVector, yVector);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// topEccentricityType picks the reference point. CenterOfGravity uses the whole assembly's
        /// centre. UserGiven uses the inner panel part's centre plus innerWallCenterToRebar and
        /// foldingDistance along local X. Any other value leaves the origin at the first picked
        /// point.
        /// </summary>
        public static bool IxnovanPBLoopCoordinateSystem
            (
            Model model,
            Point firstPickedPoint,
            Point secondPickedPoint,
            Point thirdPickedPoint,
            Part innerPanelPart,
            Common.Variables.TopEccentricityTypeEnum topEccentricityType,
            double foldingDistance,
            double innerWallCenterToRebar,
            ref CoordinateSystem liftingLoopGeometryInitialCoordinateSystem
            )
        {
            bool success = true;

            try
            {
            //----- Get the current model transformation plane
                TransformationPlane originalTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            //----- Creates preliminary custom transformation plane
                CoordinateSystem preliminaryPluginTransformationPlane = new CoordinateSystem();
                // Its bool result is not read. The preliminary system serves both as the temporary
                // work plane and as the source of the final axes.
                CoordinateSystems.CreatePluginCoordinateSystem
                    (
                        model,
                        firstPickedPoint,
                        secondPickedPoint,
                        thirdPickedPoint,
                        ref preliminaryPluginTransformationPlane
                    );
                // This plane becomes the current work plane just below and stays current until it
                // is set back further down. While it is current, local Z measures distance off the
                // picked plane.
                TransformationPlane customTransformationPlane = new TransformationPlane(preliminaryPluginTransformationPlane);

            //----- Gets origin to rebar from the concrete panel inner wall
                // Change to the preliminary plugin transformation plane in order to take the z position right
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(customTransformationPlane);

                // Checks if the origin point is inside or outside the panel
                bool originPointInsideTheElement = false;

                // Creates inversed anchor plane origin point
                Point liftingLoopGeometryInitialAnchorPlaneOriginPoint =
                    new Point(0.0, 0.0, 0.0);

                // Origin for the rebars from the center of gravity
                if(topEccentricityType == Common.Variables.TopEccentricityTypeEnum.CenterOfGravity)
                {
                    //-------- Center of gravity values for center of gravity case
                    double centerOfGravityX = 0.0;
                    // Reading through GetAssembly gives the centre of gravity of the whole
                    // assembly the panel belongs to, not of the panel part alone.
                    innerPanelPart.GetAssembly().GetReportProperty("COG_X", ref centerOfGravityX);
                    double centerOfGravityY = 0.0;
                    innerPanelPart.GetAssembly().GetReportProperty("COG_Y", ref centerOfGravityY);
                    double centerOfGravityZ = 0.0;
                    innerPanelPart.GetAssembly().GetReportProperty("COG_Z", ref centerOfGravityZ);

                    Point centerOfGravityPoint = new Point(centerOfGravityX, centerOfGravityY, centerOfGravityZ);
                    centerOfGravityPoint = customTransformationPlane.TransformationMatrixToLocal.Transform(centerOfGravityPoint);

                    // Create lifting loop geometry origin point in relation to gravity center
                    if(centerOfGravityPoint.Z > 0.0)
                    {
                        originPointInsideTheElement = true;
                    }

                    // Only local X is kept, so the origin lies on the X axis through the first
                    // picked point. A centre at local (1200, -300, 80) gives origin (1200,0,0),
                    // and because Z > 0 it sets the inside flag.
                    liftingLoopGeometryInitialAnchorPlaneOriginPoint =
                        new Point(centerOfGravityPoint.X, 0.0, 0.0);
                }
                // User given level wall up
                else if(topEccentricityType == Common.Variables.TopEccentricityTypeEnum.UserGiven)
                {
                    //-------- Panel points
                    double innerWallX = 0.0;
                    // In this case the inner panel part's own centre is used instead of the
                    // assembly's.
                    innerPanelPart.GetReportProperty("COG_X", ref innerWallX);
                    double innerWallY = 0.0;
                    innerPanelPart.GetReportProperty("COG_Y", ref innerWallY);
                    double innerWallZ = 0.0;
                    innerPanelPart.GetReportProperty("COG_Z", ref innerWallZ);

                    Point innerWallPoint = new Point(innerWallX, innerWallY, innerWallZ);
                    innerWallPoint = customTransformationPlane.TransformationMatrixToLocal.Transform(innerWallPoint);

                    // Create lifting loop geometry origin point in relation to the inner panel center
                    if(innerWallPoint.Z > 0.0)
                    {
                        originPointInsideTheElement = true;
                    }

                    liftingLoopGeometryInitialAnchorPlaneOriginPoint =
                        new Point(innerWallPoint.X, 0.0, 0.0);
                    // For a panel centre at local X 1500, innerWallCenterToRebar 60 and
                    // foldingDistance 20, the origin moves to X 1580.
                    liftingLoopGeometryInitialAnchorPlaneOriginPoint.X += (innerWallCenterToRebar + foldingDistance);
                }

                // Change original work plane back
                liftingLoopGeometryInitialAnchorPlaneOriginPoint =
                    originalTransformationPlane.TransformationMatrixToLocal.Transform
                    (
                        customTransformationPlane.TransformationMatrixToGlobal.Transform(liftingLoopGeometryInitialAnchorPlaneOriginPoint)
                    );
                // Before this restore, the origin was taken from custom local to global and then
                // into the caller's plane. It is therefore expressed in the frame the caller works
                // in once the plane is set back.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalTransformationPlane);

                // Creates initial geometry y and z axis vector
                Vector liftingLoopGeometryInitialAnchorPlaneYAxisVector =
                    preliminaryPluginTransformationPlane.AxisY;
                // The cross product gives the normal of the picked plane; with axes (1,0,0) and
                // (0,1,0) it is (0,0,1).
                Vector liftingLoopGeometryInitialAnchorPlaneZAxisVector =
                    new Vector(preliminaryPluginTransformationPlane.AxisX.Cross(preliminaryPluginTransformationPlane.AxisY));
                // A centre at positive local Z lies on the side the normal points to. Negating the
                // normal makes the axis point away from that side, for example (0,0,-1).
                if(originPointInsideTheElement)
                {
                    // The system built below takes the picked Y as its X axis and this vector as
                    // its Y axis. For perpendicular picks its own Z then lies along the picked X,
                    // or against it when flipped.
                    liftingLoopGeometryInitialAnchorPlaneZAxisVector =
                        -1.0 * liftingLoopGeometryInitialAnchorPlaneZAxisVector;
                }

            //----- Create liftingLoopGeometryInitialCoordinateSystem
                liftingLoopGeometryInitialCoordinateSystem =
                    new CoordinateSystem
                    (
                    liftingLoopGeometryInitialAnchorPlaneOriginPoint,
                    liftingLoopGeometryInitialAnchorPlaneYAxisVector,
                    liftingLoopGeometryInitialAnchorPlaneZAxisVector
                    );
            }
            catch
            {
                // On any exception the ref output keeps the caller's value and the method returns
                // false.
                success = false;
            }

            return success;
        }
    }
}
