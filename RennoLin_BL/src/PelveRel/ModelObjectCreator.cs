/*
 * Builds a lifting loop between two panel parts in the open Tekla model: a short square steel beam
 * plus two single rebars fathered to it. Initialize must run first because it sets the model and
 * data fields that every other method uses. InsertObjectsOfPlugin then runs the whole pipeline. It
 * picks a loop size, either the custom one or the first strong enough for a share of the cast-unit
 * weight, and derives the bar size, width and height. It then moves the picked points, builds the
 * loop geometry and inserts the objects. The three _plugin points are written by
 * RecalculateLiftingLoopInputPoints and read later by InitializeRennoLinGeometryData and
 * InsertRoundBarTopBeamInTheModel, so that order must hold. Several helpers switch the work plane
 * to the first panel's coordinate system and restore the plane they found.
 */
using System;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System.Collections;
using static Common.Variables;
using System.Windows.Forms;

namespace PelveRel
{
    /// <summary>
    /// Holds the model connection, the plugin input data and the three plugin points shared across
    /// the insert steps; each public and private method catches its own exceptions and reports them
    /// only through a bool result.
    /// </summary>
    public class ModelObjectCreator
    {
        /// <summary>
        /// Created in Initialize; every work-plane read and switch in this class goes through it.
        /// </summary>
        Model _model;
        /// <summary>
        /// Supplies dimensions, picked inputs and attributes; a null value makes Initialize return
        /// false, because the range check below dereferences it.
        /// </summary>
        ModelObjectCreatorData _data;

        /// <summary>
        /// Expressed in the work plane that is current when RecalculateLiftingLoopInputPoints
        /// restores its starting plane; each starts as a new point from Initialize until that
        /// method overwrites it.
        /// </summary>
        Point _pluginOrigin;
        Point _pluginSecondPoint;
        Point _pluginThirdPoint;

        #region Initialize

