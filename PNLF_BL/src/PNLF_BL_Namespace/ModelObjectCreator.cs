using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace PNLF_BL_Namespace
{
	/// <summary>
	/// This class contains methods which are used by the lifting loop plugin.
	/// </summary>
	public class ModelObjectCreator
	{
		private Model _model;
		private ModelObjectCreatorData _data;
		private Point _pluginOrigin;
		private Point _pluginSecondPoint;
		private Point _pluginThirdPoint;
		private double _insulationThickness;
		private double _reinforcingBarActualDiameter;
		private TelrariaPNLFLoopDesignGuide _designGuideValues;
		private Common.Variables.LoopTypeEnum _loopType;

		public bool Initialize(ModelObjectCreatorData data)
		{
			// declare the return value
			bool success = true;

			try
			{
				_model = new Model();
				_data = data;
				_pluginOrigin = new Point();
				_pluginSecondPoint = new Point();
				_pluginThirdPoint = new Point();
				_insulationThickness = 0.0;

				// The insulation thickness is measured before the weight checks and geometry,
				// because every later step depends on it.
				this.ExtractWallInsulationThickness(ref _insulationThickness);

				// validate the Loop Share of Element Weight value
				if (_data.Dimensions.LoopShareOfElementWeight < 10.0)
				{
					MessageBox.Show(
						"The selected 'Loop Share of Element Weight' is smaller than 10%.",
						"Warning",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
				else if (_data.Dimensions.LoopShareOfElementWeight > 100.0)
				{
					MessageBox.Show(
						"The selected 'Loop Share of Element Weight' is bigger than 100%.",
						"Warning",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning);
				}
			}
			catch
			{
				success = false;
			}
			
			return success;
		}

		public bool InsertObjectsOfPlugin()
		{
			// declare the return value
			bool success = true;
			
			try
			{
				// recalculate the Lifting loop input points for split panels
				this.RecalculateLiftingLoopInputPoints(ref _pluginOrigin, ref _pluginSecondPoint, ref _pluginThirdPoint);

				// set the default loop type
				_loopType = Common.Variables.LoopTypeEnum.PNLF1;

				// check if the user selected a custom loop
				if (_data.Dimensions.LoopDimensionsType == Common.Variables.DimensionsTypeEnum.Custom)
				{
					// initialize the loop type
					_loopType = _data.Dimensions.LoopType;

					// declare the return value
					bool isLoopToWeak = true;

					// initialize the stronger loop type is weak variable
					this.CheckIfPickedCustomLoopIsToWeak(_loopType, _insulationThickness, _data.Dimensions.LiftingSpreadAngle, ref isLoopToWeak);

					// check if the loop is to weak
					if (isLoopToWeak)
					{
						// Even when too weak, the chosen loop is still placed; the message does
						// not stop insertion.
						MessageBox.Show(
							"The picked lifting loop is to weak for the selected element.",
							"Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
				else
				{
					// declare the return value
					bool isLoopToWeak = true;

					// initialize the stronger loop type is weak variable
					foreach (Common.Variables.LoopTypeEnum loopType in Enum.GetValues(typeof(Common.Variables.LoopTypeEnum)))
					{
						// reset the Loop To Weak variable
						isLoopToWeak = true;

						// Enum values are tried in declared order, so the first adequate one is
						// taken; this assumes the enum is ordered from weakest to strongest.
						this.CheckIfPickedCustomLoopIsToWeak(loopType, _insulationThickness, _data.Dimensions.LiftingSpreadAngle, ref isLoopToWeak);

						// check if the loop is not to weak
						if (!isLoopToWeak)
						{
							_loopType = loopType;
							break;
						}
					}

					// check if the loop is to weak
					if (isLoopToWeak)
					{
						// If no type is strong enough, the default PNLF1 is kept and the loop is
						// still inserted.
						MessageBox.Show(
							"Lifting force is too high for the strongest loop type.",
							"Error",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
				
				// initialize the Telraria PNLF Loop Design Guide values
				_designGuideValues = new TelrariaPNLFLoopDesignGuide(_loopType, _insulationThickness, _data.Dimensions.LiftingSpreadAngle);
				
				// initialize the reinforcing bar diameter variable
				_reinforcingBarActualDiameter = 0.0;

				// get the reinforcing bar Actual Diameter
				Common.CatalogHandler.GetRebarActualDiameter(
					ref _reinforcingBarActualDiameter,
					"Undefined",
					_designGuideValues.ReinforcementBarSize.ToString(),
					Common.CatalogHandler.eRebarUsages.MAIN_BAR);

				// check if the loop type is defined
				if (Enum.IsDefined(typeof(Common.Variables.LoopTypeEnum), _loopType))
				{
					// initialize the Telraria PNLF Loop Geometry Data
					TelrariaPNLFLoopGeometryData telrariaPNLFLoopGeometryData = new TelrariaPNLFLoopGeometryData();
					// The loop type is always defined here, since it comes from the enum; the
					// check only guards a custom value outside the enum.
					this.InitializeTelrariaPNLFLoopGeometryData(_loopType, ref telrariaPNLFLoopGeometryData);

					// initialize the Telraria PNLF Loop Geometry
					TelrariaPNLFLoopGeometry telrariaPNLFLoopGeometry = new TelrariaPNLFLoopGeometry(_model, telrariaPNLFLoopGeometryData);

					// calculate the lifting loop geometry
					telrariaPNLFLoopGeometry.CalculateLiftingLoopGeometry();
					
					// define the top shell polybeam
					PolyBeam topShellPart = new PolyBeam();
					
					// insert the PolyBeam.TopShell part with reinforcing bars inside
					this.InsertTopShellPartInTheModel(_loopType, telrariaPNLFLoopGeometry.TopShellPolygon, ref topShellPart);
					// The shell must be inserted first because the bars use it as their father
					// part.
					this.InsertTopShellHorizontalRebarInTheModel(_loopType, telrariaPNLFLoopGeometry.TopShellHorizontalBarPolygon, topShellPart);
					this.InsertReinforcingBarsInTheModel(topShellPart, _loopType, telrariaPNLFLoopGeometry.ReinforcingBarBendingRadius,
						telrariaPNLFLoopGeometry.LeftReinforcingBarPolygons, telrariaPNLFLoopGeometry.RightReinforcingBarPolygons);

					if (_data.Dimensions.CreateBending == Common.Variables.YesNoEnum.Yes)
					{
						// The bending warning only appears when bending was requested and the
						// geometry fell back to minimum dimensions.
						if (telrariaPNLFLoopGeometry.IsBendCreatedWithDefaultDimensions)
						{
							MessageBox.Show(
							"The picked dimension from rebar top to the bending are not suitable.\n" +
							"The bending was created with the minimum dimensions.",
							"Warning",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning);
						}
					}
				}
			}
			catch
			{
				success = false;
			}

			// return success
			return success;
		}

		#region Private methods

		/// <summary>
		/// Checks if the picked loop is to weak for the selected element.
		/// </summary>
		/// <param name="loopType"></param>
		/// <param name="insulationThickness"></param>
		/// <param name="isLoopToWeak"></param>
		/// <returns></returns>
		private bool CheckIfPickedCustomLoopIsToWeak(Common.Variables.LoopTypeEnum loopType, double insulationThickness, Common.Variables.SpreadAngleEnum spreadAngle, ref bool isLoopToWeak)
		{
			// declare the return value
			bool success = true;

			try
			{
				// initialize the designGuideValues with the given loop type
				TelrariaPNLFLoopDesignGuide designGuideValues = new TelrariaPNLFLoopDesignGuide(loopType, insulationThickness, _data.Dimensions.LiftingSpreadAngle);

				// get the main part
				Part mainPart = (Part)_data.Inputs.FirstPanelPart.GetAssembly().GetMainPart();

				// get the cast unit mass
				double mass = 0.0;
				// If the mass calculation fails, the mass stays 0 and every loop counts as strong
				// enough.
				Common.CastUnitMass.CalculateCastUnitMass(mainPart, ref mass);

				// initialize the loop share of element weight
				double loopShareOfElementWeight = (mass * 10 * 0.001) * (_data.Dimensions.LoopShareOfElementWeight / 100);

				// initialize the maximum permitted mass of the product
				double maximumElementMass = (0.5 * designGuideValues.MaximumElementMass * 10 * 0.001);

				// check if the picked loop is strong enough
				if (maximumElementMass >= loopShareOfElementWeight)
				{
					// the loop is strong enough
					isLoopToWeak = false;
				}
				else
				{
					// the loop is to weak
					isLoopToWeak = true;
				}
			}
			catch
			{
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Inserts the Reinfocing Bars in the model.
		/// </summary>
		/// <param name="loopType"></param>
		/// <param name="leftVerticalReinforcingBarPolylines"></param>
		/// <param name="rightVerticalReinforcingBarPolylines"></param>
		/// <returns></returns>
		private bool InsertReinforcingBarsInTheModel(PolyBeam topShellPart, Common.Variables.LoopTypeEnum loopType, double reinforcingBarBendingRadius, List<Polygon> leftVerticalReinforcingBarPolygons, List<Polygon> rightVerticalReinforcingBarPolygons)
		{
			// declare the return value
			bool success = true;

			// All bars share the same prefix, name, size and bending radius; only the polygon
			// differs between the left and right lists.
			try
			{
				// initialize attributes
				string reinforcingBarNumberingPrefix = string.Empty;
				string reinforcingBarProductName = string.Empty;
				string reinforcingBarCode = string.Empty;

				// extract the Reinforcing Bar attributes
				this.ExtractReinforcingBarAttributes(loopType, ref reinforcingBarNumberingPrefix, ref reinforcingBarProductName, ref reinforcingBarCode);

				// loop through the reinforcement polyline list and insert the reinforcing bars in the model
				for (int i = 0; i < leftVerticalReinforcingBarPolygons.Count; i++)
				{
					SingleRebar reinforcingBar = new SingleRebar();
					reinforcingBar.Father = topShellPart;
					reinforcingBar.Polygon = leftVerticalReinforcingBarPolygons[i];
					reinforcingBar.Name = reinforcingBarProductName;
					reinforcingBar.Class = 100;
					reinforcingBar.NumberingSeries.StartNumber = _data.Attributes.StartNumber;
					reinforcingBar.NumberingSeries.Prefix = reinforcingBarNumberingPrefix;
					reinforcingBar.Size = _designGuideValues.ReinforcementBarSize.ToString();
					reinforcingBar.Grade = "Undefined";
					// A single radius value and a single offset are applied to every bend and
					// segment of each bar.
					reinforcingBar.RadiusValues = new System.Collections.ArrayList();
					reinforcingBar.RadiusValues.Add(reinforcingBarBendingRadius);
					reinforcingBar.OnPlaneOffsets = new System.Collections.ArrayList();
					reinforcingBar.OnPlaneOffsets.Add(0.0);
					reinforcingBar.StartHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
					reinforcingBar.EndHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;

					reinforcingBar.Insert();
				}

				for (int i = 0; i < rightVerticalReinforcingBarPolygons.Count; i++)
				{
					SingleRebar reinforcingBar = new SingleRebar();
					reinforcingBar.Father = topShellPart;
					reinforcingBar.Polygon = rightVerticalReinforcingBarPolygons[i];
					reinforcingBar.Name = reinforcingBarProductName;
					reinforcingBar.Class = 100;
					reinforcingBar.NumberingSeries.StartNumber = _data.Attributes.StartNumber;
					reinforcingBar.NumberingSeries.Prefix = reinforcingBarNumberingPrefix;
					reinforcingBar.Size = _designGuideValues.ReinforcementBarSize.ToString();
					reinforcingBar.Grade = "Undefined";
					reinforcingBar.RadiusValues = new System.Collections.ArrayList();
					reinforcingBar.RadiusValues.Add(reinforcingBarBendingRadius);
					reinforcingBar.OnPlaneOffsets = new System.Collections.ArrayList();
					reinforcingBar.OnPlaneOffsets.Add(0.0);
					reinforcingBar.StartHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
					reinforcingBar.EndHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;

					reinforcingBar.Insert();
				}
			}
			catch
			{
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Inserts the Reinforcing Bars in the model.
		/// </summary>
		/// <param name="loopType"></param>
		/// <param name="topShellHorizontalRebarPolygon"></param>
		/// <returns></returns>
		private bool InsertTopShellHorizontalRebarInTheModel(Common.Variables.LoopTypeEnum loopType, Polygon topShellHorizontalRebarPolygon, PolyBeam topShellPart)
		{
			// declare the return value
			bool success = true;

			// The plane is read here but never restored because this method does not change it.
			TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			
			try
			{
				// initialize attributes
				string reinforcingBarNumberingPrefix = string.Empty;
				string reinforcingBarProductName = string.Empty;
				string reinforcingBarCode = string.Empty;

				// extract the Reinforcing Bar attributes
				this.ExtractReinforcingBarAttributes(loopType, ref reinforcingBarNumberingPrefix, ref reinforcingBarProductName, ref reinforcingBarCode);

				// add the reinforcing bar
				SingleRebar reinforcingBar = new SingleRebar();
				reinforcingBar.Father = topShellPart;
				reinforcingBar.Polygon = topShellHorizontalRebarPolygon;
				reinforcingBar.Name = reinforcingBarProductName;
				reinforcingBar.Class = 100;
				reinforcingBar.NumberingSeries.StartNumber = _data.Attributes.StartNumber;
				reinforcingBar.NumberingSeries.Prefix = reinforcingBarNumberingPrefix;
				reinforcingBar.Size = _designGuideValues.HorizontalRebarSize.ToString();
				reinforcingBar.Grade = "Undefined";
				reinforcingBar.OnPlaneOffsets = new System.Collections.ArrayList();
				reinforcingBar.OnPlaneOffsets.Add(0.0);
				reinforcingBar.StartHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
				reinforcingBar.EndHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;

				reinforcingBar.Insert();
			}
			catch
			{
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Inserts the PolyBeam.TopShell part in the model.
		/// </summary>
		/// <param name="loopType"></param>
		/// <param name="topShellPolygon"></param>
		/// <returns></returns>
		private bool InsertTopShellPartInTheModel(Common.Variables.LoopTypeEnum loopType, Polygon topShellPolygon, ref PolyBeam topShellPart)
		{
			// declare the return value
			bool success = true;

			// save the current transformation plane
			TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			
			// The shell is built in the plugin coordinate system from the original picked points,
			// not from the recalculated ones.
			try
			{
				// define the plugin coordinate system
				Tekla.Structures.Geometry3d.CoordinateSystem pluginCoordinateSystem = new CoordinateSystem();
				Common.CoordinateSystems.CreatePluginCoordinateSystem(_model, _data.Inputs.FirstPickedPoint, _data.Inputs.SecondPickedPoint, _data.Inputs.ThirdPickedPoint, ref pluginCoordinateSystem);
				
				// set the plugin coordinate system
				TransformationPlane pluginWorkPlane = new TransformationPlane(pluginCoordinateSystem);
				_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(pluginWorkPlane);

				// initiate the PolyBeam.TopShell part
				topShellPart = new PolyBeam(PolyBeam.PolyBeamTypeEnum.BEAM);

				// add the translated point from the Polygon to the Polybeam
				this.AddTopShellContourPoints(originalWorkPlane, pluginWorkPlane, topShellPolygon, ref topShellPart);

				// set the Polyline.TopShell part values
				string TopShellRebarSizeDescription = "D" +
					((_designGuideValues.NumberOfReinforcement * _reinforcingBarActualDiameter) + 4.0).ToString() +
					"*" + ((_reinforcingBarActualDiameter) + 4.0).ToString() +
					"*" + ((_designGuideValues.NumberOfReinforcement * _reinforcingBarActualDiameter) + 4.0).ToString() +
					"*" + ((_reinforcingBarActualDiameter) + 4.0).ToString();
				topShellPart.Profile.ProfileString = TopShellRebarSizeDescription;
				topShellPart.Material.MaterialString = "Steel_Undefined";

				// initialize the reinforcing bar attributes variables
				string reinforcingBarNumberingPrefix = string.Empty;
				string reinforcingBarProductName = string.Empty;
				string reinforcingBarCode = string.Empty;

				// extract the Reinforcing Bar attributes
				this.ExtractReinforcingBarAttributes(loopType, ref reinforcingBarNumberingPrefix, ref reinforcingBarProductName, ref reinforcingBarCode);

				// set the part attributes
				topShellPart.Name = reinforcingBarProductName;
				topShellPart.PartNumber.Prefix = reinforcingBarNumberingPrefix;
				topShellPart.PartNumber.StartNumber = _data.Attributes.StartNumber;
				topShellPart.AssemblyNumber.Prefix = reinforcingBarNumberingPrefix;
				topShellPart.AssemblyNumber.StartNumber = _data.Attributes.StartNumber;
				topShellPart.Class = 100.ToString();
				topShellPart.Finish = _data.Attributes.Finish;
				topShellPart.Position.Rotation = Position.RotationEnum.TOP;
				topShellPart.Position.Plane = Position.PlaneEnum.MIDDLE;
				topShellPart.Position.Depth = Position.DepthEnum.MIDDLE;

				// insert the part
				topShellPart.Insert();

				// set the user properties
				topShellPart.SetUserProperty("PRODUCT_DESCR", _data.Attributes.ProductDescription);
				topShellPart.SetUserProperty("PRODUCT_CODE", reinforcingBarCode);
				topShellPart.SetUserProperty("PRODUCT_WEIGHT", _designGuideValues.ReinforcingBarWeight);
				topShellPart.Modify();

				// group the PolyBeam part with the selected input part
				Common.DefectWorkarounds.FormSubAssembly(_data.Inputs.FirstPanelPart, topShellPart, Common.DefectWorkarounds.AssemblyCreationType.Assembly);
			}
			catch
			{
				success = false;
			}

			// Restored after the try as well, so a failure does not leave the plugin plane active.
			_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

			return success;
		}

		/// <summary>
		/// Adds the translated contour points from the Polygon to the Polybeam part.
		/// </summary>
		/// <param name="polyline"></param>
		/// <param name="polybeam"></param>
		/// <returns></returns>
		private bool AddTopShellContourPoints(TransformationPlane originalWorkPlane, TransformationPlane pluginWorkPlane, Polygon topShellPolygon, ref PolyBeam topShellPart)
		{
			// declare the return value
			bool success = true;

			try
			{
				// initialize the contour points
				for (int i = 0; i < topShellPolygon.Points.Count; i++)
				{
					// initialize the chamfer
					Chamfer chamfer = null;

					// initialize the hube distance
					double hubeDistance;

					// check if telraria hube is needed to be included in the model
					if (_insulationThickness > 200)
					{
						if (i == 1 || i == 4)
							chamfer = new Chamfer(50.0, 0.0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING);
						else if (i == 2 || i == 3)
							chamfer = new Chamfer(50.0, 0.0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING);
						else
							chamfer = null;
					}
					else
					{
						// Loop width of insulation plus 80, the same outer width given to the
						// geometry data.
						hubeDistance = _insulationThickness + 80;

						if (i == 1 || i == 2)
							chamfer = new Chamfer(0.5 * (hubeDistance - _reinforcingBarActualDiameter) - 0.5, 0.0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING);
						else
							chamfer = null;
					}

					// Polygon points are in the original plane; they go to global and then into
					// the plugin plane that is currently active.
					Point convertedPoint = new Point(pluginWorkPlane.TransformationMatrixToLocal.Transform(originalWorkPlane.TransformationMatrixToGlobal.Transform(new Point(topShellPolygon.Points[i] as Point))));
					topShellPart.Contour.AddContourPoint(new ContourPoint(convertedPoint, chamfer));
				}
			}
			catch
			{
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Extracts the Reinforcing Bar attributes.
		/// </summary>
		/// <param name="loopType"></param>
		/// <param name="reinforcingBarNumberingPrefix"></param>
		/// <param name="reinforcingBarProductName"></param>
		/// <param name="reinforcingBarCode"></param>
		/// <returns></returns>
		private bool ExtractReinforcingBarAttributes(Common.Variables.LoopTypeEnum loopType, ref string reinforcingBarNumberingPrefix, ref string reinforcingBarProductName, ref string reinforcingBarCode)
		{
			// declare the return value
			bool success = true;

			try
			{
				// Insulation is rounded to whole millimetres; for example 119.6 becomes E120.
				reinforcingBarNumberingPrefix = "EB_" + loopType.ToString() + "_E" + Math.Round(_insulationThickness , 0);
				reinforcingBarProductName = loopType.ToString() + "_E" + Math.Round(_insulationThickness, 0);
				reinforcingBarCode = _data.Attributes.ProductCode;

				// A user-given product code takes precedence; a generated code is used only when
				// none is given.
				if (_data.Attributes.ProductCode == string.Empty)
					reinforcingBarCode = "Telraria " + loopType.ToString() + " E" + Math.Round(_insulationThickness, 0);
			}
			catch
			{
				success = false;
			}

			return success;
		}

		/// <summary>
		/// Recalculates the Lifting loop input points for split panels.
		/// </summary>
		/// <param name="pluginOrigin"></param>
		/// <param name="pluginSecondPoint"></param>
		/// <param name="pluginThirdPoint"></param>
		/// <returns></returns>
		private bool RecalculateLiftingLoopInputPoints(ref Point pluginOrigin, ref Point pluginSecondPoint, ref Point pluginThirdPoint)
		{
			// declare the return value
			bool success = true;

			// save the current transformation plane
			TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			try
			{
				// define the top and bottom tolerances for OperDim considerations
				double toleranceTop = 40.0;
				double toleranceBottom = 40.0;

				// set the plugin coordinate system
				CoordinateSystem beamCoordinateSystem = _data.Inputs.FirstPanelPart.GetCoordinateSystem();
				TransformationPlane pluginWorkPlane = new TransformationPlane(beamCoordinateSystem);
				_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(pluginWorkPlane);

				// initialize the original lifting loop input points
				Point originalPluginOrigin = new Point(_data.Inputs.FirstPickedPoint);
				Point originalPluginSecondPoint = new Point(_data.Inputs.SecondPickedPoint);
				Point originalPluginThirdPoint = new Point(_data.Inputs.ThirdPickedPoint);

				// get the center of gravity for the second selected element
				Point centerOfGravity = new Point();
				Common.CenterOfGravity.GetPartCOG(_model, _data.Inputs.SecondPanelPart, ref centerOfGravity);

				// recalculate the first input point so that is on the middle of the split panels
				if (centerOfGravity.Z > 0.0)
				{
					// The origin sits midway between the two facing panel faces, each moved 40 mm
					// inwards.
					originalPluginOrigin.Z = 0.5 * ((_data.Inputs.SecondPanelPart.GetSolid().MinimumPoint.Z + toleranceBottom) + (_data.Inputs.FirstPanelPart.GetSolid().MaximumPoint.Z - toleranceTop));
				}
				else
				{
					originalPluginOrigin.Z = 0.5 * ((_data.Inputs.SecondPanelPart.GetSolid().MaximumPoint.Z - toleranceBottom) + (_data.Inputs.FirstPanelPart.GetSolid().MinimumPoint.Z + toleranceTop));
				}

				// recalculate the second and third input points
				double originalPluginOriginDeltaZ = _data.Inputs.FirstPickedPoint.Z - originalPluginOrigin.Z;
				// The second and third points are moved by the same Z shift as the origin, so the
				// plane keeps its orientation.
				originalPluginSecondPoint.Z = originalPluginSecondPoint.Z - originalPluginOriginDeltaZ;
				originalPluginThirdPoint.Z = originalPluginThirdPoint.Z - originalPluginOriginDeltaZ;

				// set the original transformation plane
				_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

				// translate the recalculated points
				pluginOrigin = originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(originalPluginOrigin));
				pluginSecondPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(originalPluginSecondPoint));
				pluginThirdPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(originalPluginThirdPoint));
			}
			catch
			{
				success = false;
			}

			// set the original transformation plane
			_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

			return success;
		}

		/// <summary>
		/// Extracts the wall thickness insulation component.
		/// </summary>
		/// <returns></returns>
		private bool ExtractWallInsulationThickness(ref double insulationThickness)
		{
			// declare the return value
			bool success = true;

			// save the current transformation plane
			TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			try
			{
				// set the plugin coordinate system
				CoordinateSystem beamCoordinateSystem = _data.Inputs.FirstPanelPart.GetCoordinateSystem();
				TransformationPlane pluginWorkPlane = new TransformationPlane(beamCoordinateSystem);
				_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(pluginWorkPlane);

				// get the center of gravity for the second selected element
				Point centerOfGravity = new Point();
				Common.CenterOfGravity.GetPartCOG(_model, _data.Inputs.SecondPanelPart, ref centerOfGravity);

				// initialize the Z top and bottom coordinates for the lower and upper panels
				double lowerPanelTopZCoordinate = 0.0;
				double lowerPanelBottomZCoordinate = 0.0;
				double upperPanelTopZCoordinate = 0.0;
				double upperPanelBottomZCoordinate = 0.0;
				
				// check the COG position
				if (centerOfGravity.Z > 0.0)
				{
					lowerPanelTopZCoordinate = _data.Inputs.SecondPanelPart.GetSolid().MinimumPoint.Z;
					lowerPanelBottomZCoordinate = _data.Inputs.SecondPanelPart.GetSolid().MaximumPoint.Z;
					upperPanelTopZCoordinate = _data.Inputs.FirstPanelPart.GetSolid().MaximumPoint.Z;
					upperPanelBottomZCoordinate = _data.Inputs.FirstPanelPart.GetSolid().MinimumPoint.Z;
				}
				else
				{
					lowerPanelTopZCoordinate = _data.Inputs.SecondPanelPart.GetSolid().MaximumPoint.Z;
					lowerPanelBottomZCoordinate = _data.Inputs.SecondPanelPart.GetSolid().MinimumPoint.Z;
					upperPanelTopZCoordinate = _data.Inputs.FirstPanelPart.GetSolid().MinimumPoint.Z;
					upperPanelBottomZCoordinate = _data.Inputs.FirstPanelPart.GetSolid().MaximumPoint.Z;
				}

				// calculate the wall insulation layer thicknesss
				insulationThickness = Distance.PointToPoint(new Point(lowerPanelTopZCoordinate, 0.0, 0.0), new Point(upperPanelTopZCoordinate, 0.0, 0.0));
			}
			catch
			{
				success = false;
			}

			// set the original transformation plane
			_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

			return success;
		}

		/// <summary>
		/// Initializes the Telraria PNLF Loop Geometry Data.
		/// </summary>
		/// <param name="loopType"></param>
		/// <param name="insulationThickness"></param>
		/// <param name="telrariaPNLFLoopGeometryData"></param>
		/// <returns></returns>
		private bool InitializeTelrariaPNLFLoopGeometryData(Common.Variables.LoopTypeEnum loopType, ref TelrariaPNLFLoopGeometryData telrariaPNLFLoopGeometryData)
		{
			// declare the return value
			bool success = true;

			// save the original transformation plane
			TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			try
			{
				// initialize the dimensions values
				telrariaPNLFLoopGeometryData.Dimensions.InsulationThickness = _insulationThickness;
				telrariaPNLFLoopGeometryData.Dimensions.DimensionBeforeBending = _data.Dimensions.DimensionBeforeBending;
				telrariaPNLFLoopGeometryData.Dimensions.CreateBending = _data.Dimensions.CreateBending;
				telrariaPNLFLoopGeometryData.Dimensions.LoopType = loopType;
				// Must match the plus 80 width used for the shell rounding in
				// AddTopShellContourPoints.
				telrariaPNLFLoopGeometryData.Dimensions.LoopWidthUntilOuterEdges = _insulationThickness + 80.0;
				telrariaPNLFLoopGeometryData.Dimensions.RebarOffsetFromTop = _data.Dimensions.RebarOffsetFromTop;

				// initialize the part values
				telrariaPNLFLoopGeometryData.Inputs.FirstPanelPart = _data.Inputs.FirstPanelPart;
				telrariaPNLFLoopGeometryData.Inputs.SecondPanelPart = _data.Inputs.SecondPanelPart;

				// initialize the picked points values
				telrariaPNLFLoopGeometryData.Inputs.FirstPickedPoint = originalWorkPlane.TransformationMatrixToGlobal.Transform(_pluginOrigin);
				telrariaPNLFLoopGeometryData.Inputs.SecondPickedPoint = originalWorkPlane.TransformationMatrixToGlobal.Transform(_pluginSecondPoint);
				telrariaPNLFLoopGeometryData.Inputs.ThirdPickedPoint = originalWorkPlane.TransformationMatrixToGlobal.Transform(_pluginThirdPoint);

			}
			catch
			{
				success = false;
			}

			return success;
		}

		#endregion
	}

}
