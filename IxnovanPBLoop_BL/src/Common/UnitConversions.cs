/*
 * Converts angles between degrees and radians, and parses text into integers, doubles, Tekla
 * distance lists and point lists. Every method catches its own exceptions and returns a fallback
 * instead of throwing: 0.0 for angles, -1 or -1.0 for numbers, and an empty list otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

using Tekla.Structures.Datatype;
using Tekla.Structures.Geometry3d;

using ComponentModel = System.ComponentModel;
using Drawing = System.Drawing;
using IO = System.IO;
using Reflection = System.Reflection;

namespace Common
{
	internal class UnitConversions
	{
		#region Tekla specific unit conversions
		/// <summary>
		/// Multiplies by π/180, so 180 gives π and 90 gives about 1.5708.
		/// </summary>
		public static double ConvertToRadians(double angleInDegrees)
		{
			double result = 0.0;

			try
			{
				result = angleInDegrees * Math.PI / 180.0;
			}
			catch
			{
			}
			return result;
		} // ConvertToRadians

		/// <summary>
		/// Inverse of ConvertToRadians: π gives 180.
		/// </summary>
		public static double ConvertToDegrees(double angleInRadians)
		{
			double result = 0.0;

			try
			{
				result = angleInRadians * 180.0 / Math.PI;
			}
			catch
			{
			}
			return result;
		} // ConvertToDegrees
		#endregion

		#region .NET framwork generic unit conversions
		/// <summary>
		/// Returns -1 when the text is null or not a whole number, so a successfully parsed "-1"
		/// looks the same as a failure.
		/// </summary>
		public static int ConvertStringToInt(string text)
		{
			int result = -1;

			try
			{
				if (!(int.TryParse(text, out result)))
				{
					result = -1;
				}
			}
			catch
			{
			}
			return result;
		} // ConvertStringToInt

		public static double ConvertStringToDouble(string text)
		{
			double result = -1.0;

			try
			{
				// NumberStyles.Number accepts a sign, a decimal point and thousands separators, so
				// with the en-US culture "1,234.5" parses to 1234.5.
				NumberStyles styles = NumberStyles.Number;
				// What is CultureInfo? See: http://www.smashingmagazine.com/2011/12/18/top-8-net-performance-tips/

				// localization? See: http://msdn.microsoft.com/en-us/library/ms788124.aspx
				// Default localization settings: http://www.codeproject.com/Articles/604017/Top-NET-Performance-Tips#LocalizationSettings

				CultureInfo culture = new CultureInfo("en-US");
				culture.NumberFormat.NumberDecimalSeparator = ".";

				if (!(double.TryParse(text, styles, culture, out result)))
				{
					result = -1.0;
				}
			}
			catch
			{
			}
			return result;
		} // ConvertStringToDouble
		#endregion

		public static DistanceList ConvertToDistanceList(string distancelist)
		{
			DistanceList result = new DistanceList();
			try
			{
				// Commas become decimal points before parsing, so "12,5" is read as 12.5.
				distancelist = distancelist.Replace(',', '.');
				ComponentModel.ITypeDescriptorContext context = null;
				CultureInfo cultureInfo = new CultureInfo("en-US");
				cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
				DistanceListConverter converter = new DistanceListConverter();
				// If the converter throws, the empty list created above is returned.
				result = (DistanceList)converter.ConvertFrom(context, cultureInfo, distancelist);
			}
			catch
			{
				// Do not add any unit conversions here as the units depends on the user interface language
			}
			return result;
		}

		public static List<Point> ConvertToListOfPoints(ArrayList arrayList)
		{
			List<Point> result = new List<Point>();

			try
			{
				for (int i = 0; i < arrayList.Count; i++)
				{
					// Entries that are not Point objects are added as null rather than skipped; a
					// null input list gives an empty result.
					result.Add(arrayList[i] as Point);
				}
			}
			catch
			{
				// Nothing to add here: expecting that the input values are OK
			}
			return result;
		}
	}
}
