using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Common
{
    /// <summary>
    /// Usefull functions for development
    /// </summary>
    public static class DevelopmentHelper
    {
        /// <summary>
        /// The profile string for <see cref="Beam"/> used to visualize certain geometries
        /// </summary>
        private const string VisualizeBeamProfileString = "30*30";

        /// <summary>
        /// The material string for <see cref="Beam"/> used to visualize certain goemetries
        /// </summary>
        private const string VisualizeBeamMaterialString = "Concrete_Undefined";

        /// <summary>
        /// Creates <see cref="Beam"/>-objects to represent the axes of a global <see cref="CoordinateSystem"/>
        /// </summary>
        public static void CreateCoordinatesWithBeams()
        {
            // Each axis is drawn 1000 units long from the origin of the current work plane.
            Point start = new Point(0, 0, 0);
            Point end = new Point(1000, 0, 0);

            // The X, Y and Z axes get classes 2, 3 and 4 and diameters 10, 20 and 30, so they can
            // be told apart by colour and thickness.
            Beam b = new Beam();
            b.StartPoint = start;
            b.EndPoint = end;
            b.Class = "2";
            b.Profile.ProfileString = "D10";
            b.Position.Depth = Position.DepthEnum.MIDDLE;
            b.Position.Plane = Position.PlaneEnum.MIDDLE;

            // Insert adds the beam to the model; it is not visible until the model view is
            // refreshed or committed by the caller.
            b.Insert();

            start = new Point(0, 0, 0);
            end = new Point(0, 1000, 0);

            b = new Beam();
            b.StartPoint = start;
            b.EndPoint = end;
            b.Class = "3";
            b.Profile.ProfileString = "D20";
            b.Position.Depth = Position.DepthEnum.MIDDLE;
            b.Position.Plane = Position.PlaneEnum.MIDDLE;

            b.Insert();

            start = new Point(0, 0, 0);
            end = new Point(0, 0, 1000);

            b = new Beam();
            b.StartPoint = start;
            b.EndPoint = end;
            b.Class = "4";
            b.Profile.ProfileString = "D30";
            b.Position.Depth = Position.DepthEnum.MIDDLE;
            b.Position.Plane = Position.PlaneEnum.MIDDLE;

            b.Insert();
        }

        /// <summary>
        /// Inserts a thin round helper beam between two points; returns false if any step throws.
        /// </summary>
        public static bool CreateAuxiliarBeam(Point beamStartPoint, Point beamEndPoint, string beamClass)
        {
            bool success = true;

            try
            {
                // The points are read in the current work plane, so the beam lands where the
                // caller's plane places them.
                Beam b = new Beam(beamStartPoint, beamEndPoint);
                b.Profile.ProfileString = "D5";
                b.Position.Depth = Position.DepthEnum.MIDDLE;
                b.Material.MaterialString = "Steel_Undefined";
                b.Class = beamClass;
                b.Insert();
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Visualizes a <see cref="Point"/> with a <see cref="Beam"/>
        /// </summary>
        /// <param name="point">A <see cref="Point"/></param>
        /// <param name="classForBeam">The class of the visualizing <see cref="Beam"/></param>
        public static void VisualizePoint(Point point, string classForBeam)
        {
            // Any failure is ignored, so a point that cannot be drawn leaves the model unchanged
            // and gives no error.
            try
            {
                Beam b = new Beam();
                
                b.Profile.ProfileString = VisualizeBeamProfileString;
                b.Material.MaterialString = VisualizeBeamMaterialString;
                b.Class = classForBeam;

                // The point is copied so that shifting the end point does not move the caller's
                // point.
                Point sp = new Point(point);
                b.StartPoint = new Point(sp);
                // A short 80-unit beam along local X marks the point; its start is the point
                // itself.
                sp.X += 80;
                b.EndPoint = new Point(sp);
 
                b.Insert();
            }
            catch
            {
            }
        }
    }
}
