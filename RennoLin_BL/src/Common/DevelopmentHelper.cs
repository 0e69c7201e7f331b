/*
 * Places helper beams into the open Tekla Structures model during development. One routine inserts
 * three fixed bars from the global origin, one along each of X, Y and Z. Each bar has its own
 * class and profile so the axes can be told apart in the model. The other routine inserts a single
 * thin bar between two given points. Its bool result reports whether insertion raised an
 * exception. The two routines are independent and share no state.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Model;// * (all)
using Tekla.Structures.Geometry3d;

using Point = Tekla.Structures.Geometry3d.Point;

namespace Common
{
    /// <summary>
    /// Classe auxiliar com métodos para ajudar na etapa de desenvolvimento do aplicativo
    /// </summary>
    public static class DevelopmentHelper
    {
        /// <summary>
        /// Método para criar as 3 barras para referência do eixo global do sistema de coordenadas
        /// </summary>
        public static void CreateCoordinatesWithBeams()
        {
            // The X bar runs 1000 model units from the origin; the Y and Z bars below repeat this
            // pattern and change only the end point, class and profile.
            Tekla.Structures.Geometry3d.Point beamStartPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
            Tekla.Structures.Geometry3d.Point beamEndPoint = new Tekla.Structures.Geometry3d.Point(1000, 0, 0);

            Beam beam = new Beam();
            beam.StartPoint = beamStartPoint;
            beam.EndPoint = beamEndPoint;
            beam.Class = "2";
            beam.Profile.ProfileString = "D10";
            // Centering both depth and plane puts the middle of the profile on the start-end line,
            // so the bar lies on the axis itself rather than beside it.
            beam.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            beam.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
            // The bool returned by Insert is not read, so the Y and Z bars are still attempted
            // when this insertion fails.
            beam.Insert();

            beamStartPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
            beamEndPoint = new Tekla.Structures.Geometry3d.Point(0, 1000, 0);

            Beam beam2 = new Beam();
            beam2.StartPoint = beamStartPoint;
            beam2.EndPoint = beamEndPoint;
            beam2.Class = "3";
            beam2.Profile.ProfileString = "D20";
            beam2.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            beam2.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
            beam2.Insert();

            beamStartPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
            beamEndPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 1000);

            Beam beam3 = new Beam();
            beam3.StartPoint = beamStartPoint;
            beam3.EndPoint = beamEndPoint;
            beam3.Class = "4";
            beam3.Profile.ProfileString = "D30";
            beam3.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            beam3.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
            beam3.Insert();
        }

        /// <summary>
        /// Criar uma haste auxiliar
        /// </summary>
        /// <param name="beamStartPoint"></param>
        /// <param name="beamEndPoint"></param>
        public static bool CreateAuxiliarBeam(Point beamStartPoint, Point beamEndPoint, String beamClass)
        {
            // The result turns false only when an exception escapes the block; the bool returned
            // by Insert is not consulted, so a false from Insert still yields true.
            bool success = true;

            try
            {
                Beam auxiliarBeam = new Beam(beamStartPoint, beamEndPoint);
                auxiliarBeam.Profile.ProfileString = "D5";
                // Only depth is centered here; the plane keeps the Beam default.
                auxiliarBeam.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                auxiliarBeam.Material.MaterialString = "Steel_Undefined";
                auxiliarBeam.Class = beamClass;
                auxiliarBeam.Insert();
            }
            catch
            {
                success = false; ;
            }

            return success;
        }
    }
}
