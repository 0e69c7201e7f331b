using System;
using System.Collections;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Filtering;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using TSMui = Tekla.Structures.Model.UI;
using ValneMex;
using Distance = Tekla.Structures.Geometry3d.Distance;

namespace ValneMex
{
    public class CommonFunctions
    {
        const double LENGHT_1_METER = 1000;
        const double POINTS_BEING_EQUAL_EPSILON = 2;

        /// <summary>
        /// Removes points that lie within POINTS_BEING_EQUAL_EPSILON of an earlier point on every
        /// axis, keeping the first occurrence. For example, (0,0,0) followed by (1.5,0,0) drops the
        /// second point, but (0,0,0) and (2,0,0) both stay because the test is strictly less than
        /// 2. If an element is not a Point, the cast yields null and the exception is swallowed, so
        /// the list may be only partly deduplicated.
        /// </summary>
        public static void RemoveDuplicates(ref ArrayList pointList)
        {

            try
            {
                for (int i = 0; i < pointList.Count; i++)
                {
                    for (int j = i + 1; j < pointList.Count; j++)
                    {
                        if ((Math.Abs((pointList[i] as Point).X - (pointList[j] as Point).X) < POINTS_BEING_EQUAL_EPSILON &&
                              Math.Abs((pointList[i] as Point).Y - (pointList[j] as Point).Y) < POINTS_BEING_EQUAL_EPSILON &&
                              Math.Abs((pointList[i] as Point).Z - (pointList[j] as Point).Z) < POINTS_BEING_EQUAL_EPSILON) ||
                              i == j)
                        {
                            // Removing at j shifts the next element into slot j, so j is stepped
                            // back to check that element as well.
                            pointList.RemoveAt(j);
                            j--;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Rotates the vector in place in the XZ plane, leaving Y unchanged. For example, (1,0,0)
        /// rotated by π/2 gives X = cos·1 − sin·0 ≈ 0 and Z = sin·1 + cos·0 = 1, so the result is
        /// (0,0,1).
        /// </summary>
        public static bool RotateVectorAroundYAxis(ref Vector Vector, double AngleInRadians)
        {
            bool bSuccess = true;
            try
            {
                double XComponent = 0;
                double ZComponent = 0;

                // Both new components are computed from the original X and Z before either is
                // written back, so the second formula does not see an already rotated X.
                XComponent = (Math.Cos(AngleInRadians) * Vector.X) - (Math.Sin(AngleInRadians) * Vector.Z);
                ZComponent = (Math.Sin(AngleInRadians) * Vector.X) + (Math.Cos(AngleInRadians) * Vector.Z);

                Vector.X = XComponent;
                Vector.Z = ZComponent;
            }
            catch
            {
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// For example, 180 degrees gives 180·π/180 = π.
        /// </summary>
        public static double ConvertToRadians(double dAngleInDegrees)
        {
            double dAngleInRad = 0;
            try
            {
                dAngleInRad = dAngleInDegrees * Math.PI / 180;
            }
            catch
            { }

            return dAngleInRad;
        }

        public static double ConvertToDegrees(double dAngleInRadians)
        {
            double dAngleInDegrees = 0;
            try
            {
                dAngleInDegrees = dAngleInRadians * 180 / Math.PI;
            }
            catch
            { }

            return dAngleInDegrees;
        }

        /// <summary>
        /// Rescales both axes of the fitting plane so that each axis's largest absolute component
        /// equals iMaxFittingSize, which keeps each axis's direction. For example, with AxisX (200,
        /// 50, 0) and a size of 10, the multiplier is 10/200 = 0.05, giving (10, 2.5, 0). bSuccess
        /// becomes false only when an exception is thrown.
        /// </summary>
        public static bool MakeFittingsSmaller(Fitting oFitting, int iMaxFittingSize)
        {
            bool bSuccess = true;
            try
            {
                // The axes and origin are copied into a new plane, so the original plane's vectors
                // are not changed while they are being scaled.
                Fitting oNewFitting = new Fitting();
                oNewFitting.Plane = new Plane();
                oNewFitting.Plane.AxisX = new Vector(oFitting.Plane.AxisX);
                oNewFitting.Plane.AxisY = new Vector(oFitting.Plane.AxisY);
                oNewFitting.Plane.Origin = new Point(oFitting.Plane.Origin);

                double dBiggestComponentX = FindBiggestComponent(oNewFitting.Plane.AxisX);
                // An axis whose components are all zero makes the divisor zero here, so a
                // precondition is that both axes are non-zero.
                double dMultiplierX = iMaxFittingSize / dBiggestComponentX;

                double dBiggestComponentY = FindBiggestComponent(oNewFitting.Plane.AxisY);
                double dMultiplierY = iMaxFittingSize / dBiggestComponentY;

                oNewFitting.Plane.AxisX.X *= dMultiplierX;
                oNewFitting.Plane.AxisX.Y *= dMultiplierX;
                oNewFitting.Plane.AxisX.Z *= dMultiplierX;

                oNewFitting.Plane.AxisY.X *= dMultiplierY;
                oNewFitting.Plane.AxisY.Y *= dMultiplierY;
                oNewFitting.Plane.AxisY.Z *= dMultiplierY;

                // The scaled plane only reaches the model after Modify is called on the existing
                // fitting.
                oFitting.Plane = oNewFitting.Plane;
                oFitting.Modify();

            }
            catch
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Returns the largest absolute component of the vector. For example, (-3, 2, 1) gives 3.
        /// The start value is Double.MinValue, so the first comparison always replaces it, and that
        /// value is still returned if an exception is raised.
        /// </summary>
        private static double FindBiggestComponent(Vector vector)
        {
            double dBiggestValue = Double.MinValue;

            try
            {
                if (Math.Abs(vector.X) > dBiggestValue)
                {
                    dBiggestValue = Math.Abs(vector.X);
                }

                if (Math.Abs(vector.Y) > dBiggestValue)
                {
                    dBiggestValue = Math.Abs(vector.Y);
                }

                if (Math.Abs(vector.Z) > dBiggestValue)
                {
                    dBiggestValue = Math.Abs(vector.Z);
                }
            }
            catch
            { }


            return dBiggestValue;
        }

        /// <summary>
        /// Inserts three beams, each 1000 units long, from the origin along the global X, Y and Z
        /// axes. Each beam has its own class (2, 3, 4) and profile (D10, D20, D30) so the three
        /// axes can be told apart in the view. The results of Insert are not checked.
        /// </summary>
        public static void CreateCoordinatesWithBeams(Model oModel)
        {
            Point Point1 = new Point(0, 0, 0);
            Point Point2 = new Point(1 * LENGHT_1_METER, 0, 0);
            Beam MyBeam1 = new Beam();
            MyBeam1.StartPoint = Point1;
            MyBeam1.EndPoint = Point2;
            MyBeam1.Class = "2";
            MyBeam1.Profile.ProfileString = "D10";
            MyBeam1.Position.Depth = Position.DepthEnum.MIDDLE;
            MyBeam1.Position.Plane = Position.PlaneEnum.MIDDLE;
            MyBeam1.Insert();


            Point1 = new Point(0, 0, 0);
            Point2 = new Point(0, 1 * LENGHT_1_METER, 0);
            Beam MyBeam2 = new Beam();
            MyBeam2.StartPoint = Point1;
            MyBeam2.EndPoint = Point2;
            MyBeam2.Class = "3";
            MyBeam2.Profile.ProfileString = "D20";
            MyBeam2.Position.Depth = Position.DepthEnum.MIDDLE;
            MyBeam2.Position.Plane = Position.PlaneEnum.MIDDLE;
            MyBeam2.Insert();


            Point1 = new Point(0, 0, 0);
            Point2 = new Point(0, 0, 1 * LENGHT_1_METER);
            Beam MyBeam3 = new Beam();
            MyBeam3.StartPoint = Point1;
            MyBeam3.EndPoint = Point2;
            MyBeam3.Class = "4";
            MyBeam3.Profile.ProfileString = "D30";
            MyBeam3.Position.Depth = Position.DepthEnum.MIDDLE;
            MyBeam3.Position.Plane = Position.PlaneEnum.MIDDLE;
            MyBeam3.Insert(); 
        }

        /// <summary>
        /// Inserts a fitting on oFather whose plane is built from the given axes and origin. The
        /// caller's objects are assigned directly without being copied, so later changes the caller
        /// makes to them are not isolated from the fitting.
        /// </summary>
        public static bool CreateVisualFitting(Vector oVectorX, Vector oVectorY, Point oOrigin, ModelObject oFather)
        {
            bool bSuccess = true;

            try
            {
                Fitting fitting1 = new Fitting();
                fitting1.Plane = new Plane();
                fitting1.Plane.AxisX = oVectorX;
                fitting1.Plane.AxisY = oVectorY;
                fitting1.Plane.Origin = oOrigin;
                fitting1.Father = oFather;
                fitting1.Insert();
            }
            catch
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Inserts a D50 beam of undefined steel between the two points in the given class. The
        /// method returns false only when an exception is thrown.
        /// </summary>
        public static bool CreateAuxiliarBeam(Point oBeamStartPoint, Point oBeamEndPoint, String sBeamClass)
        {
            bool bSuccess = true;

            try
            {
                Beam oBeam = new Beam(oBeamStartPoint, oBeamEndPoint);
                oBeam.Profile.ProfileString = "D50";
                oBeam.Position.Depth = Position.DepthEnum.MIDDLE;
                oBeam.Material.MaterialString = "Steel_Undefined";
                oBeam.Class = sBeamClass;
                oBeam.Insert();

            }
            catch
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Inserts a D50 beam 1000 units long from the start point in the direction given. For
        /// example, a direction of (0,0,5) gives an end point of start + (0,0,1000).
        /// </summary>
        public static bool CreateAuxiliarBeam(Point oBeamStartPoint, Vector oDirection, String sBeamClass)
        {
            bool bSuccess = true;

            try
            {
                // The direction is copied before Normalize so the caller's vector keeps its
                // length.
                Vector VectorAux = new Vector(oDirection);
                VectorAux.Normalize(LENGHT_1_METER);

                Beam oBeam = new Beam(oBeamStartPoint, oBeamStartPoint + (Point)VectorAux);
                oBeam.Profile.ProfileString = "D50";
                oBeam.Position.Depth = Position.DepthEnum.MIDDLE;
                oBeam.Material.MaterialString = "Steel_Undefined";
                oBeam.Class = sBeamClass;
                oBeam.Insert();

            }
            catch
            {
                bSuccess = false;
            }
            return bSuccess;
        }


        /// <summary>
        /// Convert.ToString formats with the current culture, so 1.5 may become "1,5" on systems
        /// that use a comma as the decimal separator.
        /// </summary>
        internal static string ConvertDoubleToString(double dDouble)
        {
            string sString = string.Empty;

            try
            {
                sString = Convert.ToString(dDouble);
            }
            catch
            {
            }

            return sString;
        }

        /// <summary>
        /// Maps a point from one work plane's local coordinates to another's by going through
        /// global coordinates. If an exception occurs, the point keeps whatever value it had at the
        /// moment of failure.
        /// </summary>
        public static void ConvertFromTo(ref Point oPointToBeConverted, Model oModel, TransformationPlane oFromWorkPlane, TransformationPlane oToWorkPlane)
        {
            try
            {
                //Local > Global
                oPointToBeConverted = oFromWorkPlane.TransformationMatrixToGlobal.Transform(oPointToBeConverted);

                //Global > ToLocal
                oPointToBeConverted = oToWorkPlane.TransformationMatrixToLocal.Transform(oPointToBeConverted);
            }
            catch
            {

            }
        }
    }


    /// <summary>
    /// Looks up reinforcing bar data in the catalog by grade, size and usage, with the usage given
    /// as an enum value.
    /// </summary>
    public class CatalogHandler
    {
        public enum eRebarUsages
        {
            STIRRUP = 0,
            MAIN_BAR = 1
        };

        private const string STRING_REBAR_STIRRUP = "tie/stirrup";
        private const string STRING_REBAR_MAIN_BAR = "main";

        /// <summary>
        /// Translates the enum into the usage text that catalog items are compared against. Any
        /// value other than the two listed gets no mapped text.
        /// </summary>
        private static string MapUsageToUsageString(CatalogHandler.eRebarUsages eUsage)
        {
            string sUsage = "";
            if (eUsage == eRebarUsages.STIRRUP)
                 sUsage = STRING_REBAR_STIRRUP;
            else if (eUsage == eRebarUsages.MAIN_BAR)
                 sUsage = STRING_REBAR_MAIN_BAR;
            return sUsage;
        }

        /// <summary>
        /// Scans the catalog's rebar items in order and takes the first one whose grade, size and
        /// usage exactly match, including case. When no item matches, dActualDiameter is left
        /// unchanged and false is returned.
        /// </summary>
        public static bool GetRebarActualDiameter(ref double dActualDiameter, string sGrade, string sSize, CatalogHandler.eRebarUsages eUsage)
        {
            bool bSuccess = false;
            try
            {
                string sUsage = MapUsageToUsageString(eUsage);

                Tekla.Structures.Catalogs.CatalogHandler oCatalogHandler = new Tekla.Structures.Catalogs.CatalogHandler();
                Tekla.Structures.Catalogs.RebarItemEnumerator oEnumerator;
                oEnumerator = oCatalogHandler.GetRebarItems();

                while (oEnumerator.MoveNext())
                {
                    Tekla.Structures.Catalogs.RebarItem oRebarItem = oEnumerator.Current;

                    if (oRebarItem.Grade == sGrade && oRebarItem.Size == sSize && oRebarItem.Usage == sUsage)
                    {
                        dActualDiameter = oRebarItem.ActualDiameter;
                        bSuccess = true;
                        // The loop stops at the first match, so if the catalog holds duplicate
                        // entries, the later ones are ignored.
                        break;
                    }
                }
            }
            catch
            {
                bSuccess = false;
            }
            return bSuccess;
        }
    }

    /// <summary>
    /// Holds the picked origin, the two direction points and the input object. The points start at
    /// the default Point so they are never null before being set.
    /// </summary>
    public class Inputs
    {
        private Point m_oOriginPoint;
        private Point m_oDirectionPoint1;
        private Point m_oDirectionPoint2;
        private ModelObject m_oInputPart;

        //Constructor
        public Inputs() 
        {
            m_oOriginPoint = new Point();
            m_oDirectionPoint1 = new Point();
            m_oDirectionPoint2 = new Point();
        }

        /// <summary>
        /// Returns null when the stored object is not a Part.
        /// </summary>
        public Part Part
        {
            get { return m_oInputPart as Part; }
        }

        public ModelObject InputPart
        {
            // The getter also casts to Part, so any ModelObject that is not a Part reads back as
            // null even though the setter accepts it.
            get { return m_oInputPart as Part; }
            set { m_oInputPart = value; }
        }

        public Point OriginPoint
        {
            get { return m_oOriginPoint; }
            set { m_oOriginPoint = value; }
        }

        public Point DirectionPoint1
        {
            get { return m_oDirectionPoint1; }
            set { m_oDirectionPoint1 = value; }
        }

        public Point DirectionPoint2
        {
            get { return m_oDirectionPoint2; }
            set { m_oDirectionPoint2 = value; }
        }
    }
}
