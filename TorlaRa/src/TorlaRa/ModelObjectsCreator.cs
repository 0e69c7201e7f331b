/*
 * Places a lifting-anchor detail into a Tekla Structures model around a picked concrete panel. The
 * detail is a lifting anchor custom component, a concrete thickening with a matching cut in a
 * third picked part when the panel is too thin, two stirrups and, for AN60 only, two horizontal
 * bars. Initialize must run first: it creates the model connection and stores the input data that
 * every later step reads. InsertObjectsOfPlugin switches the work plane to a system built from the
 * picked parts and points, so all hard-coded coordinates are local to it, and restores the
 * previous plane afterwards. The anchor size is resolved before anything else by comparing a
 * weight-based lifting force with each size's allowed force, and that resolved size drives all
 * later steps.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using T3D = Tekla.Structures.Geometry3d;

namespace TorlaRa
{
    /// <summary>
    /// Holds the model connection and the plugin data between Initialize and InsertObjectsOfPlugin.
    /// Each insert step builds its own design-guide values from the anchor size and the concrete
    /// strength in data.
    /// </summary>
    public class ModelObjectsCreator
    {
        #region Fields

        /// <summary>
        /// Set in Initialize. InsertObjectsOfPlugin reads it before its try block, so calling that
        /// method first throws instead of returning false.
        /// </summary>
        private Tekla.Structures.Model.Model model;
        /// <summary>
        /// Picked parts and points, anchor settings and rebar attributes, read by every insert
        /// step.
        /// </summary>
        private ModelObjectsCreatorData data;

        #endregion

        #region Public Functions

        /// <summary>
        /// Initializes plugin.
        /// </summary>
        /// <param name="data">Plugin data</param>
        /// <returns>True if succeeded.</returns>
        public bool Initialize(ModelObjectsCreatorData data)
        {
            bool succeeded = true;

            try
            {
                // Any exception from creating the connection or from reading the data lands in the
                // catch and makes the result false.
                this.model = new Model();
                this.data = data;

                // A share outside 10 to 100 percent only warns. Initialization still succeeds, and
                // the value is used unchanged in the lifting-force formula.
                if (data.AnchorInformation.AnchorShareOfElementWeight < 10.0)
                {
                    MessageBox.Show("The selected 'Loop Share of Element Weight' is smaller than 10%.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (data.AnchorInformation.AnchorShareOfElementWeight > 100.0)
                {
                    MessageBox.Show("The selected 'Loop Share of Element Weight' is bigger than 100%.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch
            {
                succeeded = false;
            }

            return succeeded;
        }

        /// <summary>
        /// Sets used coordinate system to the current work plane and inserts objects.
        /// </summary>
        /// <returns>True if succeeded.</returns>
        public bool InsertObjectsOfPlugin()
        {
            bool succeeded = true;
            // Captured before the try so the restore below can put the user's work plane back
            // whether or not insertion throws.
            TransformationPlane transformationPlaneBeforeInsert = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                CoordinateSystem pluginCoordinateSystem = new CoordinateSystem();
                // Builds the local system from two picked parts and two picked points. The insert
                // methods treat the Y extent of the panel solid in this system as its thickness.
                CoordinateSystems.CreatePluginCoordinateSystem(this.model, this.data.Inputs.InputPart1, this.data.Inputs.InputPart2, this.data.Inputs.InputPoint1, this.data.Inputs.InputPoint2, ref pluginCoordinateSystem);

                TransformationPlane workPlane = new TransformationPlane(pluginCoordinateSystem);
                // From here on, part solids and the coordinates of inserted objects are read in
                // this plane.
                this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workPlane);

                this.InsertObjects();
            }
            catch
            {
                // Set only when an exception escapes this method; the bool returned by
                // InsertObjects is not read.
                succeeded = false;
            }

            // Runs on both paths, so a failed insert does not leave the model on the plugin plane.
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlaneBeforeInsert);
            return succeeded;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Inserts plugin objects to the model.
        /// </summary>
        /// <returns>True if succeeded.</returns>
        private bool InsertObjects()
        {
            bool succeeded = true;
            // Saved again here, so this method restores the plane even when it is called without
            // InsertObjectsOfPlugin.
            TransformationPlane transformationPlaneBeforeInsert = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                // May still be Automatic here. The ref argument below overwrites it with the
                // resolved size.
                Enums.AnchorSizeEnum anchorType = this.data.AnchorInformation.AnchorSize;

                // Must run first because it writes the resolved size back into anchorType, which
                // the thickening, stirrup and bar steps then use. Each of the four steps has its
                // own catch, so one failing does not stop the next.
                InsertLiftingAnchor(anchorType, ref anchorType);
                InsertThickeningAndInsulationCutForThickening(anchorType);
                InsertStirrup(anchorType);
                InsertHorizontalBars(anchorType);
            }
            catch
            {
                succeeded = false;
            }

            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlaneBeforeInsert);
            return succeeded;
        }

        /// <summary>
        /// Inserts lifting anchor depending on the picked type.
        /// </summary>
        private void InsertLiftingAnchor(Enums.AnchorSizeEnum anchorType, ref Enums.AnchorSizeEnum liftingAnchor)
        {
            try
            {
                // Built from the size passed in, which can still be Automatic at this point. Its
                // thickness limits are used for the AN60 check and for the thickening amount.
                RaltetixANDesignGuide toolsGuide = new RaltetixANDesignGuide(anchorType, this.data.Attributes.ConcreteStrength);

                Component component = new Component();
                // Moving the origin 20 along X and comparing the two distances to the cast unit's
                // centre of gravity tells which side of the origin along X the centre lies on.
                Vector vectorTowardLongerSide = new Vector(20.0, 0, 0);
                T3D.Point componentOriginPoint = new T3D.Point(0, 0, 0);
                T3D.Point centerOfGravity = new T3D.Point();
                Common.Tools.GetCastUnitCenterOfGravity(this.data.Inputs.InputPart1.GetAssembly(), ref centerOfGravity);

                Solid solid = this.data.Inputs.InputPart1.GetSolid();
                // Panel thickness is the solid's Y extent; for example, MinimumPoint.Y 0 and
                // MaximumPoint.Y 80 give 80.
                double innerPanelThickness = this.data.Inputs.InputPart1.GetSolid().MaximumPoint.Y - this.data.Inputs.InputPart1.GetSolid().MinimumPoint.Y;
                double distanceFromCenterToOriginalOrigin = 0;
                double distanceFromCenterToMovedOrigin = 0;
                distanceFromCenterToOriginalOrigin = Distance.PointToPoint(centerOfGravity, componentOriginPoint);
                componentOriginPoint = componentOriginPoint + (T3D.Point)vectorTowardLongerSide;
                distanceFromCenterToMovedOrigin = Distance.PointToPoint(centerOfGravity, componentOriginPoint);

                // Starts from the user's choice; GetLiftingAnchor replaces Automatic with the
                // first size strong enough.
                liftingAnchor = this.data.AnchorInformation.AnchorSize;
                this.GetLiftingAnchor(ref liftingAnchor);

                string liftingComponentName = string.Empty;
                // Any size other than AN25, AN40 or AN60 leaves the name empty.
                this.GetLiftingAnchorComponentName(ref liftingComponentName, liftingAnchor);

                // Only shows an error; the AN60 component is still inserted afterwards.
                if (liftingComponentName.CompareTo("EB_AN60") == 0 && innerPanelThickness < toolsGuide.InnerPanelMinimumThicknessForAN60Anchor)
                {
                    MessageBox.Show("Inner panel is too thin for AN60.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }

                // Example: a centre of gravity at X 500 gives 500 before the move and 480 after,
                // which is closer, so the suffix is O. At X -500 the distance grows to 520, so the
                // suffix is V.
                if (distanceFromCenterToMovedOrigin < distanceFromCenterToOriginalOrigin)
                {
                    liftingComponentName = liftingComponentName + "O";
                }
                else
                {
                    liftingComponentName = liftingComponentName + "V";
                }

                component.Name = liftingComponentName;
                // Number -1 makes Tekla look the component up by Name as a custom component.
                component.Number = -1;
                // The component's attributes come from the saved attribute file named in the
                // anchor settings.
                component.LoadAttributesFromFile(this.data.AnchorInformation.AnchorComponentAttributeFileName);

                double thickeningPossible = 0;
                // The extra thickness is the required thickness minus the actual one, and stays 0
                // when the panel is thick enough. For example, a required 120 and an actual 80
                // give 40.
                if (innerPanelThickness < toolsGuide.InnerPanelThicknessForThickening)
                {
                    thickeningPossible = toolsGuide.InnerPanelThicknessForThickening - (this.data.Inputs.InputPart1.GetSolid().MaximumPoint.Y - this.data.Inputs.InputPart1.GetSolid().MinimumPoint.Y);
                }
                else
                {
                }

                // Both anchor input points lie at the panel's MaximumPoint.Y plus that extra, so
                // they follow the thickened face.
                double yOfThickening = solid.MaximumPoint.Y + thickeningPossible;

                T3D.Point lengthDirectionLongSide = new T3D.Point(0, yOfThickening, 0);
                // The second point, 100 along negative X from the first, sets the component's
                // direction.
                T3D.Point lengthDirectionShortSide = new T3D.Point(-100, yOfThickening, 0);

                ComponentInput loopComponentInput = new ComponentInput();
                loopComponentInput.AddOneInputPosition(lengthDirectionLongSide);
                loopComponentInput.AddOneInputPosition(lengthDirectionShortSide);

                component.SetComponentInput(loopComponentInput);

                // The component joins the panel's assembly only after a successful insert; a
                // failed insert shows its name instead.
                if (component.Insert())
                {
                    Assembly assembly = this.data.Inputs.InputPart1.GetAssembly();
                    assembly.Add(component);
                    assembly.Modify();
                }
                else
                {
                    MessageBox.Show("Failed to create Custom Component: " + component.Name, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gives lifting anchor component name by the lifting anchor type.
        /// </summary>
        private void GetLiftingAnchorComponentName(ref string liftingAnchorComponentName, Enums.AnchorSizeEnum liftingAnchor)
        {
            try
            {
                if (liftingAnchor == Enums.AnchorSizeEnum.AN25)
                {
                    liftingAnchorComponentName = "EB_AN25";
                }
                else if (liftingAnchor == Enums.AnchorSizeEnum.AN40)
                {
                    liftingAnchorComponentName = "EB_AN40";
                }
                else if (liftingAnchor == Enums.AnchorSizeEnum.AN60)
                {
                    liftingAnchorComponentName = "EB_AN60";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts countour plate for thickening and cut for insulation.
        /// </summary>
        private void InsertThickeningAndInsulationCutForThickening(Enums.AnchorSizeEnum anchorType)
        {
            try
            {
                // Whether to thicken is decided from the WIDTH report property. The plate
                // thickness below is taken from the solid's Y extent.
                RaltetixANDesignGuide toolsGuide = new RaltetixANDesignGuide(anchorType, this.data.Attributes.ConcreteStrength);

                double width = 0;
                this.data.Inputs.InputPart1.GetReportProperty("WIDTH", ref width);
                if (width < toolsGuide.InnerPanelThicknessForThickening)
                {
                    ContourPlate thickening = new ContourPlate();
                    thickening.Name = "PAKSUNNOS";

                    // For example, a required 120 and a solid Y extent of 80 give a PL40 plate.
                    double thickeningThickness = toolsGuide.InnerPanelThicknessForThickening - (this.data.Inputs.InputPart1.GetSolid().MaximumPoint.Y - this.data.Inputs.InputPart1.GetSolid().MinimumPoint.Y);

                    double halfOfThickeningThickness = thickeningThickness / 2;

                    double thickeningWidth = toolsGuide.PossibleThickeningWidth;
                    double halfOfThickeningWidth = thickeningWidth / 2;
                    double thickeningHeight = toolsGuide.PossibleThickeningHeight;

                    // A rectangle in the X-Z plane at Y equal to half the thickening thickness. It
                    // is PossibleThickeningWidth wide, centred on X 0, and reaches from Z 0 down
                    // to minus PossibleThickeningHeight.
                    ContourPoint contourPoint1 = new ContourPoint(new T3D.Point(-halfOfThickeningWidth, halfOfThickeningThickness, 0), null);
                    ContourPoint contourPoint2 = new ContourPoint(new T3D.Point(halfOfThickeningWidth, halfOfThickeningThickness, 0), null);
                    ContourPoint contourPoint3 = new ContourPoint(new T3D.Point(halfOfThickeningWidth, halfOfThickeningThickness, -thickeningHeight), null);
                    ContourPoint contourPoint4 = new ContourPoint(new T3D.Point(-halfOfThickeningWidth, halfOfThickeningThickness, -thickeningHeight), null);
                    thickening.AddContourPoint(contourPoint1);
                    thickening.AddContourPoint(contourPoint2);
                    thickening.AddContourPoint(contourPoint3);
                    thickening.AddContourPoint(contourPoint4);
                    thickening.Profile.ProfileString = "PL" + thickeningThickness.ToString();

                    string material = string.Empty;
                    // Material and class are copied from the panel so the thickening matches it.
                    this.data.Inputs.InputPart1.GetReportProperty("MATERIAL", ref material);
                    thickening.Material.MaterialString = material;

                    string classAttribute = string.Empty;
                    this.data.Inputs.InputPart1.GetReportProperty("CLASS_ATTR", ref classAttribute);
                    thickening.Class = classAttribute;

                    // The insulation cut is only made when the thickening itself was inserted.
                    if (thickening.Insert())
                    {
                        Assembly assembly = this.data.Inputs.InputPart1.GetAssembly();
                        assembly.Add(thickening);
                        assembly.Modify();

                        // A temporary plate with the same outline and thickness, used only as the
                        // cutting body.
                        ContourPlate insulationCut = new ContourPlate();
                        insulationCut.Name = "PAKSUNNOS";
                        insulationCut.AddContourPoint(contourPoint1);
                        insulationCut.AddContourPoint(contourPoint2);
                        insulationCut.AddContourPoint(contourPoint3);
                        insulationCut.AddContourPoint(contourPoint4);
                        insulationCut.Profile.ProfileString = "PL" + thickeningThickness.ToString();
                        insulationCut.Class = "BlOpCl";
                        insulationCut.Material.MaterialString = "Steel_Undefined";
                        // The plate must exist in the model before it can serve as the operative
                        // part of the cut.
                        insulationCut.Insert();

                        BooleanPart cut = new BooleanPart();
                        // The cut goes into the third picked part, not the panel.
                        cut.Father = this.data.Inputs.InputPart3;
                        cut.SetOperativePart(insulationCut);
                        cut.Insert();
                        // The cutting plate is deleted only after the cut is inserted, so the void
                        // stays in InputPart3 without an extra part in the model.
                        insulationCut.Delete();
                    }
                    else
                    {
                    }
                }
                else
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts a stirrup to the model.
        /// </summary>
        private void InsertStirrup(Enums.AnchorSizeEnum anchorType)
        {
            try
            {
                RaltetixANDesignGuide toolsGuide = new RaltetixANDesignGuide(anchorType, this.data.Attributes.ConcreteStrength);

                RebarGroup stirrup = new RebarGroup();
                Solid solid = this.data.Inputs.InputPart1.GetSolid();

                double offsetInX = 0;
                offsetInX = toolsGuide.PossibleThickeningHeight / 2;

                double thickeningPossible = 0;
                // Same extra thickness as for the anchor, clamped at 0 so a thick panel gives
                // yOfThickening equal to its MaximumPoint.Y.
                thickeningPossible = toolsGuide.InnerPanelThicknessForThickening - (this.data.Inputs.InputPart1.GetSolid().MaximumPoint.Y - this.data.Inputs.InputPart1.GetSolid().MinimumPoint.Y);
                if (thickeningPossible < 0)
                {
                    thickeningPossible = 0;
                }

                double yOfThickening = solid.MaximumPoint.Y + thickeningPossible;

                // A U-shaped outline in the Y-Z plane at X equal to offsetInX. It runs from Z
                // minus PossibleThickeningHeight up to 0 at MinimumPoint.Y, across to
                // yOfThickening, and back down to the same depth.
                T3D.Point pointOfStirrup1 = new T3D.Point(offsetInX, solid.MinimumPoint.Y, -toolsGuide.PossibleThickeningHeight);
                T3D.Point pointOfStirrup2 = new T3D.Point(offsetInX, solid.MinimumPoint.Y, 0);
                T3D.Point pointOfStirrup3 = new T3D.Point(offsetInX, yOfThickening, 0);
                T3D.Point pointOfStirrup4 = new T3D.Point(offsetInX, yOfThickening, -toolsGuide.PossibleThickeningHeight);

                Polygon polygon = new Polygon();
                // Copies are added, so the polygon does not share the point objects above.
                polygon.Points.Add(new T3D.Point(pointOfStirrup1));
                polygon.Points.Add(new T3D.Point(pointOfStirrup2));
                polygon.Points.Add(new T3D.Point(pointOfStirrup3));
                polygon.Points.Add(new T3D.Point(pointOfStirrup4));
                stirrup.Polygons.Add(polygon);

                double offsetToFitConcreteEdge = toolsGuide.DistanceBetweenStirrups / 2;
                double heightToMiddleOfthickening = yOfThickening / 2;

                // The group spreads from StartPoint to EndPoint along X, from plus to minus half
                // of DistanceBetweenStirrups. With 200, that is X 100 to X -100, at half of
                // yOfThickening in Y.
                stirrup.StartPoint = new T3D.Point(offsetToFitConcreteEdge, heightToMiddleOfthickening, 0);
                stirrup.EndPoint = new T3D.Point(-offsetToFitConcreteEdge, heightToMiddleOfthickening, 0);

                double distance = toolsGuide.DistanceBetweenStirrups;

                // Attributes must be set before Insert. SetStirrupAttributes swallows its own
                // errors, so Insert can still run with only part of them set.
                this.SetStirrupAttributes(stirrup, anchorType);
                stirrup.Insert();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets attributes for stirrup.
        /// </summary>
        private void SetStirrupAttributes(RebarGroup stirrup, Enums.AnchorSizeEnum anchorType)
        {
            try
            {
                RaltetixANDesignGuide toolsGuide = new RaltetixANDesignGuide(anchorType, this.data.Attributes.ConcreteStrength);

                // Bending radius from the catalog for the guide's rebar grade and stirrup size.
                double radius = Common.CatalogHandler.GetRebarBendingRadius(toolsGuide.RebarMaterial, toolsGuide.StirrupSize, Common.CatalogHandler.RebarUsages.Stirrup);
                stirrup.RadiusValues.Add(radius);

                // Exact-number spacing with the value 2 gives two bars over the start-to-end span.
                stirrup.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
                stirrup.Spacings.Add(2);
                stirrup.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;

                // Both end offsets are cover-thickness offsets, set to the leg length from the
                // design guide.
                stirrup.StartPointOffsetType = global::Tekla.Structures.Model.Reinforcement.RebarOffsetTypeEnum.OFFSET_TYPE_COVER_THICKNESS;
                stirrup.StartPointOffsetValue = toolsGuide.StirrupLegLength;
                stirrup.EndPointOffsetType = global::Tekla.Structures.Model.Reinforcement.RebarOffsetTypeEnum.OFFSET_TYPE_COVER_THICKNESS;
                stirrup.EndPointOffsetValue = toolsGuide.StirrupLegLength;

                // Father ties the stirrup group to the panel.
                stirrup.Father = this.data.Inputs.InputPart1;
                stirrup.Name = "Stirrup";
                stirrup.Class = this.data.Attributes.RebarClass;
                stirrup.Size = toolsGuide.StirrupSize;
                stirrup.NumberingSeries.StartNumber = this.data.Attributes.RebarStartNumber;
                stirrup.NumberingSeries.Prefix = this.data.Attributes.RebarPrefix;
                stirrup.Grade = toolsGuide.RebarMaterial;

                // A fresh list, so the minimum concrete cover is the only on-plane offset.
                stirrup.OnPlaneOffsets = new System.Collections.ArrayList();
                stirrup.OnPlaneOffsets.Add(toolsGuide.MinimumConcreteCover);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Inserts horizontal bars.
        /// </summary>
        private void InsertHorizontalBars(Enums.AnchorSizeEnum anchorType)
        {
            try
            {
                RaltetixANDesignGuide toolsGuide = new RaltetixANDesignGuide(anchorType, this.data.Attributes.ConcreteStrength);
                RebarGroup horizontalBar = new RebarGroup();

                Solid solid = this.data.Inputs.InputPart1.GetSolid();

                double offsetInX = 0;
                offsetInX = toolsGuide.PossibleThickeningHeight / 2;

                double thickeningPossible = 0;
                thickeningPossible = toolsGuide.InnerPanelThicknessForThickening - (this.data.Inputs.InputPart1.GetSolid().MaximumPoint.Y - this.data.Inputs.InputPart1.GetSolid().MinimumPoint.Y);
                if (thickeningPossible < 0)
                {
                    thickeningPossible = 0;
                }

                double yOfThickening = solid.MaximumPoint.Y + thickeningPossible;

                // A straight bar along X, HorizontalBarLength long and centred on X 0, at the
                // solid's MinimumPoint.Y.
                double halfOfHorizontalBarLength = toolsGuide.HorizontalBarLength / 2;

                T3D.Point pointOfHorizontalBar1 = new T3D.Point(halfOfHorizontalBarLength, solid.MinimumPoint.Y, 0);
                T3D.Point pointOfHorizontalBar2 = new T3D.Point(-halfOfHorizontalBarLength, solid.MinimumPoint.Y, 0);

                Polygon polygon = new Polygon();
                polygon.Points.Add(new T3D.Point(pointOfHorizontalBar1));
                polygon.Points.Add(new T3D.Point(pointOfHorizontalBar2));
                horizontalBar.Polygons.Add(polygon);

                double offsetToFitConcreteEdgeInY = solid.MinimumPoint.Y;
                double offsetToFitConcreteEdgeInThickeningInY = yOfThickening;

                // The group spreads along Y from MinimumPoint.Y to yOfThickening, that is, across
                // the panel and its thickening.
                horizontalBar.StartPoint = new T3D.Point(0, offsetToFitConcreteEdgeInY, 0);
                horizontalBar.EndPoint = new T3D.Point(0, offsetToFitConcreteEdgeInThickeningInY, 0);

                // Attributes are set for every size, but the bars are inserted only when the
                // resolved size is AN60.
                this.SetHorizontalBarAttributes(horizontalBar, anchorType);

                if (anchorType == Enums.AnchorSizeEnum.AN60)
                {
                    horizontalBar.Insert();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets attributes for horizontal bar.
        /// </summary>
        private void SetHorizontalBarAttributes(RebarGroup horizontalBar, Enums.AnchorSizeEnum anchorType)
        {
            try
            {
                RaltetixANDesignGuide toolsGuide = new RaltetixANDesignGuide(anchorType, this.data.Attributes.ConcreteStrength);

                // The bending radius is looked up with the horizontal bar size and the stirrup
                // usage.
                double radius = Common.CatalogHandler.GetRebarBendingRadius(toolsGuide.RebarMaterial, toolsGuide.HorizontalBarSize, Common.CatalogHandler.RebarUsages.Stirrup);
                double oneSideOffsetFromConcrete = 0;
                // The stirrup's actual diameter shifts the bars by the stirrup thickness from the
                // concrete edge; it is added to the cover in OnPlaneOffsets and FromPlaneOffset.
                Common.CatalogHandler.GetRebarActualDiameter(ref oneSideOffsetFromConcrete, toolsGuide.RebarMaterial, toolsGuide.StirrupSize, Common.CatalogHandler.RebarUsages.Stirrup);
                horizontalBar.RadiusValues.Add(radius);

                horizontalBar.SpacingType = BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
                // Two bars across the Y span from StartPoint to EndPoint.
                horizontalBar.Spacings.Add(2);
                horizontalBar.ExcludeType = BaseRebarGroup.ExcludeTypeEnum.EXCLUDE_TYPE_NONE;

                // Leg-length offset types at both ends, with no offset value set here.
                horizontalBar.StartPointOffsetType = global::Tekla.Structures.Model.Reinforcement.RebarOffsetTypeEnum.OFFSET_TYPE_LEG_LENGTH;
                horizontalBar.EndPointOffsetType = global::Tekla.Structures.Model.Reinforcement.RebarOffsetTypeEnum.OFFSET_TYPE_LEG_LENGTH;

                horizontalBar.Father = this.data.Inputs.InputPart1;
                horizontalBar.Name = "Stirrup";
                horizontalBar.Class = this.data.Attributes.RebarClass;
                horizontalBar.Size = toolsGuide.StirrupSize;
                horizontalBar.NumberingSeries.StartNumber = this.data.Attributes.RebarStartNumber;
                horizontalBar.NumberingSeries.Prefix = this.data.Attributes.RebarPrefix;
                horizontalBar.Grade = toolsGuide.RebarMaterial;

                // A fresh list, so cover plus stirrup diameter is the only on-plane offset.
                horizontalBar.OnPlaneOffsets = new System.Collections.ArrayList();
                horizontalBar.OnPlaneOffsets.Add(toolsGuide.MinimumConcreteCover + oneSideOffsetFromConcrete);

                horizontalBar.FromPlaneOffset = toolsGuide.MinimumConcreteCover + oneSideOffsetFromConcrete;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decides correct loop by the lifting weight of the panel.
        /// </summary>
        private void GetLiftingAnchor(ref Enums.AnchorSizeEnum liftingAnchor)
        {
            try
            {
                // Automatic is resolved by a search over the sizes; any explicit size is only
                // checked.
                if (liftingAnchor == Enums.AnchorSizeEnum.Automatic)
                {
                    // Stays true unless some checked size proves strong enough.
                    bool anchorToWeak = true;

                    // Sizes are tried in declaration order of AnchorSizeEnum and the first one
                    // strong enough wins, so the enum order decides which anchor is preferred.
                    // Automatic is no size of its own and is skipped.
                    foreach (Enums.AnchorSizeEnum anchorSizeEnum in Enum.GetValues(typeof(Enums.AnchorSizeEnum)))
                    {
                        // Also called for Automatic itself; a pass from that value is never taken
                        // as the size.
                        this.CheckIfPickedAnchorIsTooWeak(anchorSizeEnum, ref anchorToWeak);
                        if (!anchorToWeak && anchorSizeEnum != Enums.AnchorSizeEnum.Automatic)
                        {
                            liftingAnchor = anchorSizeEnum;
                            break;
                        }
                    }

                    // When no size carries the load, AN25 is used with an error message, and
                    // insertion continues with AN25.
                    if (anchorToWeak)
                    {
                        liftingAnchor = Enums.AnchorSizeEnum.AN25;
                        MessageBox.Show("Lifting force is too high for the strongest loop type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
                else
                {
                    bool anchorToWeak = true;
                    // If the check throws internally, the flag stays true and the size is reported
                    // as too weak.
                    this.CheckIfPickedAnchorIsTooWeak(liftingAnchor, ref anchorToWeak);

                    // The user's choice is kept even when too weak; the message does not stop
                    // insertion.
                    liftingAnchor = this.data.AnchorInformation.AnchorSize;
                    if (anchorToWeak)
                    {
                        MessageBox.Show("The picked lifting loop is to weak for the selected element.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Checks if pciked anchor type is weaker than calculated lifting load.
        /// </summary>
        private void CheckIfPickedAnchorIsTooWeak(Enums.AnchorSizeEnum anchorSize, ref bool isAnchorToWeak)
        {
            try
            {
                RaltetixANDesignGuide toolsGuide = new RaltetixANDesignGuide(anchorSize, this.data.Attributes.ConcreteStrength);

                double castUnitWeight = 0;
                // The weight is recalculated for every size checked.
                this.CalculateCastUnitWeight(ref castUnitWeight);
                // With WEIGHT in kilograms, multiplying by 10 and then 0.001 gives kilonewtons,
                // scaled by the share percentage. For example, 5000 kg at 50 percent gives 5000 ×
                // 10 × 0.001 × 0.5 = 25.
                double liftingForce = castUnitWeight * 10 * 0.001 * (this.data.AnchorInformation.AnchorShareOfElementWeight / 100);

                // An allowed force equal to the lifting force counts as strong enough.
                if (toolsGuide.AllowedLiftingForce >= liftingForce)
                {
                    isAnchorToWeak = false;
                }
                else
                {
                    isAnchorToWeak = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Calculates cast unit weight.
        /// </summary>
        /// <returns>Always true.</returns>
        private bool CalculateCastUnitWeight(ref double castUnitWeight)
        {
            try
            {
                // Reset so the sum starts at 0 regardless of what the caller passed in.
                castUnitWeight = 0;

                // The sum starts with the weight of the main part of the panel's assembly.
                data.Inputs.InputPart1.GetAssembly().GetMainPart().GetReportProperty("WEIGHT", ref castUnitWeight);

                System.Collections.ArrayList secondaries = new System.Collections.ArrayList();
                secondaries = data.Inputs.InputPart1.GetAssembly().GetSecondaries();

                System.Collections.ArrayList subAssemblies = new System.Collections.ArrayList();
                subAssemblies = data.Inputs.InputPart1.GetAssembly().GetSubAssemblies();

                // Each secondary goes through AddPartWeight, which leaves reinforcement out.
                for (int i = 0; i < secondaries.Count; i++)
                {
                    ModelObject modelobject = secondaries[i] as ModelObject;
                    Part part = modelobject as Part;
                    this.AddPartWeight(ref castUnitWeight, part); 
                }

                // Only the main part of each subassembly is counted, not that subassembly's
                // secondaries.
                for (int i = 0; i < subAssemblies.Count; i++)
                {
                    ModelObject modelobject = subAssemblies[i] as ModelObject;
                    this.AddPartWeight(ref castUnitWeight, (modelobject as Assembly).GetMainPart() as Part);
                }
            }
            catch
            {
                // The weight keeps whatever had been summed before the failure.
                MessageBox.Show("Could not calculate element weight! Automatic lifting hole diameter calculation will fail!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            // Returns true on both paths, so a failure shows only in the message and the partial
            // weight.
            return true;
        }

        /// <summary>
        /// Adds part weight to cast unit weight unless part is reinforcement.
        /// </summary>
        private void AddPartWeight(ref double castUnitWeight, Part part)
        {
            try
            {
                string meterialType = string.Empty;
                // A secondary that is not a Part arrives as null; this first call then throws, and
                // the catch skips its weight.
                part.GetReportProperty("MATERIAL_TYPE", ref meterialType);

                string classAttribute = string.Empty;
                part.GetReportProperty("CLASS_ATTR", ref classAttribute);

                // Steel parts of class 100 or 101 are treated as reinforcement and left out; steel
                // of any other class is counted.
                if (meterialType == "STEEL" && (classAttribute == "100" || classAttribute == "101"))
                {
                    // Can not add weights of reinforcements.
                }
                else
                {
                    double partWeight = 0;
                    part.GetReportProperty("WEIGHT", ref partWeight);
                    // Each counted part's WEIGHT report value is added to the running total.
                    castUnitWeight += partWeight;
                }
            }
            catch
            {

            }
        }
        #endregion
    }
}
