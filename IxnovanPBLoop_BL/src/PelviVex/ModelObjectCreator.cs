/*
 * Places a lifting-loop reinforcing bar in a picked precast panel and adds a small square steel
 * beam at the top of the loop. Initialize must run first, because it creates the Model and stores
 * the input data that every other method reads. InsertObjectsOfPlugin sizes or checks the loop
 * against a weight-based lifting force, fills the geometry input, and gets the polygon and bending
 * radii from PBLoopGeometry. CreatePBLoop then inserts the rebar and the top beam, joins the
 * beam's assembly to the panel's, and finally re-hosts the rebar on that beam.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Components = System.ComponentModel;
using Enum = System.Enum;
using VellaVia;

namespace PelviVex
{
	public class ModelObjectCreator
	{
		private Model model;
		/// <summary>
		/// Input bundle holding the picked points, the panel part, the loop settings and the
		/// attributes.
		/// </summary>
		private ModelObjectCreatorData data;

		public ModelObjectCreator()
		{
		}

		/// <summary>
		/// Returns false only if creating the Model throws; the data object is stored as given, so
		/// a null here fails only later.
		/// </summary>
		public bool Initialize(ModelObjectCreatorData data)
		{
			bool result = true;
			try
			{
				model = new Model();
				this.data = data;
			}
			catch
			{
				result = false;
			}

			return result;
		}

		public bool InsertObjectsOfPlugin()
		{
			bool result = true;
			// Read before the try, so a call made before Initialize throws to the caller. The
			// saved plane is restored at the end even after a failure, because GetPanelThickness
			// and PBLoopGeometry switch the work plane to the local system built from the picked
			// points.
			TransformationPlane transformationPlaneToRestore = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			try
			{
				// Get data from database
				IxnovanPBLoopDesignGuide designGuideValues = new IxnovanPBLoopDesignGuide(
					data.LoopInformation.LoopSize, data.LoopInformation.LoopType,
					GetPanelThickness(), data.Attributes.LiftingAngle, data.Attributes.ConcreteStrength);

				// Replaces the design-guide values built above with those of the chosen or checked
				// size; in Automatic mode the earlier object is only a starting value.
				GetLiftingLoop(data.LoopInformation.LoopSize, ref designGuideValues);

				PBLoopGeometryData pbLoopGeometryData = new PBLoopGeometryData();
				InitializePBLoopGeometryData(designGuideValues, ref pbLoopGeometryData);

				// Create PB loop polygon
				PBLoopGeometry pbLoopGeometry = new PBLoopGeometry(model, pbLoopGeometryData);
				IxnovanPBLoopGeometry ixnovanPBLoopGeometry = new IxnovanPBLoopGeometry();
				// The geometry object receives the loop polygon and the bending radius list that
				// CreatePBLoop turns into the rebar.
				pbLoopGeometry.CalculateIxnovanPBLoopGeometry(ref ixnovanPBLoopGeometry);

				// Create PB loop.
				this.CreatePBLoop(ixnovanPBLoopGeometry, designGuideValues);
			}
			catch
			{
				result = false;
			}
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlaneToRestore);
			return result;
		} // InsertObjectsOfPlugin

		private void CreatePBLoop(IxnovanPBLoopGeometry ixnovanPBLoopGeometry, IxnovanPBLoopDesignGuide designGuideValues)
		{
			// Create loop part
			try
			{
				SingleRebar PBLoop = new SingleRebar();
				Polygon polygon = ixnovanPBLoopGeometry.IxnovanPBLoopPolygon;
				ArrayList bendingRadiusList = new ArrayList();
				bendingRadiusList = ixnovanPBLoopGeometry.IxnovanPBLoopRebarBendingRadius;
				for (int i = 0; i < bendingRadiusList.Count; i++)
				{
					PBLoop.RadiusValues.Add(bendingRadiusList[i]);
				}
				PBLoop.Polygon = polygon;
				PBLoop.Father = new Beam();

				// A manual size whose height differs from the design-guide height gets that height
				// appended to the name and the numbering prefix, so a custom height of 250 adds
				// "_250". Automatic always uses the plain design-guide name.
				if (data.LoopInformation.LoopSize != Enums.LoopSizeEnum.Automatic && data.LoopInformation.LoopHeight != designGuideValues.LoopHeight)
				{
					PBLoop.Name = designGuideValues.LoopNameWithoutLoopHeight + "_" + data.LoopInformation.LoopHeight;
					PBLoop.NumberingSeries.Prefix = "EB_" + designGuideValues.LoopNameWithoutLoopHeight + "_" + data.LoopInformation.LoopHeight;
				}
				else
				{
					PBLoop.Name = designGuideValues.LoopNameWithoutLoopHeight;
					PBLoop.NumberingSeries.Prefix = "EB_" + designGuideValues.LoopNameWithoutLoopHeight;
				}
				PBLoop.Class = Convert.ToInt32("100"); // concrete reinforcement class is 100
				PBLoop.Father = data.Inputs.PanelPart;
				PBLoop.Size = designGuideValues.RoundBarSize.ToString();

				PBLoop.NumberingSeries.StartNumber = data.Attributes.StartNumber;

				PBLoop.Grade = designGuideValues.LoopMaterial;
				PBLoop.OnPlaneOffsets = new ArrayList();
				PBLoop.OnPlaneOffsets.Add(0.0);
				// Hooks should not be used because they cause problems if the rebar is 2D
				// Hooks cannot added with the surface optimizer
				PBLoop.StartHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
				PBLoop.EndHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
				// Inserted with the panel as father; once the top beam exists, the rebar is
				// re-fathered to that beam and modified.
				PBLoop.Insert();
				Beam roundBarTopBeam = new Beam();
				double roundBarSize = 0.0; string roundBarProductName = ""; string roundBarNumberingPrefix = "";
				int roundBarStartNumber = 0; string productDescription = "";
				// The refs start from the defaults above; if extraction fails they stay 0 and
				// empty, and the beam is still attempted with size 0.
				ExtractSmallPartinformationFromRebar(PBLoop, designGuideValues, ref roundBarSize,
					ref roundBarProductName, ref roundBarNumberingPrefix,
					ref roundBarStartNumber, ref productDescription);

				InsertRoundBarTopBeamInTheModel(polygon, roundBarSize, roundBarProductName, roundBarNumberingPrefix,
					roundBarStartNumber, productDescription, ref roundBarTopBeam);

				PBLoop.Father = roundBarTopBeam;
				PBLoop.Modify();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Copies the size, name and start number, and builds a numbering prefix with the same rule
		/// as CreatePBLoop, so the beam numbers like the rebar. A size string that does not parse
		/// sets rebarSize to 0 through TryParse.
		/// </summary>
		private void ExtractSmallPartinformationFromRebar(SingleRebar PBLoop, IxnovanPBLoopDesignGuide designGuideValues, ref double rebarSize, ref string roundBarProductName, ref string roundBarNumberingPrefix, ref int roundBarStartNumber, ref string productDescription)
		{
			// Extract information from rebar for inserting the top small beam
			try
			{
				double.TryParse(PBLoop.Size, out rebarSize);
				if (data.LoopInformation.LoopSize != Enums.LoopSizeEnum.Automatic && data.LoopInformation.LoopHeight != designGuideValues.LoopHeight)
				{
					roundBarNumberingPrefix = "EB_" + designGuideValues.LoopNameWithoutLoopHeight + "_" + data.LoopInformation.LoopHeight;
				}
				else
				{
					roundBarNumberingPrefix = "EB_" + designGuideValues.LoopNameWithoutLoopHeight;
				}
				roundBarStartNumber = PBLoop.NumberingSeries.StartNumber;
				roundBarProductName = PBLoop.Name;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Picks the two polygon points just past the middle: 8 points give indices 5 and 6, while
		/// 7 points give (int)4.5 and (int)5.5, that is 4 and 5. A polygon too short for these
		/// indices throws and returns false.
		/// </summary>
		private bool InsertRoundBarTopBeamInTheModel(Polygon liftingLoopPolygon, double roundBarSize, string roundBarProductName, string roundBarNumberingPrefix, int rounbarstartnumber, string productDescription, ref Beam roundBarTopBeam)
		{
			bool result = true;
			try
			{
				// Select beam points by searching them from the polygon
				int roundBarTopBeamStartPoint = (int)(0.5 * liftingLoopPolygon.Points.Count + 1.0);
				int roundBarTopBeamEndPoint = (int)(0.5 * liftingLoopPolygon.Points.Count + 2.0);
				Tekla.Structures.Geometry3d.Point oldStartPoint = liftingLoopPolygon.Points[roundBarTopBeamStartPoint] as Tekla.Structures.Geometry3d.Point;
				Tekla.Structures.Geometry3d.Point oldEndPoint = liftingLoopPolygon.Points[roundBarTopBeamEndPoint] as Tekla.Structures.Geometry3d.Point;

				Tekla.Structures.Geometry3d.Point firstPoint = new Tekla.Structures.Geometry3d.Point(oldStartPoint);
				// The beam is centred on the X midpoint of those points and is one bar size long
				// in X, with its other coordinates taken from each old point. For X values 100 and
				// 120 and size 12, it runs from X 116 to X 104.
				firstPoint.X = 0.5 * (oldStartPoint.X + oldEndPoint.X) + 0.5 * roundBarSize;
				Tekla.Structures.Geometry3d.Point secondPoint = new Tekla.Structures.Geometry3d.Point(oldEndPoint);
				secondPoint.X = 0.5 * (oldStartPoint.X + oldEndPoint.X) - 0.5 * roundBarSize;

				roundBarTopBeam = new Beam(firstPoint, secondPoint);
				roundBarTopBeam.Profile.ProfileString = roundBarSize + "*" + roundBarSize;
				roundBarTopBeam.Material.MaterialString = "Steel_Undefined";

				roundBarTopBeam.Name = roundBarProductName;
				roundBarTopBeam.PartNumber.Prefix = roundBarNumberingPrefix;
				roundBarTopBeam.PartNumber.StartNumber = rounbarstartnumber;
				roundBarTopBeam.AssemblyNumber.Prefix = roundBarNumberingPrefix;
				roundBarTopBeam.AssemblyNumber.StartNumber = rounbarstartnumber;
				roundBarTopBeam.Class = "100";
				roundBarTopBeam.Finish = data.Attributes.Finish;
				roundBarTopBeam.Position.Depth = Position.DepthEnum.MIDDLE;
				roundBarTopBeam.Position.Plane = Position.PlaneEnum.MIDDLE;
				roundBarTopBeam.Insert();
				// User properties are set after Insert, once the beam exists in the model, and are
				// committed with Modify.
				roundBarTopBeam.SetUserProperty("PRODUCT_DESCR", data.Attributes.ProductDescription);
				roundBarTopBeam.SetUserProperty("PRODUCT_CODE", data.Attributes.ProductCode);
				roundBarTopBeam.Modify();

				// Insert the round bar also to the current main part assembly as secondary
				// From Tekla manual: If part is an assembly, assembly's main part is added and list is reordered.
				AddTopSmallPartToUserPickedPartAssembly(ref roundBarTopBeam);
			}
			catch
			{
				result = false;
			}

			return result;
		} // InsertRoundBarTopBeamInTheModel

		/// <summary>
		/// Adds the beam's assembly to the picked panel's assembly and commits it with Modify;
		/// returns false if any of these calls throws.
		/// </summary>
		private bool AddTopSmallPartToUserPickedPartAssembly(ref Beam roundBarTopBeam)
		{
			bool result = true;

			try
			{
				Assembly assembly = data.Inputs.PanelPart.GetAssembly();
				assembly.Add(roundBarTopBeam.GetAssembly());
				assembly.Modify();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private bool InitializePBLoopGeometryData(IxnovanPBLoopDesignGuide designGuideValues, ref PBLoopGeometryData PBLoopGeometryData)
		{
			bool result = true;
			// Current work plane
			TransformationPlane currentWorkPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			try
			{
				// Get the "model" dimensions
				PBLoopGeometryData.Dimensions.AnchorTopLenght = designGuideValues.AnchorOutsideFromPanel - 50; // measure the length so that the anchors do not go out of bounds
				PBLoopGeometryData.Dimensions.RebarSize = designGuideValues.RoundBarSize;
				PBLoopGeometryData.Dimensions.CurveHeight = 0.0; // PB loops are always straight
				PBLoopGeometryData.Dimensions.AnchorTopPenetration = 0.0; // PB loops are always straight
				PBLoopGeometryData.Dimensions.RebarTopEccentricity = 0.0; // PB loops are always straight

				// Automatic uses the design-guide loop height and a manual size uses the user's
				// height. Either way one bar size is subtracted, so 300 with a 12 bar gives 288.
				if (data.LoopInformation.LoopSize == Enums.LoopSizeEnum.Automatic)
				{
					PBLoopGeometryData.Dimensions.RebarHeight = designGuideValues.LoopHeight - designGuideValues.RoundBarSize;
				}
				else
				{
					PBLoopGeometryData.Dimensions.RebarHeight = data.LoopInformation.LoopHeight - designGuideValues.RoundBarSize;
					// Only a custom height below the design-guide height triggers the warning;
					// taller heights pass without a message.
					if (data.LoopInformation.LoopHeight < designGuideValues.LoopHeight)
					{
						MessageBox.Show("Note that custom loop length might affect to the capasity of the loop", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}

				PBLoopGeometryData.Inputs.InnerPanelPart = data.Inputs.PanelPart;

				// Transform the picked points from the current work plane to global coordinates
				PBLoopGeometryData.Inputs.FirstPickedPoint = currentWorkPlane.TransformationMatrixToGlobal.Transform(data.Inputs.FirstPickedPoint);
				PBLoopGeometryData.Inputs.SecondPickedPoint = currentWorkPlane.TransformationMatrixToGlobal.Transform(data.Inputs.SecondPickedPoint);
				PBLoopGeometryData.Inputs.ThirdPickedPoint = currentWorkPlane.TransformationMatrixToGlobal.Transform(data.Inputs.ThirdPickedPoint);
			}
			catch
			{
				result = false;
			}
			return result;
		} // InitializePBLoopGeometryData

		/// <summary>
		/// Automatic mode scans LoopSizeEnum in declared order and stops at the first size whose
		/// allowed force covers the lifting force, leaving designGuideValues set to that size.
		/// </summary>
		private void GetLiftingLoop(Enums.LoopSizeEnum loopSize, ref IxnovanPBLoopDesignGuide designGuideValues)
		{
			// Get main parameters based on picked points

			try
			{
				if (loopSize == Enums.LoopSizeEnum.Automatic)
				{
					bool isLoopToWeak = true;
					// Try to find the weakest one which is enough
					foreach (Enums.LoopSizeEnum size in Enum.GetValues(typeof(Enums.LoopSizeEnum)))
					{
						// R-loops are checked only with sizes from 10 to 20 mm
						if (data.LoopInformation.LoopType == Enums.LoopTypeEnum.PBR && (size == Enums.LoopSizeEnum._10 || size == Enums.LoopSizeEnum._12 || size == Enums.LoopSizeEnum._14 || size == Enums.LoopSizeEnum._16 || size == Enums.LoopSizeEnum._20))
						{
							// PBR checks only sizes 10 to 20. PBKAndPB checks every value except
							// Automatic, including _25 and _NotStrongEnough. Any other loop type
							// checks nothing and so ends in the error branch.
							CheckIfPickedLoopIsTooWeak(size, ref designGuideValues, ref isLoopToWeak);
						}
						else if (data.LoopInformation.LoopType == Enums.LoopTypeEnum.PBKAndPB && size != Enums.LoopSizeEnum.Automatic)
						{
							CheckIfPickedLoopIsTooWeak(size, ref designGuideValues, ref isLoopToWeak);
						}
						if (!isLoopToWeak)
						{
							break;
						}
					}
					// Automatic: check whether no loop was found
					if (isLoopToWeak)
					{
						// Create dummy loop design guide because no loop is strog enough
						designGuideValues = new IxnovanPBLoopDesignGuide(Enums.LoopSizeEnum._NotStrongEnough, Enums.LoopTypeEnum.NotDefined, 0.0, Enums.LiftingAngleEnum.NotDefined, Enums.ConcreteStrengthEnum.NotDefined);
						// The dummy guide set just above carries size _NotStrongEnough, zero
						// thickness and an undefined type, angle and strength, and the rest of
						// insertion continues with it.
						MessageBox.Show("Lifting force is too high for the strongest loop type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				else
				{
					bool isLoopToWeak = true;
					// Just check if the predefined loop is enough
					CheckIfPickedLoopIsTooWeak(loopSize, ref designGuideValues, ref isLoopToWeak);
					// Inform the user that the predefined loop is to weak
					if (isLoopToWeak)
					{
						// For a manual size that is too weak, only a message is shown; the guide
						// for that size is kept and the loop is still created.
						MessageBox.Show("The picked lifting loop is to weak for the selected element.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			catch
			{
				// No error handling. Shoudn't never fail. Wrappers catches also this.
			}
		}

		private void CheckIfPickedLoopIsTooWeak(Enums.LoopSizeEnum loopSize, ref IxnovanPBLoopDesignGuide designGuideValues, ref bool isLoopToWeak)
		{
			// If anything throws, isLoopToWeak keeps its incoming value; the weight is recomputed
			// for every size tried.
			try
			{
				double castUnitWeight = 0;
				CalculateCastUnitWeight(ref castUnitWeight);
				// Force = weight × 10 × 0.001 × share/100, so a weight of 2000 with a 50 percent
				// share gives 10.
				double desigFliftingForce = castUnitWeight * 10 * 0.001 * (data.LoopInformation.LoopShareOfElementWeight / 100);
				// Replaced on every call, so after a failed scan this holds the last size tried
				// until GetLiftingLoop swaps in the dummy.
				designGuideValues = new IxnovanPBLoopDesignGuide(loopSize, data.LoopInformation.LoopType, GetPanelThickness(), data.Attributes.LiftingAngle, data.Attributes.ConcreteStrength);
				if (designGuideValues.AllowedLiftingForce >= desigFliftingForce)
				{
					isLoopToWeak = false;
				}
				else
				{
					isLoopToWeak = true;
				}
			}
			catch
			{
			}
		}

		private bool CalculateCastUnitWeight(ref double castUnitWeight)
		{
			try
			{
				castUnitWeight = 0;

				// Starts from the main part's WEIGHT without filtering, then adds the secondaries
				// and the main part of each sub-assembly through AddPartWeight. Secondaries of
				// sub-assemblies are not counted.
				data.Inputs.PanelPart.GetAssembly().GetMainPart().GetReportProperty("WEIGHT", ref castUnitWeight);

				// Main
				ArrayList parts = new ArrayList();
				parts = data.Inputs.PanelPart.GetAssembly().GetSecondaries();
				ArrayList subparts = new ArrayList();
				subparts = data.Inputs.PanelPart.GetAssembly().GetSubAssemblies();

				for (int i = 0; i < parts.Count; i++)
				{
					ModelObject obj = parts[i] as ModelObject;
					Part pPart = obj as Part;

					AddPartWeight(ref castUnitWeight, pPart);
				}

				for (int j = 0; j < subparts.Count; j++)
				{
					ModelObject obj = subparts[j] as ModelObject;

					Assembly asm = obj as Assembly;
					ModelObject obj2 = asm.GetMainPart();
					Part pPart = obj2 as Part;

					AddPartWeight(ref castUnitWeight, pPart);
				}
			}
			catch
			{
				MessageBox.Show("Could not calculate element weight! Automatic lifting hole diameter calculation will fail!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			// Returns true even after a failure, when the weight holds whatever was summed before
			// the exception.
			return true;
		} // CalculateCastUnitWeight

		private double GetPanelThickness()
		{
			// Calculate panel thickness by using local coordinate system
			double result = 0;

			// Backup pervious work pland
			TransformationPlane currentWorkPlane = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			try
			{
				// Construct local coordinates based on three picked points
				CoordinateSystem currentCoordinateSystem = new CoordinateSystem();
				// The three picked points define a local system, and the work plane is switched to
				// it so the solid's bounding box is measured along that system's axes.
				CoordinateSystems.CreatePluginCoordinateSystem(model, data.Inputs.FirstPickedPoint, data.Inputs.SecondPickedPoint, data.Inputs.ThirdPickedPoint, ref currentCoordinateSystem);
				model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(currentCoordinateSystem));

				// Calculate the solid based on the local coordiate system and extract thickness.
				Solid panelSolid = data.Inputs.PanelPart.GetSolid();
				// Thickness is the extent along local Y: a minimum of 0 and a maximum of 200 give
				// 200. The result stays 0 if anything throws.
				result = panelSolid.MaximumPoint.Y - panelSolid.MinimumPoint.Y;

			}
			catch
			{
				// No error handling: the plugin has not picked any points yet if this function is called
			}
			// Restore old work plane
			model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentWorkPlane);
			return result;
		}

		private void AddPartWeight(ref double Hoistweight, Part pPart)
		{
			try
			{
				string szVariable = string.Empty;
				pPart.GetReportProperty("MATERIAL_TYPE", ref szVariable);
				string szVariableClass = string.Empty;
				pPart.GetReportProperty("CLASS_ATTR", ref szVariableClass);

				// Steel parts of class 100 or 101 add nothing, and "100" is also the class this
				// code gives the loop rebar and the top beam. Every other part's WEIGHT is added,
				// while a null part throws and adds nothing.
				if (szVariable == "STEEL" && (szVariableClass == "100" || szVariableClass == "101"))
				{ }
				else
				{
					double tempWeight = 0;
					pPart.GetReportProperty("WEIGHT", ref tempWeight);
					Hoistweight = Hoistweight + tempWeight;
				}
			}
			catch
			{ }
		}
	}
}
