using System;
using Tekla.Structures.Model;

using VellaVia;
using Tekla.Structures.Geometry3d;

namespace PelviVex
{
	public class PBLoopGeometry
	{
		private Model model;
		private PBLoopGeometryData data;

		public PBLoopGeometry(Model model, PBLoopGeometryData data)
		{
			this.model = model;
			this.data = data;
		}

		/// <summary>
		/// Sets the work plane to the picked-point system and does not restore it. The caller,
		/// InsertObjectsOfPlugin, restores its saved plane afterwards.
		/// </summary>
		public bool CalculateIxnovanPBLoopGeometry(ref IxnovanPBLoopGeometry ixnovanPBLoopGeometry)
		{
			bool result = true;
			try
			{
				// Tekla specific: REMEMBER TO USE LOCAL COORDINATES OR ALL THE CALCULATIONS ARE WRONG BECAUSE THEY ARE CALULATED FROM THE GLOBAL (0,0,0)
				// THE LOCAL COORDINATES ARE CALCULATED BASED ON THE PICKED POINTS == MINIMUMPOINT VALUES ARE ALWAYS 0
				// Construct closed loop 
				/* Original information in Finnish:
				  Let toimii paikallisilla koordinaateilla, ja vaatii pohjois- ja etelapintojen välin. Sitä varten on asetettu työtasoksi
				  sillä pisteen valinnan perusteella määräytyvä paikallinen koordinaatisto ja mallinnettu Solid pohjois- ja etelapintojen
				  geometrisen keskipisteiden välin määrittämiseksi käyttäen tuotantoryhmän raportin ominaisuuksia C0G_X, C0G_Y, C0G_Z.
				*/

				// Create local coordinate system
				CoordinateSystem pluginCoordinateSystem = new CoordinateSystem();
				CoordinateSystems.CreatePluginCoordinateSystem(model, data.Inputs.FirstPickedPoint, data.Inputs.SecondPickedPoint, data.Inputs.ThirdPickedPoint, ref pluginCoordinateSystem);

				// Set working plane to local coordinate system and prepare plugin specific input to IxnovanPBLoopGeometry_BL
				TransformationPlane modelTransformationPlane = new TransformationPlane(pluginCoordinateSystem);
				model.GetWorkPlaneHandler().SetCurrentTransformationPlane(modelTransformationPlane);
				IxnovanPBLoopGeometryData ixnovanPBLoopData = new IxnovanPBLoopGeometryData();
				InitializeIxnovanPBLoopGeometryData(ref ixnovanPBLoopData);

				// Initialize the business logic component
				ixnovanPBLoopGeometry = new IxnovanPBLoopGeometry();
				ixnovanPBLoopGeometry.Initialize(ixnovanPBLoopData);

				// Calculate lifting loop polygon
				ixnovanPBLoopGeometry.CalculateIxnovanPBLoopGeometry();
			}
			catch
			{
				result = false;
			}
			return result;
		} // CalculateIxnovanPBLoopGeometry

		private bool InitializeIxnovanPBLoopGeometryData(ref IxnovanPBLoopGeometryData ixnovanPBLoopGeometryData)
		{
			bool result = true;
			try
			{
				ixnovanPBLoopGeometryData.Dimensions.AnchorTopLength = data.Dimensions.AnchorTopLenght;
				ixnovanPBLoopGeometryData.Dimensions.AnchorTopPenetration = data.Dimensions.AnchorTopPenetration;
				ixnovanPBLoopGeometryData.Dimensions.RebarSize = data.Dimensions.RebarSize;
				ixnovanPBLoopGeometryData.Dimensions.TotalRebarHeight = data.Dimensions.RebarHeight;
				// A fixed end bending radius of 50 is used for all bar sizes.
				ixnovanPBLoopGeometryData.Dimensions.EndBendingRadius = 50;

				ixnovanPBLoopGeometryData.Dimensions.FirstCurveBendingFactor = 0; // No curves in PB loop
				ixnovanPBLoopGeometryData.Dimensions.SecondCurveBendingFactor = 0; // No curves in PB loop 
				double distanceBetweenCurves = 0;
				double firstCurveAngleRadians = 0;
				double secondCurveAngleRadians = 0;
				GetIxnovanPBLoopGeometryDataValuesBasedOnThisPluginUIValues(
					ref distanceBetweenCurves,
					ref firstCurveAngleRadians, ref secondCurveAngleRadians);
				ixnovanPBLoopGeometryData.Dimensions.DistanceBetweenCurves = distanceBetweenCurves;
				ixnovanPBLoopGeometryData.Dimensions.FirstCurveAngleRadians = firstCurveAngleRadians;
				ixnovanPBLoopGeometryData.Dimensions.SecondCurveAngleRadians = secondCurveAngleRadians;

				TransformationPlane currentTransformationPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
				// The points are already global, and transforming them with the current plane's
				// to-global matrix treats them as local. Changing the order of these steps changes
				// the result.
				ixnovanPBLoopGeometryData.Inputs.FirstPickedPoint = currentTransformationPlane.TransformationMatrixToGlobal.Transform(new Point(data.Inputs.FirstPickedPoint));
				ixnovanPBLoopGeometryData.Inputs.SecondPickedPoint = currentTransformationPlane.TransformationMatrixToGlobal.Transform(new Point(data.Inputs.SecondPickedPoint));
				ixnovanPBLoopGeometryData.Inputs.ThirdPickedPoint = currentTransformationPlane.TransformationMatrixToGlobal.Transform(new Point(data.Inputs.ThirdPickedPoint));
			}
			catch
			{
				result = false;
			}
			return result;
		} // InitializeIxnovanPBLoopGeometryData

