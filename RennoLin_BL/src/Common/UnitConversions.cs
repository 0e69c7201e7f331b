/*
 * Converts text, angles and collections into the types the application works with: loop-size names
 * into Variables.LoopSizeEnum, degrees to radians and back, strings into int, double or a Tekla
 * DistanceList, and an ArrayList into a list of geometry points. Every method is static and holds
 * no shared state. Each wraps its work in a try/catch that swallows any exception and returns a
 * preset fallback instead. Callers therefore never see an exception but must recognise the
 * fallback values: _12, -1, 0.0, default(DistanceList) or an empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Datatype;

using Point = Tekla.Structures.Geometry3d.Point;

namespace Common
{
    //Classe para fazer conversões de unidades
    public class UnitConversions
    {
        /// <summary>
        /// Método para converter uma string para LoopSizeEnum
        /// </summary>
        /// <param name="loopSizeString"></param>
        /// <returns></returns>
        public static Variables.LoopSizeEnum ConvertToLoopSizeEnum(String loopSizeString)
        {
            // _12 is both the starting value and the result for unmatched input, and for null
            // input as well, because a null string makes Equals throw and the empty catch keeps
            // this default.
            Variables.LoopSizeEnum loopSizeEnum = Variables.LoopSizeEnum._12;

            try
            {
                // Each candidate is the enum name with its underscore stripped, so _16L is
                // compared as "16L". Equals is exact and case-sensitive, so "25LX" maps to _25LX
                // while "25lx" or " 25LX" falls through to _12.
                if (loopSizeString.Equals(Variables.LoopSizeEnum._16L.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._16L;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._16.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._16;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._20L.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._20L;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._20.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._20;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._25LX.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._25LX;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._25L.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._25L;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._25.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._25;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._32L.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._32L;
                }
                else if (loopSizeString.Equals(Variables.LoopSizeEnum._32.ToString().Replace("_", String.Empty)))
                {
                    loopSizeEnum = Variables.LoopSizeEnum._32;
                }
                else
                {
                    loopSizeEnum = Variables.LoopSizeEnum._12;
                }
            }
            catch
            {

            }

            return loopSizeEnum;
        }

        /// <summary>
        /// Método para converter do sistema sexagesimal para radianos
        /// </summary>
        /// <param name="angleInDegrees"></param>
        /// <returns></returns>
        public static double ConvertToRadians(double angleInDegrees)
        {
            double angleInRadians = 0.0;

            try
            {
                // Example: 90 degrees gives 90 × π / 180 ≈ 1.5708 radians.
                angleInRadians = (angleInDegrees * Math.PI) / 180;
            }
            catch
            {

            }

            return angleInRadians;
        }

        /// <summary>
        /// Método para converter de radianos para o sistema sexagesimal
        /// </summary>
        /// <param name="angleInRadians"></param>
        /// <returns></returns>
        public static double ConvertToDegrees(double angleInRadians)
        {
            double angleInDegrees = 0.0;

            try
            {
                // Example: π radians gives π × 180 / π = 180 degrees.
                angleInDegrees = (angleInRadians * 180) / Math.PI;
            }
            catch
            {

            }

            return angleInDegrees;
        }

        /// <summary>
        /// Método para converter uma string para int
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static int ConvertStringToInt(String text)
        {
            int x = -1;

            try
            {
                // TryParse writes 0 into x on failure, so x is reset here to keep -1 as the
                // failure value; the text "-1" also yields -1.
                if (!Int32.TryParse(text, out x))
                {
                    x = -1;
                }
            }
            catch
            {

            }

            return x;
        }

        /// <summary>
        /// Método para converter uma string para double
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static double ConvertStringToDouble(String text)
        {
            Double x = -1;

            try
            {
                // NumberStyles.Number accepts surrounding whitespace, a leading or trailing sign,
                // thousands separators and a decimal point, but no currency symbol or exponent.
                NumberStyles decimalSeparator = System.Globalization.NumberStyles.Number;
                CultureInfo usCulture = new CultureInfo("en-US");
                // Parsing through en-US with the separator fixed to a point makes the result
                // independent of the machine culture. "1,234.5" gives 1234.5 because the comma is
                // read as a thousands separator.
                usCulture.NumberFormat.NumberDecimalSeparator = ".";

                if (!Double.TryParse(text, decimalSeparator, usCulture, out x))
                {
                    // Failure, including null text, returns -1, which cannot be told apart from
                    // parsing "-1".
                    x = -1;
                }
            }
            catch
            {

            }

            return x;
        }

        /// <summary>
        /// Método para converter uma string para DistanceList
        /// </summary>
        /// <param name="distancelist"></param>
        /// <returns></returns>
        public static DistanceList ConvertToDistanceList(String distancelist)
        {
            DistanceList distancList = default(DistanceList);

            try
            {
                // Commas become points before conversion, so "1,5" reaches the converter as "1.5",
                // which the en-US culture reads as a decimal value.
                distancelist = distancelist.Replace(',', '.');
                ITypeDescriptorContext context = null;
                CultureInfo usCulture = new CultureInfo("en-US");
                usCulture.NumberFormat.NumberDecimalSeparator = ".";

                DistanceListConverter converter = new DistanceListConverter();
                // Null input, a converter failure or a failed cast all leave distancList at
                // default(DistanceList).
                distancList = (DistanceList)converter.ConvertFrom(context, usCulture, distancelist);
            }
            catch
            {

            }

            return distancList;
        }

        /// <summary>
        /// Método para converter um ArrayList em uma lista genérica
        /// </summary>
        /// <param name="arrayList"></param>
        /// <returns></returns>
        public static List<Point> ConvertToListOfPoints(ArrayList arrayList)
        {
            List<Point> listOfPoints = new List<Point>();

            try
            {
                for (int i = 0; i < arrayList.Count; i++)
                {
                    // The as cast turns any element that is not a Point into null instead of
                    // throwing, so the list keeps the ArrayList's count and order. A null
                    // arrayList throws on Count and yields the empty list.
                    listOfPoints.Add(arrayList[i] as Point);
                }
            }
            catch
            {

            }

            return listOfPoints;
        }
    }
}
