/*
 * Computes the bar shapes of a lifting loop from three picked points, user dimensions and
 * design-guide values, and exposes them as polygons. CalculateLiftingLoopGeometry switches the
 * model work plane to a plugin system built from the picked points. It builds the top bend as two
 * arcs; for insulation over 200 it adds two side arcs joined to them by skew segments. It then
 * hangs a vertical leg below each side and derives the top shell, horizontal bar and left and
 * right reinforcing bar polygons from those pieces. Points are built in plugin coordinates, mapped
 * to global and then into the caller's original work plane, which is restored at the end.
 */
using Common;
using static Common.LoopGeometryInfo;
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;


namespace PNLF_BL_Namespace
{
    /// <summary>
    /// The two bar lists and the horizontal bar polygon are appended to and never cleared, so a
    /// second CalculateLiftingLoopGeometry call on the same instance adds a second set after the
    /// first.
    /// </summary>
    internal class TelrariaPNLFLoopGeometry
    {
        private Model _model;
        private TelrariaPNLFLoopGeometryData _data;
        /// <summary>
        /// Built once in the constructor from loop type and insulation thickness, with the spread
        /// angle fixed to _0. It supplies the bar size, bar count, total bar length and top shell
        /// pipe length.
        /// </summary>
        private TelrariaPNLFLoopDesignGuide _designGuideValues;

        /// <summary>
        /// Holds tangent-intersection corners, not points on the arcs, in original work plane
        /// coordinates. A new polygon replaces it on each calculation.
        /// </summary>
        private Polygon _topShellPolygon;
        private Polygon _topShellHorizontalBarPolygon;
        /// <summary>
        /// One polygon per bar on that side: one, two or three, depending on NumberOfReinforcement.
        /// </summary>
        private List<Polygon> _leftReinforcingBarPolygons;
        private List<Polygon> _rightReinforcingBarPolygons;
        /// <summary>
        /// Set to true when a bend's bottom leg was raised to the 10-diameter minimum. Nothing
        /// resets it, so it stays true if either side triggered it.
        /// </summary>
        private bool _isBendCreatedWithDefaultDimensions;
        /// <summary>
        /// Written by both the left and the right bar calculation with the same value, 5 ×
        /// diameter.
        /// </summary>
        private double _reinforcingBarBendingRadius;
        /// <summary>
        /// Catalog diameter of the design-guide bar size. Every offset, radius and tangent length
        /// in the geometry scales with it.
        /// </summary>
        private double _reinforcingBarActualDiameter;

        /// <summary>
        /// Only when true does the calculation pass its construction pieces to the development
        /// drawing. Nothing here sets it to anything but false.
        /// </summary>
        private bool _developmentMode;

        public Polygon TopShellPolygon
        {
            get { return _topShellPolygon; }
        }
        public Polygon TopShellHorizontalBarPolygon
        {
            get { return _topShellHorizontalBarPolygon; }
        }
        public List<Polygon> LeftReinforcingBarPolygons
        {
            get { return _leftReinforcingBarPolygons; }
        }
        public List<Polygon> RightReinforcingBarPolygons
        {
            get { return _rightReinforcingBarPolygons; }
        }


        public bool IsBendCreatedWithDefaultDimensions
        {
            get { return _isBendCreatedWithDefaultDimensions; }
        }
        public double ReinforcingBarBendingRadius
        {
            get { return _reinforcingBarBendingRadius; }
        }


        public TelrariaPNLFLoopGeometry(Model model, TelrariaPNLFLoopGeometryData data)
        {
            _model = model;
            _data = data;

            _topShellPolygon = new Polygon();
            _topShellHorizontalBarPolygon = new Polygon();
            _leftReinforcingBarPolygons = new List<Polygon>();
            _rightReinforcingBarPolygons = new List<Polygon>();

            _designGuideValues = new TelrariaPNLFLoopDesignGuide(_data.Dimensions.LoopType, _data.Dimensions.InsulationThickness, Common.Variables.SpreadAngleEnum._0);

            // Zeroed before the by-ref catalog lookup, so the field holds a defined value whether
            // or not the call assigns it.
            _reinforcingBarActualDiameter = 0;

            Common.CatalogHandler.GetRebarActualDiameter(ref _reinforcingBarActualDiameter, "Undefined", _designGuideValues.ReinforcementBarSize.ToString(), Common.CatalogHandler.eRebarUsages.MAIN_BAR);
            _developmentMode = false;
        }


