using System;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Common
{
	/// <summary>
	/// This class contains methods which are commonly used by Tekla Structures Macros and Plugins for 
	/// coordinate systems manipulation.
	/// </summary>
	public static class CoordinateSystems
	{
		/// <summary>
		/// Creates the plugin coordinate system from the user selected points.
		/// </summary>
		/// <param name="model">Actual model.</param>
		/// <param name="firstPickedPoint">First picked point during plugin execution.</param>
		/// <param name="secondPickedPoint">Second picked point during plugin execution.</param>
		/// <param name="thirdPickedPoint">Third picked point during plugin execution.</param>
		/// <param name="pluginCoordinateSystem">Plugin coordinate system.</param>
		/// <returns></returns>
		public static bool CreatePluginCoordinateSystem(
			Model model,
			Point firstPickedPoint,
			Point secondPickedPoint,
			Point thirdPickedPoint,
			ref CoordinateSystem pluginCoordinateSystem)
		{
			// declare the return value
			bool success = true;

			try
			{
				// define the actual Tekla transformation plane
				TransformationPlane originalWorkPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

				// make a copy of the picked points
				Point origin = new Point(firstPickedPoint);
				// The copies keep the caller's points untouched; the axes are built from
				// differences relative to the first point.
				Point xAxisInput = new Point(secondPickedPoint);
				Point yAxisInput = new Point(thirdPickedPoint);

				// define the plugin tranformation plane
				Vector xAxis = new Vector(xAxisInput - origin);
				Vector yAxis = new Vector(yAxisInput - origin);
				// The second point fixes the X direction and the third point only fixes the XY
				// plane; a third point collinear with the first two leaves no plane.
				pluginCoordinateSystem = new CoordinateSystem(origin, xAxis, yAxis);
			}
			catch
			{
				// Any failure is reported only through the return value, and the ref argument is
				// then left as the caller passed it.
				success = false;
			}

			return success;
		}
	}

	/// <summary>
	/// This class contains methods which are commonly used by Tekla Structures Macros and Plugins for
	/// Catalog manipulation.
	/// </summary>
	public class CatalogHandler
	{

		private const string STRING_REBAR_STIRRUP = "tie/stirrup";
		private const string STRING_REBAR_MAIN_BAR = "main";

		public enum eRebarUsages
		{
			STIRRUP,
			MAIN_BAR
		}

		private static String MapUsageToUsageString(eRebarUsages eUsage)
		{
			// An unknown usage maps to an empty string, which then matches no catalog item unless
			// one has an empty usage.
			String strUsage = "";
			
			if (eUsage == eRebarUsages.STIRRUP)
				strUsage = STRING_REBAR_STIRRUP;
			else if (eUsage == eRebarUsages.MAIN_BAR)
				strUsage = STRING_REBAR_MAIN_BAR;

			return strUsage;
		}

		/// <summary>
		/// Gets the actual diameter of a given rebar using grade, size  and usage.
		/// </summary>
		/// <param name="dActualDiameter">Returns the actual diameter.</param>
		/// <param name="sGrade">The rebar grade.</param>
		/// <param name="sSize">The rebar size.</param>
		/// <param name="eUsage">The rebar usage.</param>
		/// <returns></returns>
		public static bool GetRebarActualDiameter(ref double dActualDiameter, String sGrade, String sSize, eRebarUsages eUsage)
		{

			bool bSuccess = false;

			try
			{
				String sUsage = MapUsageToUsageString(eUsage);
				Tekla.Structures.Catalogs.CatalogHandler cHandler = new Tekla.Structures.Catalogs.CatalogHandler();

				Tekla.Structures.Catalogs.RebarItemEnumerator rinEnum = cHandler.GetRebarItems();

				while (rinEnum.MoveNext())
				{
					Tekla.Structures.Catalogs.RebarItem rItem = rinEnum.Current;

					// The first catalog item whose grade, size and usage all match exactly
					// (case-sensitive) wins; later duplicates are ignored.
					if (rItem.Grade == sGrade && rItem.Size == sSize && rItem.Usage == sUsage)
					{
						dActualDiameter = rItem.ActualDiameter;
						bSuccess = true;
						break;
					}
				}
			}
			catch
			{
				// When nothing matches, the diameter is left unchanged and false is returned;
				// callers see the value they passed in.
				bSuccess = false;
			}
			return bSuccess;
		}
	}
}
