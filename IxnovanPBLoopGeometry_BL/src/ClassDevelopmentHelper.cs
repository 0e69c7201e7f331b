/*
 * Builds beams in the open Tekla model for development use. One routine inserts three 1000-long
 * beams from the origin along the X, Y and Z axes, each with its own class and profile. The other
 * inserts a single D5 beam between two caller-given points with a caller-chosen class and reports
 * whether that succeeded.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace VellaVia
{
    /// <summary>
    /// Class helper for development 
    /// </summary>
    public static class ClassDevelopmentHelper
    {
        /// <summary>
        /// Creates the coordinates, with beams.
        /// </summary>
        public static void CreateCoordinatesWithBeams()
        {
            // Every axis beam starts at the origin and ends 1000 along its own axis, so together
            // the three beams mark the model's coordinate directions.
            Point startPoint = new Point(0,0,0);
            Point endPoint = new Point(1000,0,0);

            Beam beamX = new Tekla.Structures.Model.Beam();
            beamX.StartPoint = startPoint;
            beamX.EndPoint = endPoint;
            beamX.Class = "2";
            beamX.Profile.ProfileString = "D10";
            // Middle depth and plane centre the profile on the line between the points in both
            // directions.
            beamX.Position.Depth = Position.DepthEnum.MIDDLE;
            beamX.Position.Plane = Position.PlaneEnum.MIDDLE;
            beamX.Insert();

            // The points are rebuilt here rather than edited, so beamX keeps its own start and end
            // objects.
            startPoint = new Point(0, 0, 0);
            endPoint = new Point(0, 1000, 0);
            Beam beamY = new Tekla.Structures.Model.Beam();
            beamY.StartPoint = startPoint;
            beamY.EndPoint = endPoint;
            beamY.Class = "3";
            beamY.Profile.ProfileString = "D20";
            beamY.Position.Depth = Position.DepthEnum.MIDDLE;
            beamY.Position.Plane = Position.PlaneEnum.MIDDLE;
            beamY.Insert();

            startPoint = new Point(0, 0, 0);
            endPoint = new Point(0, 0, 1000);
            Beam beamZ = new Tekla.Structures.Model.Beam();
            beamZ.StartPoint = startPoint;
            beamZ.EndPoint = endPoint;
            beamZ.Class = "4";
            beamZ.Profile.ProfileString = "D30";
            beamZ.Position.Depth = Position.DepthEnum.MIDDLE;
            beamZ.Position.Plane = Position.PlaneEnum.MIDDLE;
            beamZ.Insert();
        }

        /// <summary>
        /// Function to create the auxiliar beams
        /// </summary>
        /// <param name="beamStartPoint">Start point of the beam</param>
        /// <param name="beamEndPoint">End point of the beam</param>
        /// <param name="beamClass">Beam class</param>
        /// <returns>TRUE if OK, FALSE if NOT OK</returns>
        public static bool CreateAuxiliarBeam(Point beamStartPoint, Point beamEndPoint, string beamClass)
        {
            // This stays true unless a step throws; the bool that Insert returns is not read here.
            bool success = true;
            try
            {
                Beam beam = new Tekla.Structures.Model.Beam(beamStartPoint, beamEndPoint);
                beam.Profile.ProfileString = "D5";
                // Only depth is set here, so plane stays at its default, unlike the axis beams.
                beam.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                beam.Material.MaterialString = "Steel_Undefined";
                beam.Class = beamClass;
                beam.Insert();
            }
            catch
            {
                success = false;
            }

            return success;
        }
    } 
}