        /// <summary>
        /// Returns false if anything throws inside the try. The original work plane is captured
        /// first and restored after the try/catch, so it is restored on both success and failure.
        /// Results land in the fields behind the properties.
        /// </summary>
        public bool CalculateLiftingLoopGeometry()
        {
            TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            bool retVal = true;

            try
            {
                CoordinateSystem pluginCoordinateSystem = new CoordinateSystem();
                Common.CoordinateSystems.CreatePluginCoordinateSystem(_model, _data.Inputs.FirstPickedPoint, _data.Inputs.SecondPickedPoint, _data.Inputs.ThirdPickedPoint, ref pluginCoordinateSystem);

                TransformationPlane pluginWorkPlane = new TransformationPlane(pluginCoordinateSystem);
                // With the plugin plane current, all constructed points are plugin-local values.
                // The matrices used later map them back out.
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(pluginWorkPlane);




                /*
                 * Segments and Arcs used to define the top part of the reinforcing hook
                 */
                Arc leftTopArc = null;
                Arc rightTopArc = null;
                // Top arcs come first because the side arcs, skew segments and vertical legs all
                // start from their points.
                ExtractTopShellTopArcsInformation(ref leftTopArc, ref rightTopArc);

                Arc leftSideArc = null;
                Arc rightSideArc = null;
                Segment leftTopSkewSegment = null;
                Segment rightTopSkewSegment = null;
                if (_data.Dimensions.InsulationThickness > 200) //Here this kind of special design is needed for thicker insulations. Below is the thinner insulation solution
                {
                    // The same 200 threshold is tested in ExtractTopShellTopArcsInformation,
                    // ExtractTopShellBottomVerticalSegments and ExtractTopShellPolygon. All four
                    // must agree, because the thinner path leaves the side arcs null and only the
                    // thicker branches read them.
                    ExtractTopShellForThickerInsulationSideArcsInformation(leftTopArc, rightTopArc, ref leftSideArc, ref rightSideArc);
                    // The skew segment objects are read only by the development drawing. The
                    // vertical leg calculation measures the same span again from the arc points.
                    ExtractTopShellForThickerInsulationSkewSegmentInformation(leftTopArc, leftSideArc, ref leftTopSkewSegment);
                    ExtractTopShellForThickerInsulationSkewSegmentInformation(rightTopArc, rightSideArc, ref rightTopSkewSegment);
                }


                /*
                 * Segments and Arcs used to define the vertical parts of the reinforcing hook, Side Arcs and Bottom Segments
                 */
                Segment leftTopShellBottomVerticalSegment = null;
                Segment rightTopShellBottomVerticalSegment = null;
                ExtractTopShellBottomVerticalSegments(leftTopArc, rightTopArc, leftSideArc, rightSideArc, ref leftTopShellBottomVerticalSegment, ref rightTopShellBottomVerticalSegment);

                /*
                 * Now that all the geometry points of the temporary polygon are defined, we set here the proper points for the plugin to be created
                 */
                ExtractTopShellPolygon(originalWorkPlane, pluginWorkPlane, leftTopArc, rightTopArc, leftSideArc, rightSideArc, leftTopShellBottomVerticalSegment, rightTopShellBottomVerticalSegment, ref _topShellPolygon);
                // Runs after the vertical legs exist, since the horizontal bar and both bar sets
                // start at their points.
                ExtractTopShellHorizontalRebarPolygon(originalWorkPlane, pluginWorkPlane, leftTopShellBottomVerticalSegment, rightTopShellBottomVerticalSegment, ref _topShellHorizontalBarPolygon);
                ExtractReinforcingBarPolygons(originalWorkPlane, pluginWorkPlane, leftTopShellBottomVerticalSegment, ref _reinforcingBarBendingRadius, ref _leftReinforcingBarPolygons);
                ExtractReinforcingBarPolygons(originalWorkPlane, pluginWorkPlane, rightTopShellBottomVerticalSegment, ref _reinforcingBarBendingRadius, ref _rightReinforcingBarPolygons);

                // Runs before the work plane is restored, so the plugin-local points are given
                // while the plugin plane is still current.
                if (_developmentMode)
                {
                    AUXILIAR_TO_DRAW_GEOMETRY_IN_MODEL(leftTopArc, rightTopArc/*arc*/, leftSideArc, rightSideArc/*arc*/, leftTopSkewSegment, rightTopSkewSegment/*segment*/, leftTopShellBottomVerticalSegment, rightTopShellBottomVerticalSegment/*segment*/);
                }
            }
            catch
            {
                retVal = false;
            }

            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);
            return retVal;
        }


