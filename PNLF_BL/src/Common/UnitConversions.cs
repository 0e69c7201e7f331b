/*
 * Converts between degrees and radians, parses integers, decimal numbers and Tekla distance lists
 * from text, and copies an ArrayList into a list of points. Bad input returns a fallback value (0,
 * -1 or an empty list) instead of throwing. A second static class, DevelopmentHelper, inserts
 * beams into the currently open model: three marker beams along the global axes, or one thin beam
 * between two given points. Neither class keeps any state, so the calls can be made in any order.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Datatype;

using ES = Common.Variables;

using Tekla.Structures.Geometry3d;
using System.Globalization;
using System.Collections;

namespace Common
{
    public class UnitConversions
    {
        /// <summary>
        /// Converts angle in degrees to radians
        /// </summary>
        /// <param name="angleInDegrees">Angle in degrees</param>
        /// <returns>Same angle in radians or 0 if conversion is not possible</returns>
        public static double ConvertToRadians(double angleInDegrees)
        {
            double angleInRadians = 0.0;
            try
            {
                // Multiplies by pi/180, so 90 degrees gives about 1.5708.
                angleInRadians = (angleInDegrees * Math.PI) / 180;
            }
            catch
            { }
            return angleInRadians;
        }

        /// <summary>
        /// Inverse of ConvertToRadians: multiplies by 180/pi, so pi/4 gives 45 within
        /// floating-point rounding.
        /// </summary>
        public static double ConvertToDegrees(double angleInRadians)
        {
            double angleInDegrees = 0.0;
            try
            {
                angleInDegrees = (angleInRadians * 180) / Math.PI;
            }
            catch
            { }
            return angleInDegrees;
        }

        /// <summary>
        /// Parses with the current culture's integer rules and returns -1 when parsing fails,
        /// including for null or empty text; a text of "-1" gives the same result.
        /// </summary>
        public static int ConvertStringToInt(string text)
        {
            int number= -1;
            try
            {
                // TryParse writes 0 to number when it fails, so the value is set back to -1 here.
                if (!int.TryParse(text, out number))
                {
                    number = -1;
                }  
            }
            catch
            { }
            return number;
        }

        /// <summary>
        /// Parses a decimal number with '.' as the decimal point whatever the machine culture is,
        /// and returns -1 when the text does not parse.
        /// </summary>
        public static double ConvertStringToDouble(string text)
        {
            double number = -1;
            try
            {

                NumberStyles style;
                CultureInfo provider;

                // NumberStyles.Number allows surrounding whitespace, a leading or trailing sign,
                // one decimal point and the en-US ',' thousands separator, so " 1,234.5 " yields
                // 1234.5, while an exponent such as "1e3" fails and gives -1.
                style = NumberStyles.Number;
                provider = new CultureInfo("en-US");
                provider.NumberFormat.NumberDecimalSeparator = "."; 

                if (!Double.TryParse(text, style, provider, out number))
                {
                    // TryParse leaves 0 on failure, hence the reset to -1.
                    number = -1;
                }  

            }
            catch
            { }
            return number;
        }

        /// <summary>
        /// Builds a DistanceList after turning every comma into a point, so "1,5 2,5" is read as
        /// "1.5 2.5"; a comma used between values is changed as well. Any exception, including a
        /// null argument failing at Replace, returns the empty list created first.
        /// </summary>
        public static DistanceList ConvertToDistanceList (string distancelist)
        {
            
            DistanceList ListOfDist = new DistanceList();
            try
            {
                distancelist = distancelist.Replace(',', '.');

                System.ComponentModel.ITypeDescriptorContext context = null;
                CultureInfo en = new System.Globalization.CultureInfo("en-US");
                en.NumberFormat.NumberDecimalSeparator = ".";

                // The converter gets a null type context and an en-US culture with '.' as decimal
                // separator, which matches the text after the replacement.
                var converter = new DistanceListConverter();
                ListOfDist = (DistanceList)converter.ConvertFrom(context, en, distancelist);

            }
            catch
            {}

            return ListOfDist;
        }

        /// <summary>
        /// Copies each element with an as-cast, so elements that are not Points become null entries
        /// and the list has arrayList.Count items; a null arrayList ends in the catch and gives an
        /// empty list.
        /// </summary>
        public static List<Point> ConvertToListOfPoints(ArrayList arrayList)
        {
            List <Point> pointList = new List<Point>();

            try
            {
                for (int i=0;i<arrayList.Count;i++)
                {
                    pointList.Add(arrayList[i] as Point);
                }
            }  
            catch
            {}
            return pointList;
        }

    }

    public static class DevelopmentHelper
    {
        /// <summary>
        /// Inserts three beams of length 1000 from the global origin along X, Y and Z, with classes
        /// 2, 3 and 4 and profiles D10, D20 and D30, so each axis can be told apart by class and
        /// profile; MIDDLE depth and plane centre each profile on its axis line.
        /// </summary>
        public static void CreateCoordinatesWithBeams()
        {
            Point startPoint = new Point(0, 0, 0);
            Point endPoint = new Point(1000, 0, 0);
            Beam beam = new Beam();
            beam.StartPoint = startPoint;
            beam.EndPoint = endPoint;
            beam.Class = "2";
            beam.Profile.ProfileString = "D10";
            beam.Position.Depth = Position.DepthEnum.MIDDLE;
            beam.Position.Plane = Position.PlaneEnum.MIDDLE;
            beam.Insert();

            startPoint = new Point(0, 0, 0);
            endPoint = new Point(0, 1000, 0);
            Beam beam2 = new Beam();
            beam2.StartPoint = startPoint;
            beam2.EndPoint = endPoint;
            beam2.Class = "3";
            beam2.Profile.ProfileString = "D20";
            beam2.Position.Depth = Position.DepthEnum.MIDDLE;
            beam2.Position.Plane = Position.PlaneEnum.MIDDLE;
            beam2.Insert();

            startPoint = new Point(0, 0, 0);
            endPoint = new Point(0, 0, 1000);
            Beam beam3 = new Beam();
            beam3.StartPoint = startPoint;
            beam3.EndPoint = endPoint;
            beam3.Class = "4";
            beam3.Profile.ProfileString = "D30";
            beam3.Position.Depth = Position.DepthEnum.MIDDLE;
            beam3.Position.Plane = Position.PlaneEnum.MIDDLE;
            beam3.Insert();
        }

        /// <summary>
        /// Inserts one D5 beam between the two points with the given class, centred in depth;
        /// result turns false only when a step throws, and the value returned by Insert does not
        /// affect it.
        /// </summary>
        public static bool CreateAuxiliarBeam(Point beamStartPoint, Point beamEndPoint, string beamClass)
        {
            bool result = true;
            try
            {
                Beam beam = new Beam(beamStartPoint, beamEndPoint);
                beam.Profile.ProfileString = "D5";
                beam.Position.Depth = Position.DepthEnum.MIDDLE;
                beam.Material.MaterialString = "Steel_Undefined";
                beam.Class = beamClass;
                beam.Insert();
            }
            catch
            {
                result = false;
            }

            return result;
        }

    }
}