        /// <summary>
        /// Only warns about the loop share; values outside the range still let the caller go on,
        /// and the result is false only when an exception is thrown.
        /// </summary>
        public bool Initialize(ModelObjectCreatorData data)
        {
            bool returnValue = true;
            try
            {
                // model
                _model = new Model();
                // data
                _data = data;
                // geometry inside plugin
                _pluginOrigin = new Point();
                _pluginSecondPoint = new Point();
                _pluginThirdPoint = new Point();

                // The share is read as a percentage, so exactly 10 or exactly 100 gives no
                // warning.
                if (_data.Dimensions.LoopShareOfElementWeight < 10)
                {
                    MessageBox.Show("The selected 'Loop Share of Element Weight' is smaller than 10%.", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if(_data.Dimensions.LoopShareOfElementWeight > 100)
                {
                    MessageBox.Show("The selected 'Loop Share of Element Weight' is bigger than 100%.", "Warning",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }
            catch
            {
                returnValue = false;
            }
            return returnValue;
        }

        #endregion

        #region Insert Objects of plugin

        /// <summary>
        /// Runs size selection, point recalculation, geometry calculation and insertion in that
        /// order; the helpers' bool results are not inspected, so a failed step leaves its ref
        /// outputs as they were and the pipeline continues.
        /// </summary>
        public bool InsertObjectsOfPlugin()
        {
            bool returnValue = true;
            try
            {
                //--------------------------------

                // dimensions of round bar and bar containing it around it
                LoopSizeEnum pickedLoopSize = LoopSizeEnum._12;
                // These stay 0.0 if the chosen extraction helper fails before assigning them.
                double roundBarSize = 0.0;
                double roundBarWidth = 0.0;
                double roundBarHeight = 0.0;
                // Used to decide whether the automatic search found a strong enough size; the
                // custom branch sets it true, so the "too high" error below appears only in
                // automatic mode.
                bool foundRightSize = false;

                // it is custom loop
                if (_data.Dimensions.LoopDimensionsType == DimensionsTypeEnum.Custom)
                {
                    // pick loop size
                    pickedLoopSize = _data.Dimensions.LoopSize;
                    // set loop strength state
                    bool isLoopToWeak = false;

                    // extract geometry
                    ExtractCustomRoundBarDimensions(ref roundBarSize, ref roundBarWidth, ref roundBarHeight, ref isLoopToWeak);
                    // Custom loops are not searched, so this keeps the later "too high" message
                    // from appearing; weakness is reported by the message just below instead.
                    foundRightSize = true;

                    // show message
                    if (isLoopToWeak == true)
                    {
                        // Only informs the user; the weak custom loop is still inserted.
                        MessageBox.Show("The picked lifting loop is to weak for the selected element.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                }
                // it is automatic loop
                else
                {
                    // extract geometry
                    ExtractAutomaticRoundBarDimensions(ref roundBarSize, ref roundBarWidth, ref roundBarHeight, ref pickedLoopSize, ref foundRightSize);
                }
                //-----------------------------------
                // recalculate picked points
                RecalculateLiftingLoopInputPoints(ref _pluginOrigin, ref _pluginSecondPoint, ref _pluginThirdPoint);
                // check if element is not too heavy
                if (foundRightSize == false)
                {
                    // By this point the automatic helper has already fallen back to the _12 loop,
                    // and insertion goes on with that size after the message.
                    MessageBox.Show("Lifting force is too high for the strongest loop type.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //---------------------------
                // create geometry data
                RennoLinGeometryData rennoLinGeometryData = new RennoLinGeometryData();
                // Must come after the point recalculation above, because it converts the updated
                // _plugin points to global coordinates using the current work plane.
                InitializeRennoLinGeometryData(roundBarSize, roundBarWidth, roundBarHeight, ref rennoLinGeometryData);
                // generate profile of bended round bar and of bar containing it
                RennoLinGeometry rennoLinGeometry = new RennoLinGeometry(_model, rennoLinGeometryData);
                // Called before its LiftingLoopPolygon, LiftingLoopHorizontalBarPolygon and
                // LiftingLoopPolygonBendingRadius values are handed to the insertion step below.
                rennoLinGeometry.CalculateLiftingLoopGeometry();

                // insert round bar in the model
                InsertRoundBarLiftingLoop(roundBarSize, roundBarWidth, roundBarHeight,
                    rennoLinGeometry.LiftingLoopPolygon, rennoLinGeometry.LiftingLoopHorizontalBarPolygon, pickedLoopSize, rennoLinGeometry.LiftingLoopPolygonBendingRadius);
  
            }
            catch
            {
                // Objects already inserted before an exception are not removed here.
                returnValue = false;
            }
            return returnValue;
        }

        #endregion

        #region Recalculate Lifting Loop Input Points

        /// <summary>
        /// Moves the first picked point to the mid-depth between the facing faces of the two
        /// panels, each face reduced by its cover. It shifts the other two points by the same Z
        /// amount, working in the first panel's coordinate system, and returns all three in the
        /// plane that was current on entry.
        /// </summary>
        private bool RecalculateLiftingLoopInputPoints(ref Point pluginOrigin, ref Point pluginSecondPoint, ref Point pluginThirdPoint)
        {
            bool returnValue = true;

            // current static transformation plane
            Tekla.Structures.Model.TransformationPlane startTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                //----------------------
                // recalculate reinforcing bar offset from automatic residual findings
                double rebarOffsetResidualLength = 0.0;
                // Right cover belongs to the first panel and left cover to the second; in
                // automatic mode both are replaced by the insulation-derived offsets.
                double rebarOffsetCover1 = _data.Dimensions.RightCoverThickness;
                double rebarOffsetCover2 = _data.Dimensions.LeftCoverThickness;
                // The helper switches and restores the work plane itself, so it runs before this
                // method sets the first-panel plane.
                if (_data.Dimensions.LoopDimensionsType == DimensionsTypeEnum.Automatic)
                {
                    ExtractAutomaticRoundBarOffsetsFromInsulation(ref rebarOffsetCover1, ref rebarOffsetCover2,
                    ref rebarOffsetResidualLength);
                }
                //----------------------
                // create transformation plane
                Tekla.Structures.Geometry3d.CoordinateSystem baseCoordinateSystem = _data.Inputs.FirstPanelPart.GetCoordinateSystem();
                Tekla.Structures.Model.TransformationPlane firstPanelTransformationPlane = new Tekla.Structures.Model.TransformationPlane(baseCoordinateSystem);
                // From here on, solid extents are read in the first panel's local system, and the
                // picked points are treated as being in that same system.
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(firstPanelTransformationPlane);

                Point pointOrigin = new Point(_data.Inputs.FirstPickedPoint);
                Point pointSecondPoint = new Point(_data.Inputs.SecondPickedPoint);
                Point pointThirdPoint = new Point(_data.Inputs.ThirdPickedPoint);
                Point secondPanelPointGlobal = new Point();
                // The sign of this point's Z decides which face of each panel faces the other one.
                Common.CenterOfGravity.GetPartCOG(_model, _data.Inputs.SecondPanelPart, ref secondPanelPointGlobal);

                // recalculate z coordinate for unmodified first point
                if (secondPanelPointGlobal.Z > 0)
                {
                    // Second panel lies on the positive side: with second min Z 200, cover2 40,
                    // first max Z 100 and cover1 30, origin Z = 0.5 * (240 + 70) = 155.
                    pointOrigin.Z = 0.5 * (_data.Inputs.SecondPanelPart.GetSolid().MinimumPoint.Z + rebarOffsetCover2 + (_data.Inputs.FirstPanelPart.GetSolid().MaximumPoint.Z - rebarOffsetCover1));
                }
                else
                {
                    // Mirror case: with second max Z -200, cover2 40, first min Z -100 and cover1
                    // 30, origin Z = 0.5 * (-240 - 70) = -155.
                    pointOrigin.Z = 0.5 * (_data.Inputs.SecondPanelPart.GetSolid().MaximumPoint.Z - rebarOffsetCover2 + (_data.Inputs.FirstPanelPart.GetSolid().MinimumPoint.Z + rebarOffsetCover1));
                }
                // recalculate z coordinate of other points
                double recalculateZCoordinateBy = _data.Inputs.FirstPickedPoint.Z - pointOrigin.Z;
                pointSecondPoint.Z = pointSecondPoint.Z - recalculateZCoordinateBy;
                pointThirdPoint.Z = pointThirdPoint.Z - recalculateZCoordinateBy;
                
                //----------------------
                // recover original transformation plane
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(startTransformationPlane);

                // coordinates are now transformed to local coordinate system
                pluginOrigin = startTransformationPlane.TransformationMatrixToLocal.Transform(firstPanelTransformationPlane.TransformationMatrixToGlobal.Transform(pointOrigin));
                // Each point goes from first-panel local to global, then into the start plane's
                // local system, matching the plane restored just above.
                pluginSecondPoint = startTransformationPlane.TransformationMatrixToLocal.Transform(firstPanelTransformationPlane.TransformationMatrixToGlobal.Transform(pointSecondPoint));
                pluginThirdPoint = startTransformationPlane.TransformationMatrixToLocal.Transform(firstPanelTransformationPlane.TransformationMatrixToGlobal.Transform(pointThirdPoint));

            }
            catch
            {
                // On failure the ref outputs keep their earlier values; the start plane is
                // restored after the catch in both cases, so an exception cannot leave the
                // first-panel plane active.
                returnValue = false;
            }

            // recover original transformation plane
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(startTransformationPlane); 

            return returnValue;
        }

        #endregion

        #region Insert round bar lifting loop

        /// <summary>
        /// Derives names and the product description, inserts the top beam first so both rebars can
        /// use it as Father, then stores the rebars' summed weight on that beam.
        /// </summary>
        private bool InsertRoundBarLiftingLoop(double roundBarSize, double roundBarWidth, double roundBarHeight,
            Polygon liftingLoopPolygon, Polygon liftingLoopHorizontalBarPolygon, LoopSizeEnum pickedLoopSize, ArrayList liftingLoopPolygonBendingRadius)
        {
            bool returnValue = true;

            // current static transformation plane
            Tekla.Structures.Model.TransformationPlane startTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                // create round bar attributes 
                string roundBarNumberingPrefix = string.Empty;
                string roundBarProductName = string.Empty;

                // if its custom its in the input fields
                if (_data.Dimensions.LoopDimensionsType == DimensionsTypeEnum.Custom)
                {
                    // In custom mode pickedLoopSize already equals _data.Dimensions.LoopSize, so
                    // both branches give the same attributes.
                    ExtractRoundBarAttributes(_data.Dimensions.LoopSize, ref roundBarNumberingPrefix, ref roundBarProductName);                    
                }
                // if its automatic find it in the element geometry
                else
                {
                    ExtractRoundBarAttributes(pickedLoopSize, ref roundBarNumberingPrefix, ref roundBarProductName);              
                }

                // add to product description the width of the loop
                string productDescription = "SL=" + Math.Round(roundBarWidth, 0);
                // add to product description description from wizard
                if (_data.Attributes.ProductDescription != string.Empty)
                {
                    // The description starts with the loop width rounded to whole units: a width
                    // of 312.6 gives "SL=313", and with a wizard text "X" it becomes "SL=313, X";
                    // Math.Round rounds halves to even, so 312.5 gives "SL=312".
                    productDescription = productDescription + ", " + _data.Attributes.ProductDescription;
                }

                //---------------
                // create round bar top beam
                Beam roundBarTopBeam = new Beam();
                // The beam is passed by ref and replaced by the inserted instance, which the rebar
                // step then uses as Father.
                InsertRoundBarTopBeamInTheModel(liftingLoopPolygon, roundBarSize, roundBarProductName,
                    roundBarNumberingPrefix, productDescription, ref roundBarTopBeam);

                // create round bar loop
                SingleRebar roundBarHorizontalBar = new SingleRebar();
                SingleRebar roundBar = new SingleRebar();
                // Both rebars come back through ref as the inserted objects, so their report
                // properties can be read below.
                InsertRoundBarInTheModel(liftingLoopPolygon, liftingLoopHorizontalBarPolygon, liftingLoopPolygonBendingRadius,
                    roundBarSize, roundBarProductName, roundBarNumberingPrefix, roundBarTopBeam, ref roundBarHorizontalBar, ref roundBar);

                // add weights
                double roundBarHorizontalBarWeight = 0.0;
                roundBarHorizontalBar.GetReportProperty("WEIGHT", ref roundBarHorizontalBarWeight);
                double roundBarWeight = 0.0;
                roundBar.GetReportProperty("WEIGHT", ref roundBarWeight);
                // PRODUCT_WEIGHT holds only the two bars' WEIGHT values; the top beam's own weight
                // is not added.
                roundBarTopBeam.SetUserProperty("PRODUCT_WEIGHT", roundBarWeight + roundBarHorizontalBarWeight);

            }
            catch
            {
                returnValue = false;
            }

            return returnValue;

        }

        #endregion

        #region Round bar insertion in the model

        /// <summary>
        /// Inserts the bent loop bar and then the horizontal bar, both under the given top beam
        /// with the same name, size, class and numbering; the ref parameters are replaced by the
        /// newly created objects.
        /// </summary>
        private bool InsertRoundBarInTheModel(Polygon liftingLoopPolygon, Polygon liftingLoopHorizontalBarPolygon,
            ArrayList liftingLoopPolygonBendingRadius,
            double roundBarSize, string roundBarProductName, string roundBarNumberingPrefix, Beam roundBarTopBeam, ref SingleRebar roundBarHorizontalBar, ref SingleRebar roundBar)
        {
            bool returnValue = true;

            try
            {
                //-------------------------------
                // create round bar
                roundBar = new SingleRebar();
                // One radius is added per entry, in list order, so the list is applied to the loop
                // polygon exactly as the geometry step produced it.
                for (int i = 0; i < liftingLoopPolygonBendingRadius.Count; i++)
                {
                    roundBar.RadiusValues.Add(liftingLoopPolygonBendingRadius[i]);
                }
                roundBar.Polygon = liftingLoopPolygon;
                roundBar.Father = roundBarTopBeam;
                roundBar.Name = roundBarProductName;
                roundBar.Class = 100;
                roundBar.Size = roundBarSize.ToString();
                roundBar.NumberingSeries.StartNumber = _data.Attributes.StartNumber;
                roundBar.NumberingSeries.Prefix = roundBarNumberingPrefix;
                if (_data.Dimensions.LoopType == LoopTypeEnum.SC)
                {
                    roundBar.Grade = "Undefined_round_bar";

                }
                else
                {
                    roundBar.Grade = "Undefined_round_bar";
                }
                // A single zero on-plane offset and no hooks at either end.
                roundBar.OnPlaneOffsets = new ArrayList();
                roundBar.OnPlaneOffsets.Add(0.0);
                roundBar.StartHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
                roundBar.EndHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
                // If this insert or anything after it throws, the method returns false and the
                // horizontal bar is not created.
                roundBar.Insert();

                //-------------------------------
                // create round bar horizontal bar
                roundBarHorizontalBar = new SingleRebar();
                roundBarHorizontalBar.Polygon = liftingLoopHorizontalBarPolygon;
                roundBarHorizontalBar.Father = roundBarTopBeam;
                roundBarHorizontalBar.Name = roundBarProductName;
                roundBarHorizontalBar.Class = 100;
                roundBarHorizontalBar.Size = roundBarSize.ToString();
                roundBarHorizontalBar.NumberingSeries.StartNumber = _data.Attributes.StartNumber;
                roundBarHorizontalBar.NumberingSeries.Prefix = roundBarNumberingPrefix;
                if (_data.Dimensions.LoopType == LoopTypeEnum.SC)
                {
                    roundBarHorizontalBar.Grade = "Undefined_round_bar";

                }
                else
                {
                    roundBarHorizontalBar.Grade = "Undefined_round_bar";
                }
                roundBarHorizontalBar.OnPlaneOffsets = new ArrayList();
                roundBarHorizontalBar.OnPlaneOffsets.Add(0.0);
                roundBarHorizontalBar.StartHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
                roundBarHorizontalBar.EndHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
                roundBarHorizontalBar.Insert();
            }
            catch
            {
                returnValue = false;
            }

            return returnValue;
        }

        #endregion

        #region Round bar top beam

        /// <summary>
        /// Builds a work plane from the three plugin points and takes the two middle points of the
        /// loop polygon. It places a square beam, one bar size long, centred between them. It then
        /// sets its attributes and joins it to the first panel's assembly.
        /// </summary>
        private bool InsertRoundBarTopBeamInTheModel(Polygon liftingLoopPolygon, double roundBarSize, string roundBarProductName, string roundBarNumberingPrefix, string productDescription, ref Beam roundBarTopBeam)
        {
            bool returnValue = true;

            // current static transformation plane
            Tekla.Structures.Model.TransformationPlane startTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {

                // create beam plugin coordinate system
                Tekla.Structures.Geometry3d.CoordinateSystem pluginCoordinateSystem = new Tekla.Structures.Geometry3d.CoordinateSystem();
                Common.CoordinateSystems.CreatePluginCoordinateSystem(_model, _pluginOrigin, _pluginSecondPoint, _pluginThirdPoint, ref pluginCoordinateSystem);
                Tekla.Structures.Model.TransformationPlane newTransformationPlaneBasedOnPlugin = new Tekla.Structures.Model.TransformationPlane(pluginCoordinateSystem);
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(newTransformationPlaneBasedOnPlugin);

                // calculate top beam size
                int indexOfFirstPoint = Convert.ToInt32(0.5 * liftingLoopPolygon.Points.Count);
                int indexOfSecondPoint = Convert.ToInt32(0.5 * liftingLoopPolygon.Points.Count - 1);
                // transform points from local to view dependendent values
                Point firstPoint = newTransformationPlaneBasedOnPlugin.TransformationMatrixToLocal.Transform(startTransformationPlane.TransformationMatrixToGlobal.Transform(liftingLoopPolygon.Points[indexOfFirstPoint] as Point));
                Point secondPoint = newTransformationPlaneBasedOnPlugin.TransformationMatrixToLocal.Transform(startTransformationPlane.TransformationMatrixToGlobal.Transform(liftingLoopPolygon.Points[indexOfSecondPoint] as Point));

                // create top beam points
                Point pointFirst = new Point(firstPoint);
                // X and Z come from the first middle point; with Y values 100 and 120 and size 12,
                // the beam runs from Y 116 to Y 104, so its length equals the bar size.
                pointFirst.Y = 0.5 * (firstPoint.Y + secondPoint.Y) + 0.5 * roundBarSize;
                Point pointSecond = new Point(firstPoint);
                pointSecond.Y = 0.5 * (firstPoint.Y + secondPoint.Y) - 0.5 * roundBarSize;

                // create round bar
                roundBarTopBeam = new Beam(pointFirst, pointSecond);
                // A square section whose side is the bar size, for example "12*12" for size 12.
                roundBarTopBeam.Profile.ProfileString = roundBarSize + "*" + roundBarSize;
                roundBarTopBeam.Material.MaterialString = "Steel_Undefined";
                roundBarTopBeam.Name = roundBarProductName;
                roundBarTopBeam.PartNumber.Prefix = roundBarNumberingPrefix;
                roundBarTopBeam.PartNumber.StartNumber = _data.Attributes.StartNumber;
                roundBarTopBeam.AssemblyNumber.Prefix = roundBarNumberingPrefix;
                roundBarTopBeam.AssemblyNumber.StartNumber = _data.Attributes.StartNumber;
                roundBarTopBeam.Class = 100.ToString();
                roundBarTopBeam.Finish = _data.Attributes.Finish;
                roundBarTopBeam.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                roundBarTopBeam.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                // User properties are set after the insert, and Modify then writes them to the
                // model.
                roundBarTopBeam.Insert();
                roundBarTopBeam.SetUserProperty("PRODUCT_DESCR", productDescription);
                roundBarTopBeam.SetUserProperty("PRODUCT_CODE", _data.Attributes.ProductCode);
                roundBarTopBeam.Modify();

                // set round bar top beam into the panel assembly
                Common.DefectWorkarounds.FormSubAssembly(_data.Inputs.FirstPanelPart, roundBarTopBeam, Common.DefectWorkarounds.AssemblyCreationType.Assembly);


            }
            catch
            {
                // The plugin plane set above is replaced by the start plane after the catch,
                // whether or not an exception occurred.
                returnValue = false;
            }

            // recover original transformation plane
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(startTransformationPlane);

            return returnValue;

        }

        #endregion

        #region Initialize LiftingLoopGeometryData

        /// <summary>
        /// Fills the geometry input with fixed radii of 40, an opening angle of 66 degrees and a
        /// bottom radius of 2.5 times the bar size (size 12 gives 30). The _plugin points are
        /// converted back to global with the plane current now, which must be the plane
        /// RecalculateLiftingLoopInputPoints restored.
        /// </summary>
        private bool InitializeRennoLinGeometryData(double roundBarSize, double roundBarWidth, double roundBarHeight, ref RennoLinGeometryData rennoLinGeometryData)
        {
            bool returnValue = true;

            // current static transformation plane
            Tekla.Structures.Model.TransformationPlane startTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                rennoLinGeometryData.Dimensions.RoundBarSize = roundBarSize;
                rennoLinGeometryData.Dimensions.RebarWidth = roundBarWidth;
                rennoLinGeometryData.Dimensions.RebarHeight = roundBarHeight;
                rennoLinGeometryData.Dimensions.TopBendingRadius = 40;
                rennoLinGeometryData.Dimensions.SideBendingRadius = 40;
                rennoLinGeometryData.Dimensions.TopOpeningAngleDegrees = 66;
                rennoLinGeometryData.Dimensions.BottomBendingRadius = 2.5 * roundBarSize;
                rennoLinGeometryData.Dimensions.RebarOffsetFromTop = _data.Dimensions.RebarOffsetFromTop;

                // model inputs
                rennoLinGeometryData.Inputs.FirstPanelPart = _data.Inputs.FirstPanelPart;
                rennoLinGeometryData.Inputs.SecondPanelPart = _data.Inputs.SecondPanelPart;
                // points in global ccs
                rennoLinGeometryData.Inputs.FirstPickedPoint = startTransformationPlane.TransformationMatrixToGlobal.Transform(_pluginOrigin);
                rennoLinGeometryData.Inputs.SecondPickedPoint = startTransformationPlane.TransformationMatrixToGlobal.Transform(_pluginSecondPoint);
                rennoLinGeometryData.Inputs.ThirdPickedPoint = startTransformationPlane.TransformationMatrixToGlobal.Transform(_pluginThirdPoint);

            }
            catch
            {
                returnValue = false;
            }

            return returnValue;
        }

	    #endregion

        #region Extract round bar attributes for loop type

        /// <summary>
        /// Only the size comes from the parameter; the loop type is always read from _data.
        /// </summary>
        private bool ExtractRoundBarAttributes(LoopSizeEnum loopSize, ref string roundBarNumberingPrefix, ref string roundBarProductName)
        {
            bool returnValue = true;

            try
            {
                // The underscore is dropped from the size name. Type SC with size _16L gives
                // prefix "EB_SC16L" and name "Ixnovan_SC_16L".
                roundBarNumberingPrefix = "EB_" + _data.Dimensions.LoopType.ToString() + loopSize.ToString().Replace("_", string.Empty);
                roundBarProductName = "Ixnovan_" + _data.Dimensions.LoopType.ToString() + "_" + loopSize.ToString().Replace("_", string.Empty);
            }
            catch
            {
                returnValue = false;
            }

            return returnValue;

        }

        #endregion

        #region Extract round bar dimensions automatic loop

        /// <summary>
        /// Finds the first enum size whose allowed lifting force exceeds the required force,
        /// falling back to _12 when none does. Width comes from the insulation gap and wall offsets
        /// rather than the design guide.
        /// </summary>
        private bool ExtractAutomaticRoundBarDimensions(ref double roundBarSize, ref double roundBarWidth, ref double roundBarHeight,
        ref LoopSizeEnum pickedLoopSize, ref bool foundRightSize)
        {
            bool returnValue = true;
            try
            {
                // Mass is taken from the main part of the first panel's assembly, not from the
                // first panel part alone.
                Tekla.Structures.Model.Part mainPart = (Tekla.Structures.Model.Part)_data.Inputs.FirstPanelPart.GetAssembly().GetMainPart();
                double castUnitMass = 0.0;
                // unit [t]
                Common.CastUnitMass.CalculateCastUnitMass(mainPart, ref castUnitMass);
                // max lifting force [kN]
                double maxLiftingForce = castUnitMass * 10 * 0.001 * (_data.Dimensions.LoopShareOfElementWeight / 100);

                // start loop
                foreach (LoopSizeEnum loopSize in Enum.GetValues(typeof(LoopSizeEnum)))
                {
                    // should the loop size be checked
                    bool shouldCheckLoopSize = false;
                    //-----------------------------
                    // SCR can handle only 12, 16, 20, 25 loops
                    if (_data.Dimensions.LoopType == LoopTypeEnum.SCR)
                    {
                        if (loopSize == Common.Variables.LoopSizeEnum._12
                            || loopSize == Common.Variables.LoopSizeEnum._16L
                            || loopSize == Common.Variables.LoopSizeEnum._20L
                            || loopSize == Common.Variables.LoopSizeEnum._25LX
                            )
                        {
                            shouldCheckLoopSize = true;
                        }
                        
                    }
                    //----------------------------
                    // SC can handle all loops
                    else if (_data.Dimensions.LoopType == LoopTypeEnum.SC)
                    {
                        shouldCheckLoopSize = true;
                    }
                    //------------------------------
                    // check loop size
                    if (shouldCheckLoopSize == true)
                    {
                        // calculate design guide for current round bar
                        RennoLinDesignGuide loopDesignGuide = new RennoLinDesignGuide(loopSize,
                        _data.Dimensions.LoopLiftingAngle);
                        // check if loop is strong enough
                        if (loopDesignGuide.AllowedLiftingForce > maxLiftingForce && foundRightSize == false)
                        {
                            pickedLoopSize = loopSize;
                            roundBarSize = loopDesignGuide.RoundBarSize;
                            roundBarHeight = loopDesignGuide.RebarHeight;
                            // set true
                            foundRightSize = true;
                            // exit for each
                            break;
                        }
                    }
                }
                //-----------------
                // take the default loop if element is too heavy
                if (foundRightSize == false)
                {
                    // foundRightSize stays false, so the caller still shows the "too high" error
                    // after this _12 loop is chosen.
                    LoopSizeEnum loopSize = Common.Variables.LoopSizeEnum._12;
                    // calculate design guide for current round bar
                    RennoLinDesignGuide loopDesignGuide = new RennoLinDesignGuide(loopSize,
                    _data.Dimensions.LoopLiftingAngle);
                    pickedLoopSize = loopSize;
                    roundBarSize = loopDesignGuide.RoundBarSize;
                    roundBarHeight = loopDesignGuide.RebarHeight;
                }

                // residual width (loop insulation = from the wall)
                double offsetFromFirstWall = 0.0;
                double offsetFromSecondWall = 0.0;
                double insulationThickness = 0.0;
                // The insulation helper switches and restores the work plane by itself.
                ExtractAutomaticRoundBarOffsetsFromInsulation(ref offsetFromFirstWall, ref offsetFromSecondWall, ref insulationThickness);
                // With insulation 120, both offsets 40 and bar size 12, the width is 200 - 12 =
                // 188.
                roundBarWidth = (insulationThickness + offsetFromSecondWall + offsetFromFirstWall) - roundBarSize;

            }
            catch
            {
                returnValue = false;
            }
            return returnValue;
        }

        #endregion

        #region Extract automatic round bar offsets from insulation

        /// <summary>
        /// Works in the first panel's system. It measures the second panel's thickness, the first
        /// panel's thickness and the gap between their facing faces as absolute differences of
        /// local Z values. Each wall offset is half that wall's thickness, capped at 40.
        /// </summary>
        private bool ExtractAutomaticRoundBarOffsetsFromInsulation(ref double offsetFromFirstWall, ref double offsetFromSecondWall, ref double insulationThickness)
        {
            bool returnValue = true;

            // current static transformation plane
            Tekla.Structures.Model.TransformationPlane startTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                // create transformation plane
                Tekla.Structures.Geometry3d.CoordinateSystem baseCoordinateSystem = _data.Inputs.FirstPanelPart.GetCoordinateSystem();
                Tekla.Structures.Model.TransformationPlane firstPanelTransformationPlane = new Tekla.Structures.Model.TransformationPlane(baseCoordinateSystem);
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(firstPanelTransformationPlane);

                Point secondPanelPointGlobal = new Point();
                Common.CenterOfGravity.GetPartCOG(_model, _data.Inputs.SecondPanelPart, ref secondPanelPointGlobal);

                double secondPanelPartFirstMinimumPoint = 0.0;
                double secondPanelPartSecondMaximumPoint = 0.0;
                double firstPanelPartFirstMaximumPoint = 0.0;
                double firstPanelPartSecondMinimumPoint = 0.0;
                // first panel is left one
                if (secondPanelPointGlobal.Z > 0)
                {
                    // Second panel on the positive side: its minimum Z and the first panel's
                    // maximum Z are the facing faces.
                    secondPanelPartFirstMinimumPoint = _data.Inputs.SecondPanelPart.GetSolid().MinimumPoint.Z;
                    secondPanelPartSecondMaximumPoint = _data.Inputs.SecondPanelPart.GetSolid().MaximumPoint.Z;
                    firstPanelPartFirstMaximumPoint = _data.Inputs.FirstPanelPart.GetSolid().MaximumPoint.Z;
                    firstPanelPartSecondMinimumPoint = _data.Inputs.FirstPanelPart.GetSolid().MinimumPoint.Z;
                }
                // second panel is right one
                else
                {
                    // Mirror case: the maximum and minimum are swapped, so the "First" variables
                    // still hold the facing faces.
                    secondPanelPartFirstMinimumPoint = _data.Inputs.SecondPanelPart.GetSolid().MaximumPoint.Z;
                    secondPanelPartSecondMaximumPoint = _data.Inputs.SecondPanelPart.GetSolid().MinimumPoint.Z;
                    firstPanelPartFirstMaximumPoint = _data.Inputs.FirstPanelPart.GetSolid().MinimumPoint.Z;
                    firstPanelPartSecondMinimumPoint = _data.Inputs.FirstPanelPart.GetSolid().MaximumPoint.Z;
                }
                    
                // A distance along one axis only, so this is the absolute Z difference, which is
                // the second panel's thickness.
                double thicknessOfInsulationFromSecondWall = Distance.PointToPoint(new Point(secondPanelPartFirstMinimumPoint, 0, 0), new Point(secondPanelPartSecondMaximumPoint, 0, 0));
            
                if(thicknessOfInsulationFromSecondWall < 80)
                {
                    // Thinner than 80 gives half the thickness, e.g. 60 gives 30; 80 or more gives
                    // 40.
                    offsetFromSecondWall = 0.5 * thicknessOfInsulationFromSecondWall;
                }
                else if(thicknessOfInsulationFromSecondWall >= 80)
                {
                    offsetFromSecondWall = 40.0;
                }

                // thickness of insulation from second wall to first wall
                double thicknessOfInsulationFromFirstWall = Distance.PointToPoint(new Point(firstPanelPartFirstMaximumPoint, 0, 0), new Point(firstPanelPartSecondMinimumPoint, 0, 0));

                // Same rule for the first panel: a thickness of 200 gives 40 and 50 gives 25.
                if (thicknessOfInsulationFromFirstWall < 80)
                {
                    offsetFromFirstWall = 0.5 * thicknessOfInsulationFromFirstWall;
                }
                else if (thicknessOfInsulationFromFirstWall >= 80)
                {
                    offsetFromFirstWall = 40.0;
                }

                // insulation thickness
                insulationThickness = Distance.PointToPoint(new Point(secondPanelPartFirstMinimumPoint, 0, 0), new Point(firstPanelPartFirstMaximumPoint, 0, 0));

            }
            catch
            {
                returnValue = false;
            }

            // recover original transformation plane
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(startTransformationPlane);

            return returnValue;
        }

        #endregion
      
        #region Extract round bar dimensions custom loop

        /// <summary>
        /// Checks strength with the user's lifting angle but reads bar size and height from the
        /// design guide at angle _0. Width is both covers less half a bar each, plus the gap
        /// between the facing panel faces.
        /// </summary>
        private bool ExtractCustomRoundBarDimensions(ref double roundBarSize, ref double roundBarWidth, ref double roundBarHeight, ref bool isLoopToWeak)
        {
            bool returnValue = true;

            // current static transformation plane
            Tekla.Structures.Model.TransformationPlane startTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                // check if loop is to week -> then show message
                CheckIfPickedCustomLoopIsToWeak(ref isLoopToWeak);

                // create transformation plane
                Tekla.Structures.Geometry3d.CoordinateSystem baseCoordinateSystem = _data.Inputs.FirstPanelPart.GetCoordinateSystem();
                Tekla.Structures.Model.TransformationPlane firstPanelTransformationPlane = new Tekla.Structures.Model.TransformationPlane(baseCoordinateSystem);
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(firstPanelTransformationPlane);

                // Angle _0 is used only to read the bar dimensions.
                RennoLinDesignGuide loopDesignGuide = new RennoLinDesignGuide(_data.Dimensions.LoopSize,
                    Common.Variables.LiftingAngleEnum._0);
                roundBarSize = loopDesignGuide.RoundBarSize;
                roundBarHeight = loopDesignGuide.RebarHeight;

                Point secondPanelPointGlobal = new Point();
                Common.CenterOfGravity.GetPartCOG(_model, _data.Inputs.SecondPanelPart, ref secondPanelPointGlobal);

                double secondPanelPartFirstMinimumPoint = 0.0;
                double firstPanelPartFirstMaximumPoint = 0.0;
                // first panel is left one
                if (secondPanelPointGlobal.Z > 0)
                {
                    secondPanelPartFirstMinimumPoint = _data.Inputs.SecondPanelPart.GetSolid().MinimumPoint.Z;
                    firstPanelPartFirstMaximumPoint = _data.Inputs.FirstPanelPart.GetSolid().MaximumPoint.Z;
                }
                // second panel is right one
                else
                {
                    secondPanelPartFirstMinimumPoint = _data.Inputs.SecondPanelPart.GetSolid().MaximumPoint.Z;
                    firstPanelPartFirstMaximumPoint = _data.Inputs.FirstPanelPart.GetSolid().MinimumPoint.Z;
                }

                // With left cover 40, right cover 30, size 12 and a gap of 100, the width is 34 +
                // 24 + 100 = 158.
                roundBarWidth = (_data.Dimensions.LeftCoverThickness - 0.5 * roundBarSize) + (_data.Dimensions.RightCoverThickness - 0.5 * roundBarSize);
                roundBarWidth = roundBarWidth + Distance.PointToPoint(new Point(0, 0, secondPanelPartFirstMinimumPoint), new Point(0, 0, firstPanelPartFirstMaximumPoint));
            }
            catch
            {
                returnValue = false;
            }

            // recover original transformation plane
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(startTransformationPlane);

            return returnValue;

        }

        #endregion

        #region Check if picked custom loop is to weak

        /// <summary>
        /// Compares the design-guide force for the chosen size and lifting angle with the share of
        /// the cast-unit weight; an equal force counts as strong enough.
        /// </summary>
        private bool CheckIfPickedCustomLoopIsToWeak(ref bool isLoopToWeak)
        {
            bool returnValue = true;

            try
            {
                Tekla.Structures.Model.Part mainPart = (Tekla.Structures.Model.Part) _data.Inputs.FirstPanelPart.GetAssembly().GetMainPart();
                double castUnitMass = 0.0;
                // unit [t]
                Common.CastUnitMass.CalculateCastUnitMass(mainPart, ref castUnitMass);
                // max lifting force [kN]
                double maxLiftingForce = castUnitMass * 10 * 0.001 * (_data.Dimensions.LoopShareOfElementWeight / 100);

                // calculate design guide for current round bar
                RennoLinDesignGuide loopDesignGuide = new RennoLinDesignGuide(_data.Dimensions.LoopSize,
                _data.Dimensions.LoopLiftingAngle);
                 // check if loop is to week
                if (loopDesignGuide.AllowedLiftingForce >= maxLiftingForce)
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
                // On failure the flag keeps whatever value the caller passed in, which
                // InsertObjectsOfPlugin initialises to false.
                returnValue = false;
            }
            return returnValue;
        }

        #endregion
    }
}