        /// <summary>
        /// Builds one bar centreline in plugin coordinates continuing down from the end of a
        /// vertical leg, either straight or with a 90° bend toward +X. It then hands it on for
        /// copying and transforming. The bend's middle point is its tangent intersection, so
        /// developed length counts the straight parts plus the quarter arc on the centreline.
        /// </summary>
        private bool ExtractReinforcingBarPolygons(TransformationPlane originalWorkPlane, TransformationPlane pluginWorkPlane, Segment topShellBottomVerticalSegment, ref double reinforcingBarBendingRadius, ref List<Polygon> reinforcingBarPolygons)
        {
            bool retVal = true;

            try
            {
                // With half a diameter added this gives the centreline radius used below. For
                // example, d = 12 gives a radius of 60 and a centreline radius of 66.
                reinforcingBarBendingRadius = 5 * _reinforcingBarActualDiameter;

                // Length of one leg outside the top shell pipe: the rest of the total bar length,
                // split evenly between the two sides.
                double verticalReinforcingBarLength = (_designGuideValues.ReinforcingBarLength - _designGuideValues.TopShellPipeLenght) * 0.5;

                /*
                 * Three points are used to describe the reinforcing bar. On to create the bending part
                 */
                Polygon reinforcingBarPolygon = new Polygon();
                if (_data.Dimensions.CreateBending == Common.Variables.YesNoEnum.Yes)
                {
                    // The bend corner must sit DimensionBeforeBending − d/2 deep. The leg end is
                    // already Math.Abs(EndPoint.Z) deep, because plugin geometry runs along
                    // negative Z, so this is the remaining drop.
                    double topSegmentLength = _data.Dimensions.DimensionBeforeBending - Math.Abs(topShellBottomVerticalSegment.EndPoint.Z) - 0.5 * _reinforcingBarActualDiameter;

                    Point firstPoint = new Point(topShellBottomVerticalSegment.EndPoint);
                    Point secondPoint = new Point(firstPoint);
                    secondPoint.Z -= topSegmentLength;

                    // tan(π/4) is 1, so this removes the bend's tangent length r + d/2 from the
                    // corner drop, leaving the straight part before the arc starts.
                    double segmentToCenterArcLength = topSegmentLength - Math.Tan(0.25 * Math.PI) * (reinforcingBarBendingRadius + 0.5 * _reinforcingBarActualDiameter);
                    // A quarter circle on the centreline, (r + d/2)·π/2, is about 103.67 for d =
                    // 12.
                    double arcLength = (reinforcingBarBendingRadius + 0.5 * _reinforcingBarActualDiameter) * 0.5 * Math.PI;
                    // Whatever developed length remains after the straight drop and the arc goes
                    // to the horizontal leg.
                    double bendingBottomSegmentLength = verticalReinforcingBarLength - segmentToCenterArcLength - arcLength;

                    Point thirdPoint = new Point(secondPoint);
                    // The end lies the leg length plus the tangent length out from the corner,
                    // again because the corner is a tangent intersection.
                    thirdPoint.X += bendingBottomSegmentLength + Math.Tan(0.25 * Math.PI) * (reinforcingBarBendingRadius + 0.5 * _reinforcingBarActualDiameter);

                    // Example with d = 12, a 400 leg and a 250 corner drop: straight part 184, arc
                    // 103.67, bottom 112.33. That is below 120, so the bottom becomes 120. The
                    // corner then moves to 400 − 103.67 − 120 + 66 = 242.33 deep, with the end 186
                    // out in X. The developed length stays 400.
                    if (bendingBottomSegmentLength < 10 * _reinforcingBarActualDiameter)
                    {
                        _isBendCreatedWithDefaultDimensions = true;

                        bendingBottomSegmentLength = 10 * _reinforcingBarActualDiameter; ;

                        // Despite its name, this recomputed value is the full corner drop
                        // (straight part plus tangent length), which is why it is applied directly
                        // to secondPoint.
                        segmentToCenterArcLength = verticalReinforcingBarLength - arcLength - bendingBottomSegmentLength + Math.Tan(0.25 * Math.PI) * (reinforcingBarBendingRadius + 0.5 * _reinforcingBarActualDiameter);

                        secondPoint = new Point(firstPoint);
                        secondPoint.Z -= segmentToCenterArcLength;

                        thirdPoint = new Point(secondPoint);
                        thirdPoint.X += bendingBottomSegmentLength + Math.Tan(0.25 * Math.PI) * (reinforcingBarBendingRadius + 0.5 * _reinforcingBarActualDiameter);
                    }

                    reinforcingBarPolygon.Points.Add(firstPoint);
                    reinforcingBarPolygon.Points.Add(secondPoint);
                    reinforcingBarPolygon.Points.Add(thirdPoint);
                }
                else
                {
                    // Without a bend, the whole leg length is one straight drop.
                    Point firstPoint = new Point(topShellBottomVerticalSegment.EndPoint);
                    Point secondPoint = new Point(firstPoint);
                    secondPoint.Z -= verticalReinforcingBarLength;

                    reinforcingBarPolygon.Points.Add(new Point(firstPoint));
                    reinforcingBarPolygon.Points.Add(new Point(secondPoint));
                }

                CreateReinforcingBarPolygonLists(originalWorkPlane, pluginWorkPlane, reinforcingBarPolygon, ref reinforcingBarPolygons);
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Turns one plugin-local centreline into one polygon per bar and appends them to the list.
        /// With 1 bar it adds the centreline itself; with 3 bars it also adds copies at +d and −d
        /// in X; with 2 bars it uses +d/2 and −d/2. Any other count appends nothing. Each point
        /// goes from plugin-local to global to original-work-plane local.
        /// </summary>
        private bool CreateReinforcingBarPolygonLists(TransformationPlane originalWorkPlane, TransformationPlane pluginWorkPlane, Polygon rebarPolygon, ref List<Polygon> reinforcingBarPolygons)
        {
            bool retVal = true;

            try
            {
                /*
                 * Central reinforcing bar Polygon
                 */
                if (_designGuideValues.NumberOfReinforcement == 1 || _designGuideValues.NumberOfReinforcement == 3)
                {
                    Polygon centralReinforcingBarPolygon = new Polygon();
                    for (int rebarpoint = 0; rebarpoint < rebarPolygon.Points.Count; rebarpoint++)
                    {
                        centralReinforcingBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(rebarPolygon.Points[rebarpoint] as Point)));
                    }

                    reinforcingBarPolygons.Add(centralReinforcingBarPolygon);




                    // The outer bars sit one full diameter off the centre bar, so the three lie
                    // side by side in X touching one another.
                    if (_designGuideValues.NumberOfReinforcement == 3)
                    {
                        Polygon leftReinforcingBarPolygon = new Polygon();
                        Polygon rightReinforcingBarPolygon = new Polygon();
                        for (int rebarpoint = 0; rebarpoint < rebarPolygon.Points.Count; rebarpoint++)
                        {
                            // Working on a copy keeps the shift off the shared centreline point,
                            // which the other offset still reads.
                            Point leftShiftedPoint = new Point(rebarPolygon.Points[rebarpoint] as Point);
                            leftShiftedPoint.X += _reinforcingBarActualDiameter;
                            leftReinforcingBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(new Point(leftShiftedPoint))));

                            Point rightShiftedPoint = new Point(rebarPolygon.Points[rebarpoint] as Point);
                            rightShiftedPoint.X -= _reinforcingBarActualDiameter;
                            rightReinforcingBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(new Point(rightShiftedPoint))));
                        }

