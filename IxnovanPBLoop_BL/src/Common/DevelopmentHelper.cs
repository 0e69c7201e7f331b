/*
 * Inserts temporary beams into the current Tekla model to make geometry visible while developing.
 * One method draws three 1000-long round bars from the origin along the X, Y and Z axes. The other
 * draws a single thin bar between two given points with a chosen class.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Common
{
    public static class DevelopmentHelper
    {
        /// <summary>
        /// The axes differ in class (2, 3, 4) and in profile diameter (D10, D20, D30), so they can
        /// be told apart by colour and thickness. Each beam is built and inserted on its own, so
        /// one axis does not depend on another.
        /// </summary>
        public static void CreateCoordinatesWithBeams()
        {
            //--- X-AXIS IS RED
            Point startPoint = new Point(0.0,0.0,0.0);
            Point endPoint = new Point(1000.0,0.0,0.0);
            Beam tempBeam = new Beam();
            tempBeam.StartPoint = startPoint;
            tempBeam.EndPoint = endPoint;
            tempBeam.Class = "2";
            tempBeam.Profile.ProfileString = "D10";
            tempBeam.Position.Depth = Position.DepthEnum.MIDDLE;
            tempBeam.Position.Plane = Position.PlaneEnum.MIDDLE;
            tempBeam.Insert();

            //--- Y-AXIS IS GREEN
            startPoint = new Point(0.0, 0.0, 0.0);
            endPoint = new Point(0.0, 1000.0, 0.0);
            tempBeam = new Beam();
            tempBeam.StartPoint = startPoint;
            tempBeam.EndPoint = endPoint;
            tempBeam.Class = "3";
            tempBeam.Profile.ProfileString = "D20";
            tempBeam.Position.Depth = Position.DepthEnum.MIDDLE;
            tempBeam.Position.Plane = Position.PlaneEnum.MIDDLE;
            tempBeam.Insert();

            //--- Z-AXIS IS BLUE
            startPoint = new Point(0.0, 0.0, 0.0);
            endPoint = new Point(0.0, 0.0, 1000.0);
            tempBeam = new Beam();
            tempBeam.StartPoint = startPoint;
            tempBeam.EndPoint = endPoint;
            tempBeam.Class = "4";
            tempBeam.Profile.ProfileString = "D30";
            tempBeam.Position.Depth = Position.DepthEnum.MIDDLE;
            tempBeam.Position.Plane = Position.PlaneEnum.MIDDLE;
            tempBeam.Insert();
        }

        /// <summary>
        /// success stays true unless a step throws, and the bool that Insert returns is not read.
        /// beamClass is passed through unchanged, so it alone decides the beam's class.
        /// </summary>
        public static bool CreateAuxiliarBeam(Point beamStartPoint, Point beamEndPoint, string beamClass)
        {
            bool success = true;

            try
            {
                Beam tempBeam = new Beam(beamStartPoint, beamEndPoint);

                tempBeam.Profile.ProfileString = "D5";
                tempBeam.Position.Depth = Position.DepthEnum.MIDDLE;
                tempBeam.Material.MaterialString = Common.Constants.Materials.SteelUndefined;
                tempBeam.Class = beamClass;
                tempBeam.Insert();
            }
            catch
            {
                success = false;
            }

            return success;
        }
    }
}