		private bool GetCorrectPBLoopGeometryInputPoints(ref Point ixnovanPBLoopGeometry1stPoint, ref Point ixnovanPBLoopGeometry2ndPoint, ref Point ixnovanPBLoopGeometry3rdPoint)
		{
			bool result = true;

			// Backup pervious work plan
			TransformationPlane currentWorkPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			try
			{
				// Get center of gravity points. For reinforced concrete elements only
				double cenOfGravityX = 0;
				data.Inputs.InnerPanelPart.GetReportProperty("COG_X", ref cenOfGravityX);
				double cenOfGravityY = 0;
				data.Inputs.InnerPanelPart.GetReportProperty("COG_Y", ref cenOfGravityY);
				double cenOfGravityZ = 0;
				data.Inputs.InnerPanelPart.GetReportProperty("COG_Z", ref cenOfGravityZ);
				Point cenOfGravityPoint = new Point(cenOfGravityX, cenOfGravityY, cenOfGravityZ);

				// Beware: are the COG points in global or local coordinates? => convert global point to local point: see http://www.teklauserfiles.com/en-US/developer/Tekla_Structures_Open_API_FAQ/Frequently_Asked_Questions
				cenOfGravityPoint = currentWorkPlane.TransformationMatrixToLocal.Transform(cenOfGravityPoint);

				// We don't know the exact rebar eccentricity yet at this point and we need the value here.
				// We assume that the PB loop placement does not change in X direction if the eccentricity changes
				// Fix PB loop point eccentricity: the loop remains in the correct place even if the user updates the eccentricity number
				double eccentricity = cenOfGravityPoint.X + data.Dimensions.RebarTopEccentricity;
				// Points on PB loop level
				ixnovanPBLoopGeometry1stPoint = new Point(data.Inputs.FirstPickedPoint);
				ixnovanPBLoopGeometry1stPoint.X += eccentricity;
				// The second and third points are deliberately swapped, with the third picked
				// point used as the second input.
				ixnovanPBLoopGeometry2ndPoint = new Point(data.Inputs.ThirdPickedPoint);
				ixnovanPBLoopGeometry2ndPoint.X += eccentricity;
				ixnovanPBLoopGeometry3rdPoint = new Point(data.Inputs.SecondPickedPoint);
			}
			catch
			{
				result = false;
			}
			return result;
		} // GetCorrectPBLoopGeometryInputPoints

		private bool GetIxnovanPBLoopGeometryDataValuesBasedOnThisPluginUIValues(ref double distanceBetweenCurves,
			ref double firstCurveAngleRadians, ref double secondCurveAngleRadians)
		{
			bool result = true;
			try
			{
				firstCurveAngleRadians = 0;
				secondCurveAngleRadians = 0;
				distanceBetweenCurves = 0;
			}
			catch
			{
				result = false;
			}

			return result;
		} // GetIxnovanPBLoopGeometryDataValuesBasedOnThisPluginUIValues

		/// <summary>
		/// Steps the angle from the first to the last value until the function has been seen on
		/// both sides of zero. It accepts a near-zero side within 0.001. Otherwise it repeats
		/// between the two bracketing angles with a step one tenth the size. The result stays
		/// double.MaxValue when no root is found.
		/// </summary>
		private bool GetBendingAngle(double searchFirstAngleRadians, double searchLastAngleRadians, double incrementValueRadians, ref double bendingAngle)
		{
			bool result = true;

			try
			{
				bendingAngle = double.MaxValue;
				// The bend radius is half a bar size, e.g. 8 for a 16 bar. The 0.0 term
				// contributes nothing.
				double sizeBendingRadius = 0.0 * data.Dimensions.RebarSize + 0.5 * data.Dimensions.RebarSize;
				double endPoint2Y = data.Dimensions.RebarHeight - (data.Dimensions.AnchorTopLenght + data.Dimensions.AnchorTopPenetration + sizeBendingRadius);
				bool isAngleFound = false;
				double searchAngleRadians = searchFirstAngleRadians;
				double solutionWithMaxValueRadians = double.MaxValue; double solutionWithMinValueRadians = double.MinValue;
				double solutionMaxValue = double.MaxValue; double solutionMinValue = double.MinValue;
				while (!isAngleFound && searchAngleRadians < searchLastAngleRadians)
				{
					double solutionPoint = data.Dimensions.RebarTopEccentricity -
						sizeBendingRadius * (1 - Math.Cos(searchAngleRadians)) -
						endPoint2Y * Math.Sin(searchAngleRadians) + searchAngleRadians * sizeBendingRadius *
						Math.Sin(searchAngleRadians);
					if (solutionPoint >= 0)
					{
						solutionWithMaxValueRadians = searchAngleRadians;
						solutionMaxValue = solutionPoint;
					}
					else if (solutionPoint <= 0)
					{
						solutionWithMinValueRadians = searchAngleRadians;
						solutionMinValue = solutionPoint;
					}
					if (solutionWithMaxValueRadians != double.MaxValue && solutionWithMinValueRadians != double.MinValue)
					{
						isAngleFound = true;
					}
					searchAngleRadians += incrementValueRadians;
				}
				if (solutionMaxValue <= 0.001)
				{
					bendingAngle = solutionWithMaxValueRadians;
				}
				else if (solutionMinValue >= -0.001)
				{
					bendingAngle = solutionWithMinValueRadians;
				}
				else if (bendingAngle == double.MaxValue && isAngleFound && solutionWithMaxValueRadians < solutionWithMinValueRadians)
				{
					GetBendingAngle(solutionWithMaxValueRadians, solutionWithMinValueRadians, incrementValueRadians / 10, ref bendingAngle);
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}
	}
}