                        reinforcingBarPolygons.Add(leftReinforcingBarPolygon);
                        reinforcingBarPolygons.Add(rightReinforcingBarPolygon);
                    }

                }

                /*
                 * Double reinforcing bar on both sides Polygons
                 */
                if (_designGuideValues.NumberOfReinforcement == 2)
                {
                    Polygon leftReinforcingBarPolygon = new Polygon();
                    Polygon rightReinforcingBarPolygon = new Polygon();
                    for (int rebarpoint = 0; rebarpoint < rebarPolygon.Points.Count; rebarpoint++)
                    {
                        Point leftShiftedPoint = new Point(rebarPolygon.Points[rebarpoint] as Point);
                        leftShiftedPoint.X += 0.5 * _reinforcingBarActualDiameter;
                        leftReinforcingBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(new Point(leftShiftedPoint))));

                        Point rightShiftedPoint = new Point(rebarPolygon.Points[rebarpoint] as Point);
                        rightShiftedPoint.X -= 0.5 * _reinforcingBarActualDiameter;
                        rightReinforcingBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(new Point(rightShiftedPoint))));
                    }

                    reinforcingBarPolygons.Add(leftReinforcingBarPolygon);
                    reinforcingBarPolygons.Add(rightReinforcingBarPolygon);
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Takes the tops of the two vertical legs and pulls each toward the centreline in Y by d/2
        /// + 2. With the legs at ±(w/2 − d/2), the bar spans ±(w/2 − d − 2); for example, w = 200
        /// and d = 12 give 172. Points are appended, so the polygon must start empty.
        /// </summary>
        private bool ExtractTopShellHorizontalRebarPolygon(TransformationPlane originalWorkPlane, TransformationPlane pluginWorkPlane, Segment leftTopShellBottomVerticalSegment, Segment rightTopShellBottomVerticalSegment, ref Polygon liftingLoopHorizontalBarPolygon)
        {
            bool retVal = true;

            try
            {
                Point leftPoint = new Point(leftTopShellBottomVerticalSegment.StartPoint);
                leftPoint.Y -= 0.5 * _reinforcingBarActualDiameter + 2;
                liftingLoopHorizontalBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(leftPoint)));

                Point rightPoint = new Point(rightTopShellBottomVerticalSegment.StartPoint);
                rightPoint.Y += 0.5 * _reinforcingBarActualDiameter + 2;
                liftingLoopHorizontalBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(rightPoint)));
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Collects corners in order from the bottom of the left leg, over the top, to the bottom
        /// of the right leg: six corners when the side arcs exist, four otherwise. The polygon is
        /// rebuilt each call before its points are transformed.
        /// </summary>
        private bool ExtractTopShellPolygon(TransformationPlane originalWorkPlane, TransformationPlane pluginWorkPlane, Arc leftTopArc, Arc rightTopArc, Arc leftSideArc, Arc rightSideArc, Segment leftTopShellBottomVerticalSegment, Segment rightTopShellBottomVerticalSegment, ref Polygon topShellPolygon)
        {
            bool retVal = true;

            try
            {
                topShellPolygon = new Polygon();

                if (_data.Dimensions.InsulationThickness > 200)
                {
                    topShellPolygon.Points.Add(new Point(leftTopShellBottomVerticalSegment.EndPoint));
                    topShellPolygon.Points.Add(new Point(leftSideArc.ArcTangentIntersectionPoint));
                    topShellPolygon.Points.Add(new Point(leftTopArc.ArcTangentIntersectionPoint));
                    topShellPolygon.Points.Add(new Point(rightTopArc.ArcTangentIntersectionPoint));
                    topShellPolygon.Points.Add(new Point(rightSideArc.ArcTangentIntersectionPoint));
                    topShellPolygon.Points.Add(new Point(rightTopShellBottomVerticalSegment.EndPoint));
                }
                else
                {
                    topShellPolygon.Points.Add(new Point(leftTopShellBottomVerticalSegment.EndPoint));
                    topShellPolygon.Points.Add(new Point(leftTopArc.ArcTangentIntersectionPoint));
                    topShellPolygon.Points.Add(new Point(rightTopArc.ArcTangentIntersectionPoint));
                    topShellPolygon.Points.Add(new Point(rightTopShellBottomVerticalSegment.EndPoint));
                }

                // Points are replaced in place, so before this loop they are plugin-local and
                // after it they are in original work plane coordinates.
                for (int temporaryPolygonPoint = 0; temporaryPolygonPoint < topShellPolygon.Points.Count; temporaryPolygonPoint++)
                {
                    topShellPolygon.Points[temporaryPolygonPoint] = originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(topShellPolygon.Points[temporaryPolygonPoint] as Point));
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Each leg starts at the last arc end on its side and drops straight down. Its length is
        /// half of what TopShellPipeLenght leaves after the bent parts, with 2 added before
        /// halving.
        /// </summary>
        private bool ExtractTopShellBottomVerticalSegments(Arc leftTopArc, Arc rightTopArc, Arc leftSideArc, Arc rightSideArc, ref Segment leftTopShellBottomVerticalSegment, ref Segment rightTopShellBottomVerticalSegment)
        {
            bool retVal = true;

            try
            {
                leftTopShellBottomVerticalSegment = new Segment();
                rightTopShellBottomVerticalSegment = new Segment();

                if (_data.Dimensions.InsulationThickness > 200)  //Here this kind of special design is needed for thickeer insulations. Below is the thinner insulation solution
                {
                    // rad(60)·50·2 ≈ 104.72 and rad(30)·50·2 ≈ 52.36 are twice a 60° and twice a
                    // 30° arc length at radius 50, one for each side. The skew distance below is
                    // doubled the same way.
                    double sixtyDegreeArcLenght = UnitConversions.ConvertToRadians(60) / (2 * Math.PI) * 2 * Math.PI * 50 * 2;
                    double thirtyDegreeArcLenght = UnitConversions.ConvertToRadians(30) / (2 * Math.PI) * 2 * Math.PI * 50 * 2;
                    double thirtyDegreeSegmentLenght = Distance.PointToPoint(leftTopArc.EndPoint, leftSideArc.StartPoint) * 2;
                    double verticalSegmentLenght = (_designGuideValues.TopShellPipeLenght - sixtyDegreeArcLenght + 2 - thirtyDegreeArcLenght - thirtyDegreeSegmentLenght) * 0.5;

                    leftTopShellBottomVerticalSegment.StartPoint = new Point(leftSideArc.EndPoint);
                    leftTopShellBottomVerticalSegment.EndPoint = new Point(leftTopShellBottomVerticalSegment.StartPoint);
                    leftTopShellBottomVerticalSegment.EndPoint.Z -= verticalSegmentLenght;

                    rightTopShellBottomVerticalSegment.StartPoint = new Point(rightSideArc.EndPoint);
                    rightTopShellBottomVerticalSegment.EndPoint = new Point(rightTopShellBottomVerticalSegment.StartPoint);
                    rightTopShellBottomVerticalSegment.EndPoint.Z -= verticalSegmentLenght;
                }
                else
                {
                    // A 90 degree arc on each side, of the radius the top arc points give (half the
                    // loop width less half a diameter), adds up to half of a full circle.
                    double arcLenght = Math.PI * (0.5 * _data.Dimensions.LoopWidthUntilOuterEdges - 0.5 * _reinforcingBarActualDiameter);
                    // Example with w = 200, d = 12 and a pipe length of 600: the arc is π·94 ≈
                    // 295.31, so each leg is (600 − 295.31 + 2)/2 ≈ 153.35.
                    double verticalSegmentLenght = (_designGuideValues.TopShellPipeLenght - arcLenght + 2) * 0.5;

                    leftTopShellBottomVerticalSegment.StartPoint = new Point(leftTopArc.EndPoint);
                    leftTopShellBottomVerticalSegment.EndPoint = new Point(leftTopShellBottomVerticalSegment.StartPoint);
                    leftTopShellBottomVerticalSegment.EndPoint.Z -= verticalSegmentLenght;

                    rightTopShellBottomVerticalSegment.StartPoint = new Point(rightTopArc.EndPoint);
                    rightTopShellBottomVerticalSegment.EndPoint = new Point(rightTopShellBottomVerticalSegment.StartPoint);
                    rightTopShellBottomVerticalSegment.EndPoint.Z -= verticalSegmentLenght;
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Builds the straight piece from a top arc's end to the start of the side arc on the same
        /// side. Both arcs must already exist.
        /// </summary>
        private bool ExtractTopShellForThickerInsulationSkewSegmentInformation(Arc topArc, Arc sideArc, ref Segment topSkewSegment)
        {
            bool retVal = true;

            try
            {
                topSkewSegment = new Segment();
                topSkewSegment.StartPoint = new Point(topArc.EndPoint);
                topSkewSegment.EndPoint = new Point(sideArc.StartPoint);
                topSkewSegment.SegmentLength = Distance.PointToPoint(topSkewSegment.StartPoint, topSkewSegment.EndPoint);
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Wraps the six points from CalculateTopShellSideArcPoints into two BENDING arcs, copying
        /// each point so the arcs don't share Point objects with the locals.
        /// </summary>
        private bool ExtractTopShellForThickerInsulationSideArcsInformation(Arc leftTopArc, Arc rightTopArc, ref Arc leftSideArc, ref Arc rightSideArc)
        {
            bool retVal = true;

            try
            {
                leftSideArc = new Arc();
                rightSideArc = new Arc();

                Point leftStartPoint = new Point();
                Point leftArcTangentIntersectionPoint = new Point();
                Point leftEndPoint = new Point();
                Point rightStartPoint = new Point();
                Point rightArcTangentIntersectionPoint = new Point();
                Point rightEndPoint = new Point();

                CalculateTopShellSideArcPoints(leftTopArc, rightTopArc, ref leftStartPoint, ref leftArcTangentIntersectionPoint, ref leftEndPoint, ref rightStartPoint, ref rightArcTangentIntersectionPoint, ref rightEndPoint);

                leftSideArc.ArcType = ArcTypeEnum.BENDING;
                leftSideArc.StartPoint = new Point(leftStartPoint);
                leftSideArc.ArcTangentIntersectionPoint = new Point(leftArcTangentIntersectionPoint);
                leftSideArc.EndPoint = new Point(leftEndPoint);

                rightSideArc.ArcType = ArcTypeEnum.BENDING;
                rightSideArc.StartPoint = new Point(rightStartPoint);
                rightSideArc.ArcTangentIntersectionPoint = new Point(rightArcTangentIntersectionPoint);
                rightSideArc.EndPoint = new Point(rightEndPoint);


            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Each side arc turns the 60° skew leg leaving the thicker top arc by a further 30°, so
        /// the bar continues vertically. Its corner is where the top arc's outgoing tangent meets
        /// the plane Y = ±(w/2 − d/2), which is where the vertical legs' centreline lies.
        /// </summary>
        private bool CalculateTopShellSideArcPoints(Arc leftTopArc, Arc rightTopArc, ref Point leftStartPoint, ref Point leftArcTangentIntersectionPoint, ref Point leftEndPoint, ref Point rightStartPoint, ref Point rightArcTangentIntersectionPoint, ref Point rightEndPoint)
        {
            bool retVal = true;

            try
            {
                double bendingAngle = 30;

                GeometricPlane xPlane = new GeometricPlane();

                xPlane.Origin = new Point(0, 0.5 * _data.Dimensions.LoopWidthUntilOuterEdges - 0.5 * _reinforcingBarActualDiameter, 0);
                xPlane.Normal = new Vector(0, 100, 0);

                // The line through the top arc's corner and end is its outgoing tangent. Extending
                // it reaches the leg plane at the side corner.
                Line testline = new Line(leftTopArc.ArcTangentIntersectionPoint, leftTopArc.EndPoint);
                leftArcTangentIntersectionPoint = new Point(Intersection.LineToPlane(testline, xPlane));

                Vector deltaVec = new Vector(0, 0, -100);
                // Tangent length of a 30° bend with centreline radius 50 + d/2 is tan(15°)·(50 +
                // d/2), about 15.0 for d = 12. The end point lies that far straight below the
                // corner.
                deltaVec.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(bendingAngle)) * (50 + 0.5 * _reinforcingBarActualDiameter));
                leftEndPoint = new Point(leftArcTangentIntersectionPoint + deltaVec);

                Vector topVector = new Vector(leftTopArc.ArcTangentIntersectionPoint - leftTopArc.EndPoint);
                topVector.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(bendingAngle)) * (50 + 0.5 * _reinforcingBarActualDiameter));
                // topVector points from the top arc's end back toward its corner, so the start
                // point lies one tangent length back up the skew line from the side corner.
                leftStartPoint = new Point(leftArcTangentIntersectionPoint + topVector);




                GeometricPlane xPlane2 = new GeometricPlane();

                // Mirror of the left side: the plane sits at negative Y with its normal pointing
                // to −Y.
                xPlane2.Origin = new Point(0, -(0.5 * _data.Dimensions.LoopWidthUntilOuterEdges - 0.5 * _reinforcingBarActualDiameter), 0);
                xPlane2.Normal = new Vector(0, -100, 0);

                Line testline2 = new Line(rightTopArc.ArcTangentIntersectionPoint, rightTopArc.EndPoint);
                rightArcTangentIntersectionPoint = new Point(Intersection.LineToPlane(testline2, xPlane2));

                deltaVec = new Vector(0, 0, -100);
                deltaVec.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(bendingAngle)) * (50 + 0.5 * _reinforcingBarActualDiameter));
                rightEndPoint = new Point(rightArcTangentIntersectionPoint + deltaVec);

                topVector = new Vector(rightTopArc.ArcTangentIntersectionPoint - rightTopArc.EndPoint);
                topVector.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(bendingAngle)) * (50 + 0.5 * _reinforcingBarActualDiameter));
                rightStartPoint = new Point(rightArcTangentIntersectionPoint + topVector);


            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Both top arcs are typed COMBINED_START and begin at the same middle point. Thickness
        /// selects a 90° pair (thinner) or a 60° pair (thicker); any failure inside the chosen
        /// helper is absorbed there.
        /// </summary>
        private bool ExtractTopShellTopArcsInformation(ref Arc leftTopArc, ref Arc rightTopArc)
        {
            bool retVal = true;

            try
            {
                leftTopArc = new Arc();
                rightTopArc = new Arc();

                Point leftStartPoint = new Point();
                Point leftArcTangentIntersectionPoint = new Point();
                Point leftEndPoint = new Point();
                Point rightStartPoint = new Point();
                Point rightArcTangentIntersectionPoint = new Point();
                Point rightEndPoint = new Point();

                if (_data.Dimensions.InsulationThickness > 200)
                {
                    CalculateTopShellForThickerInsulationTopArcPoints(ref leftStartPoint, ref leftArcTangentIntersectionPoint, ref leftEndPoint, ref rightStartPoint, ref rightArcTangentIntersectionPoint, ref rightEndPoint);
                }
                else
                {
                    CalculateTopShellForThinnerInsulationTopArcPoints(ref leftStartPoint, ref leftArcTangentIntersectionPoint, ref leftEndPoint, ref rightStartPoint, ref rightArcTangentIntersectionPoint, ref rightEndPoint);
                }

                leftTopArc.ArcType = ArcTypeEnum.COMBINED_START;
                leftTopArc.StartPoint = new Point(leftStartPoint);
                leftTopArc.ArcTangentIntersectionPoint = new Point(leftArcTangentIntersectionPoint);
                leftTopArc.EndPoint = new Point(leftEndPoint);

                rightTopArc.ArcType = ArcTypeEnum.COMBINED_START;
                rightTopArc.StartPoint = new Point(rightStartPoint);
                rightTopArc.ArcTangentIntersectionPoint = new Point(rightArcTangentIntersectionPoint);
                rightTopArc.EndPoint = new Point(rightEndPoint);
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Each arc is a quarter turn of radius w/2 − d/2. It starts on the middle at depth
        /// RebarOffsetFromTop + d/2 + 2, has its corner that radius out in ±Y, and ends that radius
        /// below the corner. Example with offset 30, w = 200 and d = 12: start at Z −38, corners at
        /// Y ±94, ends at Z −132.
        /// </summary>
        private bool CalculateTopShellForThinnerInsulationTopArcPoints(ref Point leftStartPoint, ref Point leftArcTangentIntersectionPoint, ref Point leftEndPoint, ref Point rightStartPoint, ref Point rightArcTangentIntersectionPoint, ref Point rightEndPoint)
        {
            bool retVal = true;

            try
            {
                leftStartPoint = new Point(0, 0, 0);
                leftStartPoint.Z -= _data.Dimensions.RebarOffsetFromTop + 0.5 * _reinforcingBarActualDiameter + 2;
                leftArcTangentIntersectionPoint = new Point(leftStartPoint);
                leftArcTangentIntersectionPoint.Y += 0.5 * _data.Dimensions.LoopWidthUntilOuterEdges - 0.5 * _reinforcingBarActualDiameter;
                leftEndPoint = new Point(leftArcTangentIntersectionPoint);
                leftEndPoint.Z -= 0.5 * _data.Dimensions.LoopWidthUntilOuterEdges - 0.5 * _reinforcingBarActualDiameter;

                rightStartPoint = new Point(0, 0, 0);
                rightStartPoint.Z -= _data.Dimensions.RebarOffsetFromTop + 0.5 * _reinforcingBarActualDiameter + 2;
                rightArcTangentIntersectionPoint = new Point(rightStartPoint);
                rightArcTangentIntersectionPoint.Y -= 0.5 * _data.Dimensions.LoopWidthUntilOuterEdges - 0.5 * _reinforcingBarActualDiameter;
                rightEndPoint = new Point(rightArcTangentIntersectionPoint);
                rightEndPoint.Z -= 0.5 * _data.Dimensions.LoopWidthUntilOuterEdges - 0.5 * _reinforcingBarActualDiameter;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }



        /// <summary>
        /// A bendingAngle of 120 is split into two 60° halves that start at the top middle. The
        /// start lies on the horizontal plane at the bar's top depth, directly above the centre at
        /// distance 50 + d/2 − 2. Each end is the centre-to-start vector turned 60°. Each corner is
        /// where the 30° bisector meets that plane, since the arc's tangent at the start is
        /// horizontal.
        /// </summary>
        private bool CalculateTopShellForThickerInsulationTopArcPoints(ref Point leftStartPoint, ref Point leftArcTangentIntersectionPoint, ref Point leftEndPoint, ref Point rightStartPoint, ref Point rightArcTangentIntersectionPoint, ref Point rightEndPoint)
        {
            bool retVal = true;

            try
            {
                double bendingAngle = 120;

                /*
                 * Left Arc
                 */
                GeometricPlane horizontalReferencePlane = new GeometricPlane();
                horizontalReferencePlane.Origin = new Point(0, 0, -_data.Dimensions.RebarOffsetFromTop - 0.5 * _reinforcingBarActualDiameter - 2);
                horizontalReferencePlane.Normal = new Vector(0, 0, 100);


                Point arcCenterPoint = new Point(0, 0, horizontalReferencePlane.Origin.Z);
                // For d = 12 the radius is 54, so an end sits about 46.77 to the side of the
                // centre and 27 above it. The corner lies about 31.18 (54·tan 30°) sideways from
                // the start.
                arcCenterPoint.Z -= 50 + 0.5 * _reinforcingBarActualDiameter - 2;
                Point startArcPoint = new Point(0, 0, horizontalReferencePlane.Origin.Z);
                Vector centerToStartVector = new Vector(startArcPoint - arcCenterPoint);

                leftStartPoint = new Point(startArcPoint);

                Vector rotatedVector = new Vector();
                // The left half uses negative rotation angles and the right half positive ones,
                // which puts the two halves on opposite sides in Y.
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(-0.25 * bendingAngle), centerToStartVector, ref rotatedVector);
                leftArcTangentIntersectionPoint = new Point(Intersection.LineToPlane(new Line(arcCenterPoint, arcCenterPoint + rotatedVector), horizontalReferencePlane));

                rotatedVector = new Vector();
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(-0.5 * bendingAngle), centerToStartVector, ref rotatedVector);
                leftEndPoint = new Point(arcCenterPoint + rotatedVector);



                /*
                 * Right Arc
                 */
                rightStartPoint = new Point(startArcPoint);


                rotatedVector = new Vector();
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(0.25 * bendingAngle), centerToStartVector, ref rotatedVector);
                // Both halves share the same centre point.
                rightArcTangentIntersectionPoint = new Point(Intersection.LineToPlane(new Line(arcCenterPoint, arcCenterPoint + rotatedVector), horizontalReferencePlane));

                rotatedVector = new Vector();
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(0.5 * bendingAngle), centerToStartVector, ref rotatedVector);
                rightEndPoint = new Point(arcCenterPoint + rotatedVector);
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }


        /// <summary>
        /// Passes the two tangent legs of each arc, each skew segment and each vertical leg to
        /// CreateAuxiliarBeam. The labels are "1" and "2" for an arc's legs, "3" for skew segments
        /// and "4" for vertical legs. Null pieces are skipped, which covers the thinner path where
        /// the side arcs and skew segments were never built.
        /// </summary>
        private bool AUXILIAR_TO_DRAW_GEOMETRY_IN_MODEL(Arc leftTopArc, Arc rightTopArc, Arc leftSideArc, Arc rightSideArc, Segment leftTopSkewSegment, Segment rightTopSkewSegment, Segment leftTopShellBottomVerticalSegment, Segment rightTopShellBottomVerticalSegment)
        {
            bool retVal = true;

            try
            {
                if (leftTopArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftTopArc.StartPoint, leftTopArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftTopArc.ArcTangentIntersectionPoint, leftTopArc.EndPoint, "2");
                }

                if (rightTopArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightTopArc.StartPoint, rightTopArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightTopArc.ArcTangentIntersectionPoint, rightTopArc.EndPoint, "2");
                }


                if (leftSideArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftSideArc.StartPoint, leftSideArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftSideArc.ArcTangentIntersectionPoint, leftSideArc.EndPoint, "2");
                }
                if (rightSideArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightSideArc.StartPoint, rightSideArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightSideArc.ArcTangentIntersectionPoint, rightSideArc.EndPoint, "2");
                }

                if (leftTopSkewSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftTopSkewSegment.StartPoint, leftTopSkewSegment.EndPoint, "3");
                }
                if (rightTopSkewSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightTopSkewSegment.StartPoint, rightTopSkewSegment.EndPoint, "3");
                }



                if (leftTopShellBottomVerticalSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftTopShellBottomVerticalSegment.StartPoint, leftTopShellBottomVerticalSegment.EndPoint, "4");
                }
                if (rightTopShellBottomVerticalSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightTopShellBottomVerticalSegment.StartPoint, rightTopShellBottomVerticalSegment.EndPoint, "4");
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }
    }
}
