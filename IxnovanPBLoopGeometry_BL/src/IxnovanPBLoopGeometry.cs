/*
 * Builds the centre-line geometry of a welded loop bar: two top bends, two legs that may carry one
 * or two extra bends, two bottom bends and a welded overlap where the bar ends meet. Initialize
 * stores the input data and empties the outputs. CalculateIxnovanPBLoopGeometry then switches to a
 * work plane built from three picked points and classifies the bend angles. It chains the Extract
 * and Calculate helpers from the top of the bar down, each taking points produced by the step
 * before it. It ends by converting the result into the caller's work plane as a corner polygon, a
 * matching radius list and an ordered list of arcs and segments, then restores the caller's plane.
 */
using System;
using System.Collections;

using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

namespace VellaVia
{
    /// <summary>
    /// Business-layer calculator for the bent lifting-loop bar. Initialize must run first;
    /// CalculateIxnovanPBLoopGeometry then fills the polygon, the bending radii and the ordered
    /// arc and segment list that the public properties expose.
    /// </summary>
    public class IxnovanPBLoopGeometry
    {
        /// <summary>
        /// This is a Business Layer(BL) class for the .net plug-in named 'IxnovanPBLoopGeometry'
        /// <para>The methods defined in this class are</para>
        /// <para> 1.Initialize() - to initialize class level variables </para>
        /// <para> 2.GetIxnovanRebarGeometryType() - to obtain Ixnovan loop geometry type </para>
        /// <para> 3.CalculateIxnovanPBLoopGeometry() - to calculate Ixnovan loop rebar polygonal geometry </para>
        /// <para> 3.1.ExtractTopSegmentsInformation() - to extract top rebar segments information </para>
        /// <para> 3.2.ExtractTopArcsInformation() - to extract top rebar arcs information </para>
        /// <para> 3.3.Extract1stCurvesArcInformation() - to extract first curve arcs information </para>
        /// <para> 3.4.Extract2ndCurvesArcInformation() - to extract second curve arcs information </para>
        /// <para> 3.5.ExtractSegmentBetweenPointsInformation() - to extract segments between points information </para>
        /// <para> 3.6.ExtractBottomArcsInformation() - to extract bottom arcs information </para>
        /// <para> 3.7.ExtractOverlapingLengthSegmentInformation() - to extract overlapping length segment information </para>
        /// <para> 3.8.ExtractRebarPolygon() - to extract rebar polygon information </para>
        /// <para> 3.9.ExtractRebarPolygonBendingRadius() - to extract rebar polygon bending radius information </para>
        /// <para> 3.10.ExtractPBLoopArcAndSegments() to extract rebar arc and segments information </para>
        /// </summary>

        #region CLASS_VARIABLES

        private Model _model;

        /// <summary>
        /// Read-only source of every input: Dimensions (rebar size, radii, angles, heights), Inputs
        /// (the three picked points) and Options (overlap modelling). The class keeps the reference
        /// it was given, so the caller must not change the object during a calculation.
        /// </summary>
        private IxnovanPBLoopGeometryData _data;

        /// <summary>
        /// Switches on the development drawing of auxiliary beams at the end of
        /// CalculateIxnovanPBLoopGeometry. Initialize sets it to false and no member shown here
        /// sets it to true.
        /// </summary>
        private bool _createGeometryWithBeams;
        /// <summary>
        /// Stays Invalid until CalculateIxnovanPBLoopGeometry classifies the angles. Every later
        /// step branches on this value.
        /// </summary>
        private ClassVariables.RebarGeometryTypeEnum _ixnovanRebarGeometryType;
        /// <summary>
        /// Corner polygon in the caller's work-plane coordinates. ExtractRebarPolygon replaces it
        /// through its ref parameter, so a reference taken before a calculation keeps pointing at
        /// the old, empty polygon.
        /// </summary>
        Polygon _ixnovanPBLoopPolygon;
        /// <summary>
        /// Radius list that ExtractRebarPolygonBendingRadius appends to without clearing.
        /// Initialize must therefore run before each calculation, or a second calculation leaves
        /// two sets of radii in the list.
        /// </summary>
        ArrayList _ixnovanPBLoopRebarBendingRadius;
        /// <summary>
        /// Ordered arc and segment objects, replaced as a whole by ExtractPBLoopArcAndSegments. Its
        /// items are the same objects the calculation built, with their points already converted to
        /// the caller's work plane.
        /// </summary>
        ArrayList _ixnovanPBLoopArcAndSegments;

        #endregion

        /// <summary>
        /// Initializes the class variables.
        /// </summary>
        public bool Initialize(IxnovanPBLoopGeometryData data)
        {
            // Any exception in the setup below, including one from the Model constructor, ends in
            // a false return rather than a throw. In that case the fields may be only partly set.
            bool status = true;
            try
            {
                // The three output containers start empty here. Only the radius list depends on
                // this reset, because the polygon and the arc list are replaced outright during a
                // calculation.
                _ixnovanPBLoopPolygon = new Polygon();
                _ixnovanPBLoopRebarBendingRadius = new ArrayList();
                _ixnovanPBLoopArcAndSegments = new ArrayList();

                _createGeometryWithBeams = false;

                // The Model is used only for its work plane handler. Every plane change in this
                // class goes through this instance, so the calculation needs Initialize to have
                // succeeded.
                _model = new Model();
                _data = data;
                // Invalid is the "not classified yet" marker. Reading the IxnovanRebarGeometryType
                // property before a calculation returns this value.
                _ixnovanRebarGeometryType = ClassVariables.RebarGeometryTypeEnum.Invalid;
            }
            catch
            {
                // The caller has to check this result. After a failure, calling
                // CalculateIxnovanPBLoopGeometry would fail at its first use of _model or _data.
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Valid only after CalculateIxnovanPBLoopGeometry has run.
        /// </summary>
        public ClassVariables.RebarGeometryTypeEnum IxnovanRebarGeometryType
        {
            get
            {
                // Straight, OneAdditionalBending or TwoAdditionalBending after a calculation, and
                // Invalid when FirstCurveAngleRadians is zero but SecondCurveAngleRadians is not.
                return _ixnovanRebarGeometryType;
            }
        }

        public Polygon IxnovanPBLoopPolygon
        {
            get
            {
                // Points run from the overlap end on the left leg, down to the bottom corners, up
                // the right leg, across the top and down the left leg. For the Straight type there
                // are 7 points, for one extra bend 8 and for two extra bends 10.
                return _ixnovanPBLoopPolygon;
            }
        }

        /// <summary>
        /// Radius list to pair with IxnovanPBLoopPolygon. For the bent variants it has one entry
        /// per interior corner.
        /// </summary>
        public ArrayList IxnovanPBLoopRebarBendingRadius
        {
            get
            {
                // Straight gives four EndBendingRadius values. One extra bend gives six values in
                // the order End, End, first, End, End, first. Two extra bends give eight values in
                // the order End, End, second, first, End, End, first, second. Each order matches
                // the corners of the polygon as it is walked.
                return _ixnovanPBLoopRebarBendingRadius;
            }
        }

        public ArrayList IxnovanPBLoopArcAndSegments
        {
            get
            {
                // Holds Common.LoopGeometryInfo.Arc and Segment objects, so readers must test the
                // type of each item. Right-side pieces keep their top-to-bottom start and end
                // points, even though the list walks up that side.
                return _ixnovanPBLoopArcAndSegments;
            }
        }

        #region MAIN_IXNOVAN_PBLOOP_METHODS

        /// <summary>
        /// Returns false if any step throws. It leaves the transformation plane as it found it in
        /// every case, because the saved plane is restored after the catch as well as inside the
        /// try. Order matters below. Top arcs come before top segments, segments before the leg
        /// bends, bends before the bottom arcs, and bottom arcs before the overlap. The polygon
        /// must be read before ExtractPBLoopArcAndSegments, which converts the same shared point
        /// objects in place.
        /// </summary>
        public bool CalculateIxnovanPBLoopGeometry()
        {
            bool status = true;
            // This plane is restored at the end and is the target frame for every output point.
            // All intermediate geometry is computed in the loop's own plane set just below.
            TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                #region TOP_REBAR_SEGMENTS_AND_ARCS_INFORMATION

                // The geometry follows the bar's centre line, half a bar diameter outside the
                // inner bend surface. For example, RebarSize 16 gives 8, so an EndBendingRadius of
                // 64 becomes a centre-line radius of 72.
                double offsetFromArcInside = 0.5 * _data.Dimensions.RebarSize;

                CoordinateSystem ixnovanPBLoopCS = new CoordinateSystem();
                // The loop's local coordinate system comes from the three picked points. Every
                // point built by the helpers in this class is expressed in that system until the
                // final conversion.
                ClassCoordinateSystems.IxnovanPBLoopCoordinateSystem(_model,
                                                                          _data.Inputs.FirstPickedPoint,
                                                                          _data.Inputs.SecondPickedPoint,
                                                                          _data.Inputs.ThirdPickedPoint,
                                                                          ref ixnovanPBLoopCS);

                TransformationPlane ixnovanPBLoopWorkPlane = new TransformationPlane(ixnovanPBLoopCS);
                // From here on, the helpers that read GetCurrentTransformationPlane receive the
                // loop plane as their "original" plane. That affects
                // ExtractOverlapingLengthSegmentInformation,
                // ExtractSegmentBetweenPointsInformation and CalculateBottomArcEndPoint.
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(ixnovanPBLoopWorkPlane);

                // The classification must happen before any extraction, because
                // ExtractTopSegmentsInformation and every later step branch on
                // _ixnovanRebarGeometryType.
                GetIxnovanRebarGeometryType(ref _ixnovanRebarGeometryType);

                Common.LoopGeometryInfo.Arc topLeftArc = null;
                Common.LoopGeometryInfo.Arc topRightArc = null;
                // The top arcs are independent of the geometry type. Their end points are the
                // starting points of the two legs.
                ExtractTopArcsInformation(offsetFromArcInside, ref topLeftArc, ref topRightArc);

                Common.LoopGeometryInfo.Segment leftTopSegment = null;
                Common.LoopGeometryInfo.Segment rightTopSegment = null;
                // The top segments run straight down from the top arcs' end points. Their length
                // depends on the type already classified above.
                ExtractTopSegmentsInformation(topLeftArc, topRightArc, ref leftTopSegment, ref rightTopSegment);

                #endregion

                // These stay null when the geometry type does not use them. The later helpers only
                // read the pieces that belong to the type, so the nulls are not dereferenced for
                // valid types.
                Common.LoopGeometryInfo.Arc left1stCurveArc = null;
                Common.LoopGeometryInfo.Arc right1stCurveArc = null;
                Common.LoopGeometryInfo.Arc left2ndCurveArc = null;
                Common.LoopGeometryInfo.Arc right2ndCurveArc = null;

                Common.LoopGeometryInfo.Segment leftSegmentBetweenBendings = null;
                Common.LoopGeometryInfo.Segment rightSegmentBetweenBendings = null;

                Common.LoopGeometryInfo.Segment leftSegmentBetweenBendingAndEndBend = null;
                Common.LoopGeometryInfo.Segment rightSegmentBetweenBendingAndEndBend = null;

                Common.LoopGeometryInfo.Arc bottomLeftArc = null;
                Common.LoopGeometryInfo.Arc bottomRightArc = null;

                Common.LoopGeometryInfo.Segment overlapingLengthSegment = null;

                // Each branch builds the leg pieces between the top segments and the bottom arcs.
                // With an Invalid type no branch runs, bottomLeftArc stays null, and the overlap
                // step below throws. The catch then returns false.
                if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.OneAdditionalBending)
                {
                    // The first bends start exactly at the top segment ends. Their tangent
                    // intersections lie below those ends, in the loop's Z direction.
                    Extract1stCurvesArcInformation(offsetFromArcInside, leftTopSegment.EndPoint, rightTopSegment.EndPoint, ref left1stCurveArc, ref right1stCurveArc);

                    // Sums the bar length used between the top corner and the end of the first
                    // bend. For example, radius 64 + offset 8 + AnchorTopLength 100 +
                    // AnchorTopPenetration 50 + first-bend arc 37.7 gives 259.7.
                    // ExtractBottomArcsInformation subtracts this sum from TotalRebarHeight to
                    // place the bottom corner.
                    double currentBarHeight = _data.Dimensions.EndBendingRadius + offsetFromArcInside + _data.Dimensions.AnchorTopLength +
                                              _data.Dimensions.AnchorTopPenetration + left1stCurveArc.ArcLength;

                    // The leg direction after the first bend runs from its tangent intersection to
                    // its end point. The bottom corner is placed along that line, measured from
                    // the bend end.
                    ExtractBottomArcsInformation(offsetFromArcInside, currentBarHeight, left1stCurveArc.EndPoint,
                                                 left1stCurveArc.ArcTangentIntersectionPoint, right1stCurveArc.EndPoint,
                                                 right1stCurveArc.ArcTangentIntersectionPoint, ref bottomLeftArc, ref bottomRightArc);

                    // Joins the first bend's end to the bottom arc's start on each side. This must
                    // run after ExtractBottomArcsInformation because it needs
                    // bottomLeftArc.StartPoint.
                    ExtractSegmentBetweenPointsInformation(left1stCurveArc.EndPoint, bottomLeftArc.StartPoint, right1stCurveArc.EndPoint,
                                                           bottomRightArc.StartPoint, ref leftSegmentBetweenBendingAndEndBend,
                                                           ref rightSegmentBetweenBendingAndEndBend);
                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.TwoAdditionalBending)
                {
                    // The same first bend as in the one-bend case. The second bend below is placed
                    // relative to this bend's tangent intersection.
                    Extract1stCurvesArcInformation(offsetFromArcInside, leftTopSegment.EndPoint, rightTopSegment.EndPoint,
                                                   ref left1stCurveArc,
                                                   ref right1stCurveArc);
                    // The second bend's tangent intersection lies DistanceBetweenCurves from the
                    // first bend's tangent intersection, along the middle leg.
                    Extract2ndCurvesArcInformation(offsetFromArcInside, left1stCurveArc.ArcTangentIntersectionPoint,
                                                   right1stCurveArc.ArcTangentIntersectionPoint, 
                                                   ref left2ndCurveArc, ref right2ndCurveArc);

                    // The straight stretch between the two bends. Its length feeds
                    // currentBarHeight just below.
                    ExtractSegmentBetweenPointsInformation(left1stCurveArc.EndPoint,left2ndCurveArc.StartPoint,
                                                           right1stCurveArc.EndPoint, right2ndCurveArc.StartPoint,
                                                           ref leftSegmentBetweenBendings, 
                                                           ref rightSegmentBetweenBendings);

                    // Same running length as in the one-bend case, plus the middle straight and
                    // the second bend's arc. Both sides are symmetric, so only the left pieces are
                    // summed.
                    double currentBarHeight = _data.Dimensions.EndBendingRadius + offsetFromArcInside + _data.Dimensions.AnchorTopLength +
                                              _data.Dimensions.AnchorTopPenetration +
                                              leftSegmentBetweenBendings.SegmentLength + left1stCurveArc.ArcLength + left2ndCurveArc.ArcLength;

                    // With two bends the last leg starts at the second bend, so the bottom corner
                    // is measured from the second bend's end, along that leg's direction.
                    ExtractBottomArcsInformation(offsetFromArcInside, currentBarHeight, left2ndCurveArc.EndPoint,
                                                 left2ndCurveArc.ArcTangentIntersectionPoint, right2ndCurveArc.EndPoint, 
                                                 right2ndCurveArc.ArcTangentIntersectionPoint, ref bottomLeftArc,
                                                 ref bottomRightArc);

                    // Joins the second bend's end to the bottom arc's start. It reuses the same
                    // helper and the same output variables as the one-bend branch.
                    ExtractSegmentBetweenPointsInformation(left2ndCurveArc.EndPoint, bottomLeftArc.StartPoint,
                                                           right2ndCurveArc.EndPoint, bottomRightArc.StartPoint,
                                                           ref leftSegmentBetweenBendingAndEndBend, 
                                                           ref rightSegmentBetweenBendingAndEndBend);
                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.Straight)
                {
                    // With no extra bends the only straight part is the top segment. For example,
                    // 64 + 8 + 856 = 928, which leaves TotalRebarHeight 1000 − 928 = 72 to the
                    // bottom corner. That equals the bottom arc's centre-line radius, so the
                    // bottom arc starts exactly at the top segment's end.
                    double currentBarHeight = _data.Dimensions.EndBendingRadius + offsetFromArcInside + leftTopSegment.SegmentLength;
                    // The direction is taken from the top segment's start to its end, which is
                    // straight down in the loop plane.
                    ExtractBottomArcsInformation(offsetFromArcInside, currentBarHeight, leftTopSegment.EndPoint, 
                                                 leftTopSegment.StartPoint, rightTopSegment.EndPoint,
                                                 rightTopSegment.StartPoint, ref bottomLeftArc, 
                                                 ref bottomRightArc);
                }

                // Both ends of the bar overlap on the left leg. The overlap segment runs from the
                // bottom-left arc's start back up the leg, away from the corner, and its far end
                // becomes the polygon's first point.
                ExtractOverlapingLengthSegmentInformation(bottomLeftArc.StartPoint, 
                    bottomLeftArc.ArcTangentIntersectionPoint, 
                                                          ref overlapingLengthSegment);


                // When enabled, the closing end of the bar is moved one bar diameter along X, so
                // the two overlapping ends sit side by side instead of on the same line. This runs
                // after the bottom arcs and the overlap are placed, so those pieces keep their
                // unshifted positions.
                if (_data.Options.ModelOverlappingCorrectly)
                {
                    if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.Straight)
                    {
                        // For the Straight type the last polygon point is the top segment's end,
                        // and it is moved the full RebarSize. The object is shared, so the shifted
                        // point also appears in the arc and segment list.
                        leftTopSegment.EndPoint.X += _data.Dimensions.RebarSize;
                    }
                    else
                    {
                        // The left leg leans gradually: each bend corner is shifted by RebarSize
                        // times its share of TotalRebarHeight. For example, top arc 113.1 + top
                        // segment 150 over a height of 1000 gives 0.263, which shifts 16 × 0.263 ≈
                        // 4.2.
                        double alfa1 = (topLeftArc.ArcLength + leftTopSegment.SegmentLength) / _data.Dimensions.TotalRebarHeight;
                        left1stCurveArc.ArcTangentIntersectionPoint.X += _data.Dimensions.RebarSize * alfa1;

                        if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.TwoAdditionalBending)
                        {
                            // The second corner's share adds the first-bend arc, the middle
                            // straight and half of the bottom arc's length to the top distances.
                            // It is divided by the same total height.
                            double alfa2 = (topLeftArc.ArcLength + leftTopSegment.SegmentLength + left1stCurveArc.ArcLength +
                                            leftSegmentBetweenBendings.SegmentLength + bottomLeftArc.ArcLength * 0.5)/_data.Dimensions.TotalRebarHeight;

                            left2ndCurveArc.ArcTangentIntersectionPoint.X += _data.Dimensions.RebarSize * alfa2;
                        }

                        // The bar's end point gets the full one-diameter shift. So the shift grows
                        // from zero at the top to RebarSize at the welded end.
                        leftSegmentBetweenBendingAndEndBend.EndPoint.X += _data.Dimensions.RebarSize;
                    }
                }

                #region CREATE_REBAR_POLYGON_INFO

                // Unused local; the result is written straight into _ixnovanPBLoopPolygon.
                Polygon liftingLoopPolygon = new Polygon();

                // Reads the tangent intersections and end points while they are still in loop
                // coordinates, and converts its own copies. It must stay before
                // ExtractPBLoopArcAndSegments, which rewrites those shared points in place.
                ExtractRebarPolygon(originalWorkPlane, ixnovanPBLoopWorkPlane, topLeftArc, topRightArc, leftTopSegment, rightTopSegment, left1stCurveArc,
                    right1stCurveArc, left2ndCurveArc, right2ndCurveArc, leftSegmentBetweenBendings, rightSegmentBetweenBendings, 
                    leftSegmentBetweenBendingAndEndBend,
                    rightSegmentBetweenBendingAndEndBend, bottomLeftArc,
                    bottomRightArc, overlapingLengthSegment, ref _ixnovanPBLoopPolygon);

                // Fills the radius list in the same corner order as the polygon built just above.
                // The list is appended to, so it relies on Initialize having emptied it.
                ExtractRebarPolygonBendingRadius(ref _ixnovanPBLoopRebarBendingRadius);


                // Converts every arc and segment object in place to the caller's work plane and
                // lists them in route order. After this call the local variables no longer hold
                // loop-plane coordinates.
                ExtractPBLoopArcAndSegments(originalWorkPlane, ixnovanPBLoopWorkPlane, topLeftArc, topRightArc, leftTopSegment, rightTopSegment, left1stCurveArc,
                    right1stCurveArc, left2ndCurveArc, right2ndCurveArc, leftSegmentBetweenBendings, rightSegmentBetweenBendings, 
                    leftSegmentBetweenBendingAndEndBend,
                    rightSegmentBetweenBendingAndEndBend, bottomLeftArc,
                    bottomRightArc, overlapingLengthSegment, ref _ixnovanPBLoopArcAndSegments);

                // Restores the caller's plane on the success path. The same restore after the
                // catch covers failures.
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

                #endregion

                #region AUXILIAR_TO_DRAW_GEOMETRY_IN_MODEL

                // Development drawing of the construction lines. It receives the objects after
                // they were converted to the caller's work plane, and it runs after that plane has
                // been restored.
                if (_createGeometryWithBeams)
                {
                    AUXILIAR_TO_DRAW_GEOMETRY_IN_MODEL(topLeftArc, topRightArc, leftTopSegment, rightTopSegment, left1stCurveArc,
                        right1stCurveArc, left2ndCurveArc, right2ndCurveArc, leftSegmentBetweenBendings, rightSegmentBetweenBendings, 
                        leftSegmentBetweenBendingAndEndBend,
                        rightSegmentBetweenBendingAndEndBend, bottomLeftArc,
                        bottomRightArc, overlapingLengthSegment);
                }

                #endregion

            }
            catch
            {
                // Any exception from the helpers, including a null piece for an Invalid type, ends
                // here. The output fields may hold partial results.
                status = false;
            }

            // Runs on both paths, so an exception thrown after the loop plane was set still leaves
            // the caller's plane current.
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

            return status;
        }

        #endregion

        #region IXNOVAN_POLYGON_AND_ARC_INFO

        /// <summary>
        /// Appends one radius per polygon corner, as the bent inner radius of the bar rather than
        /// its centre-line radius. Bent corners use a factor times RebarSize, and top and bottom
        /// corners use EndBendingRadius. Nothing is added for an Invalid type.
        /// </summary>
        private bool ExtractRebarPolygonBendingRadius(ref ArrayList liftingLoopPolygonBendingRadius)
        {
            bool status = true;

            try
            {
                // Four corners: bottom-left, bottom-right, top-right and top-left. For example, an
                // EndBendingRadius of 64 gives 64 four times.
                if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.Straight)
                {
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.OneAdditionalBending)
                {
                    // Six corners in polygon order: bottom-left, bottom-right, right first bend,
                    // top-right, top-left, left first bend. For example, FirstCurveBendingFactor 4
                    // with RebarSize 16 gives 64 at the two bends.
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);

                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.FirstCurveBendingFactor * _data.Dimensions.RebarSize);

                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);

                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.FirstCurveBendingFactor * _data.Dimensions.RebarSize);
                    
                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.TwoAdditionalBending)
                {
                    // Eight corners. On the right side, walked upward, the second bend comes
                    // before the first; on the left side, walked downward, the first comes before
                    // the second. That is why the factors appear as second, first, then first,
                    // second.
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);

                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.SecondCurveBendingFactor * _data.Dimensions.RebarSize);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.FirstCurveBendingFactor * _data.Dimensions.RebarSize);

                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.EndBendingRadius);

                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.FirstCurveBendingFactor * _data.Dimensions.RebarSize);
                    liftingLoopPolygonBendingRadius.Add(_data.Dimensions.SecondCurveBendingFactor * _data.Dimensions.RebarSize);
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Picks the builder that matches the geometry type. Each builder converts the pieces it
        /// lists in place and adds them in route order: overlap, bottom arcs, right side bottom-up,
        /// top arcs, left side top-down. For an Invalid type the result is an empty list.
        /// </summary>
        private bool ExtractPBLoopArcAndSegments(TransformationPlane originalWorkPlane, TransformationPlane ixnovanPBLoopWorkPlane,
                                                       Common.LoopGeometryInfo.Arc topLeftArc, Common.LoopGeometryInfo.Arc topRightArc,
                                                       Common.LoopGeometryInfo.Segment leftTopSegment, Common.LoopGeometryInfo.Segment rightTopSegment,
                                                       Common.LoopGeometryInfo.Arc left1stCurveArc,
                                                       Common.LoopGeometryInfo.Arc right1stCurveArc,
                                                       Common.LoopGeometryInfo.Arc left2ndCurveArc,
                                                       Common.LoopGeometryInfo.Arc right2ndCurveArc,
                                                       Common.LoopGeometryInfo.Segment leftSegmentBetweenBendings,
                                                       Common.LoopGeometryInfo.Segment rightSegmentBetweenBendings,
                                                       Common.LoopGeometryInfo.Segment leftSegmentBetweenBendingAndEndBend,
                                                       Common.LoopGeometryInfo.Segment rightSegmentBetweenBendingAndEndBend,
                                                       Common.LoopGeometryInfo.Arc bottomLeftArc,
                                                       Common.LoopGeometryInfo.Arc bottomRightArc,
                                                       Common.LoopGeometryInfo.Segment overlapingLengthSegment,
                                                       ref ArrayList ixnovanPBLoopArcAndSegments)
        {
            bool status = true;

            try
            {
                // A fresh list replaces the field's previous list. The type-specific builder then
                // replaces it again with its own new list.
                ixnovanPBLoopArcAndSegments = new ArrayList();

                if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.Straight)
                {
                    ExtractStraightPBLoopArcAndSegments(originalWorkPlane, ixnovanPBLoopWorkPlane, overlapingLengthSegment, leftTopSegment,
                                                        rightTopSegment, bottomLeftArc, bottomRightArc, topLeftArc,
                                                        topRightArc, ref ixnovanPBLoopArcAndSegments);

                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.OneAdditionalBending)
                {
                    ExtractOneBendPBLoopArcAndSegments(originalWorkPlane, ixnovanPBLoopWorkPlane, overlapingLengthSegment, leftTopSegment,
                                                       rightTopSegment, leftSegmentBetweenBendingAndEndBend,
                                                       rightSegmentBetweenBendingAndEndBend, left1stCurveArc,
                                                       right1stCurveArc, bottomLeftArc, bottomRightArc, topLeftArc,
                                                       topRightArc, ref ixnovanPBLoopArcAndSegments);

                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.TwoAdditionalBending)
                {
                    ExtractTwoBendsPBLoopArcAndSegments(originalWorkPlane, ixnovanPBLoopWorkPlane, overlapingLengthSegment, leftTopSegment,
                                                        rightTopSegment, leftSegmentBetweenBendingAndEndBend,
                                                        rightSegmentBetweenBendingAndEndBend, leftSegmentBetweenBendings,
                                                        rightSegmentBetweenBendings, left1stCurveArc,
                                                        right1stCurveArc, bottomLeftArc, bottomRightArc, topLeftArc,
                                                        topRightArc, left2ndCurveArc, right2ndCurveArc,
                                                        ref ixnovanPBLoopArcAndSegments);
                    
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Seven items for the Straight type. Each point is converted from loop coordinates to
        /// global coordinates with the loop plane's matrix, then to the caller's local coordinates
        /// with the original plane's matrix. The objects are changed in place, so calling this
        /// twice on the same pieces would convert them twice.
        /// </summary>
        private bool ExtractStraightPBLoopArcAndSegments(TransformationPlane originalWorkPlane, TransformationPlane ixnovanPBLoopWorkPlane,
                                                       Common.LoopGeometryInfo.Segment overlapingLengthSegment,
                                                       Common.LoopGeometryInfo.Segment leftTopSegment,
                                                       Common.LoopGeometryInfo.Segment rightTopSegment,
                                                       Common.LoopGeometryInfo.Arc bottomLeftArc,
                                                       Common.LoopGeometryInfo.Arc bottomRightArc,
                                                       Common.LoopGeometryInfo.Arc topLeftArc,
                                                       Common.LoopGeometryInfo.Arc topRightArc,
                                                       ref ArrayList ixnovanStraightPBLoopArcAndSegments)
        {
            bool status = true;

            try
            {
                ixnovanStraightPBLoopArcAndSegments = new ArrayList();

                // The overlap comes first because the polygon also starts at the overlap end. Both
                // start and end points are converted.
                overlapingLengthSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(overlapingLengthSegment.StartPoint));
                overlapingLengthSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(overlapingLengthSegment.EndPoint));
                ixnovanStraightPBLoopArcAndSegments.Add(overlapingLengthSegment);

                bottomLeftArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.StartPoint));
                bottomLeftArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.ArcTangentIntersectionPoint));
                bottomLeftArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.EndPoint));
                ixnovanStraightPBLoopArcAndSegments.Add(bottomLeftArc);

                bottomRightArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.StartPoint));
                bottomRightArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.ArcTangentIntersectionPoint));
                bottomRightArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.EndPoint));
                ixnovanStraightPBLoopArcAndSegments.Add(bottomRightArc);

                // The right top segment's start is at the top arc and its end at the bottom. Its
                // direction therefore runs against the upward route order of the list.
                rightTopSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightTopSegment.StartPoint));
                rightTopSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightTopSegment.EndPoint));
                ixnovanStraightPBLoopArcAndSegments.Add(rightTopSegment);

                topRightArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.StartPoint));
                topRightArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.ArcTangentIntersectionPoint));
                topRightArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.EndPoint));
                ixnovanStraightPBLoopArcAndSegments.Add(topRightArc);

                topLeftArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.StartPoint));
                topLeftArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.ArcTangentIntersectionPoint));
                topLeftArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.EndPoint));
                ixnovanStraightPBLoopArcAndSegments.Add(topLeftArc);

                leftTopSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftTopSegment.StartPoint));
                leftTopSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftTopSegment.EndPoint));
                ixnovanStraightPBLoopArcAndSegments.Add(leftTopSegment);
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Eleven items for one extra bend. The same in-place, two-matrix conversion is used, and
        /// the right-side pieces are listed bottom-up: straight to the bottom arc, first bend, top
        /// segment.
        /// </summary>
        private bool ExtractOneBendPBLoopArcAndSegments(TransformationPlane originalWorkPlane, TransformationPlane ixnovanPBLoopWorkPlane,
                                                       Common.LoopGeometryInfo.Segment overlapingLengthSegment,
                                                       Common.LoopGeometryInfo.Segment leftTopSegment,
                                                       Common.LoopGeometryInfo.Segment rightTopSegment,
                                                       Common.LoopGeometryInfo.Segment leftSegmentBetweenBendingAndEndBend,
                                                       Common.LoopGeometryInfo.Segment rightSegmentBetweenBendingAndEndBend,
                                                       Common.LoopGeometryInfo.Arc left1stCurveArc,
                                                       Common.LoopGeometryInfo.Arc right1stCurveArc,
                                                       Common.LoopGeometryInfo.Arc bottomLeftArc,
                                                       Common.LoopGeometryInfo.Arc bottomRightArc,
                                                       Common.LoopGeometryInfo.Arc topLeftArc,
                                                       Common.LoopGeometryInfo.Arc topRightArc,
                                                       ref ArrayList ixnovanOneBendedPBLoopArcAndSegments)
        {
            bool status = true;

            try
            {
                ixnovanOneBendedPBLoopArcAndSegments = new ArrayList();

                overlapingLengthSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(overlapingLengthSegment.StartPoint));
                overlapingLengthSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(overlapingLengthSegment.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(overlapingLengthSegment);

                bottomLeftArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.StartPoint));
                bottomLeftArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.ArcTangentIntersectionPoint));
                bottomLeftArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(bottomLeftArc);

                bottomRightArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.StartPoint));
                bottomRightArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.ArcTangentIntersectionPoint));
                bottomRightArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(bottomRightArc);

                // This segment runs from the right first bend's end down to the bottom-right arc's
                // start. It comes right after the bottom arcs in the route.
                rightSegmentBetweenBendingAndEndBend.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightSegmentBetweenBendingAndEndBend.StartPoint));
                rightSegmentBetweenBendingAndEndBend.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightSegmentBetweenBendingAndEndBend.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(rightSegmentBetweenBendingAndEndBend);

                right1stCurveArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right1stCurveArc.StartPoint));
                right1stCurveArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right1stCurveArc.ArcTangentIntersectionPoint));
                right1stCurveArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right1stCurveArc.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(right1stCurveArc);

                rightTopSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightTopSegment.StartPoint));
                rightTopSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightTopSegment.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(rightTopSegment);

                topRightArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.StartPoint));
                topRightArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.ArcTangentIntersectionPoint));
                topRightArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(topRightArc);

                topLeftArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.StartPoint));
                topLeftArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.ArcTangentIntersectionPoint));
                topLeftArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(topLeftArc);

                leftTopSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftTopSegment.StartPoint));
                leftTopSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftTopSegment.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(leftTopSegment);

                left1stCurveArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left1stCurveArc.StartPoint));
                left1stCurveArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left1stCurveArc.ArcTangentIntersectionPoint));
                left1stCurveArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left1stCurveArc.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(left1stCurveArc);

                leftSegmentBetweenBendingAndEndBend.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftSegmentBetweenBendingAndEndBend.StartPoint));
                leftSegmentBetweenBendingAndEndBend.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftSegmentBetweenBendingAndEndBend.EndPoint));
                ixnovanOneBendedPBLoopArcAndSegments.Add(leftSegmentBetweenBendingAndEndBend);
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Fifteen items for two extra bends. It follows the same route as the one-bend case, with
        /// the second bends and the straight stretches between the bends added on each side.
        /// </summary>
        private bool ExtractTwoBendsPBLoopArcAndSegments(TransformationPlane originalWorkPlane, TransformationPlane ixnovanPBLoopWorkPlane,
                                                       Common.LoopGeometryInfo.Segment overlapingLengthSegment,
                                                       Common.LoopGeometryInfo.Segment leftTopSegment,
                                                       Common.LoopGeometryInfo.Segment rightTopSegment,
                                                       Common.LoopGeometryInfo.Segment leftSegmentBetweenBendingAndEndBend,
                                                       Common.LoopGeometryInfo.Segment rightSegmentBetweenBendingAndEndBend,
                                                       Common.LoopGeometryInfo.Segment leftSegmentBetweenBendings,
                                                       Common.LoopGeometryInfo.Segment rightSegmentBetweenBendings,
                                                       Common.LoopGeometryInfo.Arc left1stCurveArc,
                                                       Common.LoopGeometryInfo.Arc right1stCurveArc, 
                                                       Common.LoopGeometryInfo.Arc bottomLeftArc,
                                                       Common.LoopGeometryInfo.Arc bottomRightArc, 
                                                       Common.LoopGeometryInfo.Arc topLeftArc,
                                                       Common.LoopGeometryInfo.Arc topRightArc, 
                                                       Common.LoopGeometryInfo.Arc left2ndCurveArc,
                                                       Common.LoopGeometryInfo.Arc right2ndCurveArc,
                                                       ref ArrayList ixnovanTwoBendedPBLoopArcAndSegments)
        {
            bool status = true;

            try
            {
                ixnovanTwoBendedPBLoopArcAndSegments = new ArrayList();

                overlapingLengthSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(overlapingLengthSegment.StartPoint));
                overlapingLengthSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(overlapingLengthSegment.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(overlapingLengthSegment);

                bottomLeftArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.StartPoint));
                bottomLeftArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.ArcTangentIntersectionPoint));
                bottomLeftArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomLeftArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(bottomLeftArc);

                bottomRightArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.StartPoint));
                bottomRightArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.ArcTangentIntersectionPoint));
                bottomRightArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(bottomRightArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(bottomRightArc);

                rightSegmentBetweenBendingAndEndBend.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightSegmentBetweenBendingAndEndBend.StartPoint));
                rightSegmentBetweenBendingAndEndBend.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightSegmentBetweenBendingAndEndBend.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(rightSegmentBetweenBendingAndEndBend);

                // The right second bend comes before the right middle straight and the right first
                // bend, because the list walks up the right leg.
                right2ndCurveArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right2ndCurveArc.StartPoint));
                right2ndCurveArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right2ndCurveArc.ArcTangentIntersectionPoint));
                right2ndCurveArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right2ndCurveArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(right2ndCurveArc);

                rightSegmentBetweenBendings.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightSegmentBetweenBendings.StartPoint));
                rightSegmentBetweenBendings.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightSegmentBetweenBendings.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(rightSegmentBetweenBendings);

                right1stCurveArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right1stCurveArc.StartPoint));
                right1stCurveArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right1stCurveArc.ArcTangentIntersectionPoint));
                right1stCurveArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(right1stCurveArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(right1stCurveArc);

                rightTopSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightTopSegment.StartPoint));
                rightTopSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(rightTopSegment.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(rightTopSegment);

                topRightArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.StartPoint));
                topRightArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.ArcTangentIntersectionPoint));
                topRightArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topRightArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(topRightArc);

                topLeftArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.StartPoint));
                topLeftArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.ArcTangentIntersectionPoint));
                topLeftArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(topLeftArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(topLeftArc);

                leftTopSegment.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftTopSegment.StartPoint));
                leftTopSegment.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftTopSegment.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(leftTopSegment);

                left1stCurveArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left1stCurveArc.StartPoint));
                left1stCurveArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left1stCurveArc.ArcTangentIntersectionPoint));
                left1stCurveArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left1stCurveArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(left1stCurveArc);

                leftSegmentBetweenBendings.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftSegmentBetweenBendings.StartPoint));
                leftSegmentBetweenBendings.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftSegmentBetweenBendings.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(leftSegmentBetweenBendings);

                left2ndCurveArc.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left2ndCurveArc.StartPoint));
                left2ndCurveArc.ArcTangentIntersectionPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left2ndCurveArc.ArcTangentIntersectionPoint));
                left2ndCurveArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(left2ndCurveArc.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(left2ndCurveArc);

                leftSegmentBetweenBendingAndEndBend.StartPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftSegmentBetweenBendingAndEndBend.StartPoint));
                leftSegmentBetweenBendingAndEndBend.EndPoint = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(leftSegmentBetweenBendingAndEndBend.EndPoint));
                ixnovanTwoBendedPBLoopArcAndSegments.Add(leftSegmentBetweenBendingAndEndBend);
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Builds the bar's corner polygon from tangent intersections: for each bend, the point
        /// where its two straight legs would meet. The open ends come from the overlap end and the
        /// left leg's final end point. Points are collected in loop coordinates and converted to
        /// the caller's plane at the end. For an Invalid type the polygon stays empty.
        /// </summary>
        private bool ExtractRebarPolygon(TransformationPlane originalWorkPlane, TransformationPlane ixnovanPBLoopWorkPlane,
                                               Common.LoopGeometryInfo.Arc topLeftArc, Common.LoopGeometryInfo.Arc topRightArc,
                                               Common.LoopGeometryInfo.Segment leftTopSegment, Common.LoopGeometryInfo.Segment rightTopSegment,
                                               Common.LoopGeometryInfo.Arc left1stCurveArc,
                                               Common.LoopGeometryInfo.Arc right1stCurveArc, 
                                               Common.LoopGeometryInfo.Arc left2ndCurveArc,
                                               Common.LoopGeometryInfo.Arc right2ndCurveArc,
                                               Common.LoopGeometryInfo.Segment leftSegmentBetweenBendings,
                                               Common.LoopGeometryInfo.Segment rightSegmentBetweenBendings,
                                               Common.LoopGeometryInfo.Segment leftSegmentBetweenBendingAndEndBend,
                                               Common.LoopGeometryInfo.Segment rightSegmentBetweenBendingAndEndBend,
                                               Common.LoopGeometryInfo.Arc bottomLeftArc, Common.LoopGeometryInfo.Arc bottomRightArc,
                                               Common.LoopGeometryInfo.Segment overlapingLengthSegment,
                                               ref Polygon liftingLoopPolygon)
        {
            bool status = true;

            try
            {
                liftingLoopPolygon = new Polygon();

                // The bottom-left arc's start lies on the line from the overlap end to the
                // bottom-left corner, so it adds a point but no bend. The four real corners follow
                // it.
                if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.Straight)
                {
                    liftingLoopPolygon.Points.Add(new Point(overlapingLengthSegment.EndPoint));
                    liftingLoopPolygon.Points.Add(new Point(bottomLeftArc.StartPoint));
                    liftingLoopPolygon.Points.Add(new Point(bottomLeftArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(bottomRightArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(topRightArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(topLeftArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(leftTopSegment.EndPoint));
                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.OneAdditionalBending)
                {
                    // Eight points. They start at the overlap end, go around through six corners,
                    // and end at the left leg's last straight end. That end matches the
                    // bottom-left arc's start unless the overlap shift moved it by RebarSize.
                    liftingLoopPolygon.Points.Add(new Point(overlapingLengthSegment.EndPoint));
                    liftingLoopPolygon.Points.Add(new Point(bottomLeftArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(bottomRightArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(right1stCurveArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(topRightArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(topLeftArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(left1stCurveArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(leftSegmentBetweenBendingAndEndBend.EndPoint));
                }
                else if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.TwoAdditionalBending)
                {
                    // Ten points. Each side adds the second-bend corner next to the first-bend
                    // corner, in the order the polygon walks that side.
                    liftingLoopPolygon.Points.Add(new Point(overlapingLengthSegment.EndPoint));
                    liftingLoopPolygon.Points.Add(new Point(bottomLeftArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(bottomRightArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(right2ndCurveArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(right1stCurveArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(topRightArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(topLeftArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(left1stCurveArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(left2ndCurveArc.ArcTangentIntersectionPoint));
                    liftingLoopPolygon.Points.Add(new Point(leftSegmentBetweenBendingAndEndBend.EndPoint));
                }

                // The polygon points are new copies, so this conversion does not touch the shared
                // arc and segment objects. Those are converted separately by
                // ExtractPBLoopArcAndSegments.
                for (int i = 0; i < liftingLoopPolygon.Points.Count; ++i)
                {
                    liftingLoopPolygon.Points[i] = originalWorkPlane.TransformationMatrixToLocal.Transform(ixnovanPBLoopWorkPlane.TransformationMatrixToGlobal.Transform(liftingLoopPolygon.Points[i] as Point));
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }

        #endregion

        #region IXNOVAN_SECOND_AND_THIRD_SEGMENTS

        /// <summary>
        /// Builds the welded overlap on the left leg. It starts at the bottom-left arc's start and
        /// runs the weld overlap length away from the bottom-left corner. It resets the plane that
        /// was current when it was called, which during a calculation is the loop plane.
        /// </summary>
        private bool ExtractOverlapingLengthSegmentInformation(Point bottomLeftArcStartPoint, Point bottomLeftArcTangentIntersectionPoint,
                                                               ref Common.LoopGeometryInfo.Segment overlapingLengthSegment)
        {
            bool status = true;
            TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                overlapingLengthSegment = new Common.LoopGeometryInfo.Segment();

                double overlappingLength = 0.0;
                // The overlap length depends only on the rebar size, through
                // IxnovanLoopSpecification. If that call throws, the method returns false and the
                // overlap segment stays empty.
                IxnovanLoopSpecification.GetWeldOverlapLength(_data.Dimensions.RebarSize, ref overlappingLength);

                overlapingLengthSegment.StartPoint = new Point(bottomLeftArcStartPoint);

                // The direction points from the corner back to the arc start, up the leg.
                // Normalize scales it to the overlap length, so the end point lies that far from
                // the arc start. SegmentLength then equals the overlap length.
                Vector overlappinglengthVector = new Vector(bottomLeftArcStartPoint - bottomLeftArcTangentIntersectionPoint);
                overlappinglengthVector.Normalize(overlappingLength);
                overlapingLengthSegment.EndPoint = new Point(bottomLeftArcStartPoint) + (Point)overlappinglengthVector;

                overlapingLengthSegment.SegmentLength = Distance.PointToPoint(overlapingLengthSegment.StartPoint,
                                                                              overlapingLengthSegment.EndPoint);
            }
            catch
            {
                status = false;
            }

            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

            return status;
        }

        /// <summary>
        /// Builds both bottom corner arcs. First it places each side's tangent intersection and
        /// start point along its own incoming leg. Then it derives each end point using the other
        /// side's points. Both arcs get a 90° length on the end radius plus the half-bar offset.
        /// </summary>
        private bool ExtractBottomArcsInformation(double offsetFromArcInside, double currentBarHeight, Point leftRebarPreviousPoint,
                                                  Point leftRebarBeforePreviousPoint, Point rightRebarPreviousPoint, Point rightRebarBeforePreviousPoint,
                                                  ref Common.LoopGeometryInfo.Arc bottomLeftArc, ref Common.LoopGeometryInfo.Arc bottomRightArc)
        {
            bool status = true;

            try
            {
                bottomLeftArc = new Common.LoopGeometryInfo.Arc();
                bottomRightArc = new Common.LoopGeometryInfo.Arc();

                // The start points and tangent points of both sides must exist before either end
                // point is computed, because each end-point call reads the opposite arc's points.
                CalculateBottomArcStartAndArcTangentIntersectionPoints(currentBarHeight, leftRebarPreviousPoint,
                                                                       leftRebarBeforePreviousPoint,
                                                                       ref bottomLeftArc);

                CalculateBottomArcStartAndArcTangentIntersectionPoints(currentBarHeight, rightRebarPreviousPoint,
                                                                       rightRebarBeforePreviousPoint,
                                                                       ref bottomRightArc);

                // For the left arc the call passes the right start, the left start and the right
                // tangent point, in that order. The mirrored call below swaps the sides.
                CalculateBottomArcEndPoint(bottomRightArc.StartPoint, bottomLeftArc.StartPoint, bottomRightArc.ArcTangentIntersectionPoint,
                                           ref bottomLeftArc);

                CalculateBottomArcEndPoint(bottomLeftArc.StartPoint, bottomRightArc.StartPoint, bottomLeftArc.ArcTangentIntersectionPoint,
                                           ref bottomRightArc);

                // For example, 64 + 8 gives 72, so each bottom arc is 90/360 × 2π × 72 ≈ 113.1
                // long.
                double arcRadius = _data.Dimensions.EndBendingRadius + offsetFromArcInside;

                double arcAngle = 90.0;

                double circumference = Math.PI * arcRadius * 2.0;

                bottomLeftArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_START;
                bottomLeftArc.ArcRadius = ClassUnitConversions.ConvertToRadians(arcAngle);
                bottomLeftArc.ArcLength = arcAngle / 360.0 * circumference;
                bottomLeftArc.ArcRadius = arcRadius;

                bottomRightArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_END;
                bottomRightArc.ArcRadius = ClassUnitConversions.ConvertToRadians(arcAngle);
                bottomRightArc.ArcLength = arcAngle / 360.0 * circumference;
                bottomRightArc.ArcRadius = arcRadius;


            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Places the end point of one bottom arc one centre-line radius away from its tangent
        /// intersection. It does this in a coordinate system built by
        /// ClassCoordinateSystems.PBLoopEndBendingRotationCoordinateSystem from the three given
        /// points. The current plane is switched to that system and restored on exit, even after an
        /// exception.
        /// </summary>
        private bool CalculateBottomArcEndPoint(Point bottomLeftArcStartPoint, Point bottomRightArcStartPoint,
                                                Point bottomLeftArcTangentIntersectionPoint, ref Common.LoopGeometryInfo.Arc bottomArc)
        {
            bool status = true;
            // During a calculation this is the loop plane. The arc's points are read in it and the
            // end point is written back in it.
            TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            try
            {
                CoordinateSystem rotatedCS = new CoordinateSystem();
                // The rotated system is defined from the first start point, the second start point
                // and the tangent point given, in that order.
                ClassCoordinateSystems.PBLoopEndBendingRotationCoordinateSystem(_model, bottomLeftArcStartPoint,
                                                                                bottomRightArcStartPoint,
                                                                                bottomLeftArcTangentIntersectionPoint,
                                                                                ref rotatedCS);

                TransformationPlane rotatedTransformationPlane = new TransformationPlane(rotatedCS);

                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(rotatedTransformationPlane);

                // The 100 only sets a direction along local Y, because Normalize then rescales the
                // vector. For example, it becomes 64 + 0.5 × 16 = 72.
                Vector originalEndBendingEndpointVector = new Vector(0.0, 100.0, 0.0);
                originalEndBendingEndpointVector.Normalize(_data.Dimensions.EndBendingRadius + 0.5 * _data.Dimensions.RebarSize);

                Vector rotationVector = new Vector();
                ClassVectorOperations.RotateVector(ClassVectorOperations.RotationCoordinateEnum.Z, Math.PI / 2.0,
                    originalEndBendingEndpointVector,
                                                   ref rotationVector);

                // Re-expresses the arc's tangent intersection in the rotated system, so the
                // rotated offset vector can be added in that system's axes.
                Point startPointExpressedInRotationCoordinateSystem = rotatedTransformationPlane
                    .TransformationMatrixToLocal.Transform(originalWorkPlane
                                                               .TransformationMatrixToGlobal.Transform(
                                                                   bottomArc.ArcTangentIntersectionPoint));

                // The sum is taken in the rotated system and then converted back, through global
                // coordinates, to the loop plane.
                bottomArc.EndPoint = originalWorkPlane.TransformationMatrixToLocal
                    .Transform(rotatedTransformationPlane
                    .TransformationMatrixToGlobal.Transform(new Point(startPointExpressedInRotationCoordinateSystem) + (Point)rotationVector));

            }
            catch
            {
                status = false;
            }

            // Runs on both paths, so a failure does not leave the rotated plane current for the
            // steps that follow.
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

            return status;
        }

        /// <summary>
        /// Places one bottom corner on the extension of the incoming leg. The tangent intersection
        /// lies TotalRebarHeight − currentBarHeight beyond rebarPreviousPoint. The arc start is one
        /// centre-line radius back from that corner, toward rebarBeforePreviousPoint.
        /// </summary>
        private bool CalculateBottomArcStartAndArcTangentIntersectionPoints(double currentBarHeight, Point rebarPreviousPoint,
                                                       Point rebarBeforePreviousPoint, ref Common.LoopGeometryInfo.Arc bottomArc)
        {
            bool status = true;

            try
            {
                // The leg direction runs from the point before to the last point. For example, a
                // remaining height of 72 puts the corner 72 beyond the last point.
                Vector secondLegVector = new Vector(rebarPreviousPoint - rebarBeforePreviousPoint);
                secondLegVector.Normalize(_data.Dimensions.TotalRebarHeight - currentBarHeight);
                bottomArc.ArcTangentIntersectionPoint = new Point(rebarPreviousPoint) + (Point)secondLegVector;

                // Stepping back 64 + 8 = 72 from the corner along the leg gives the tangent point
                // where the straight part ends and the bottom arc begins.
                Vector arcStartPointVector = new Vector(rebarBeforePreviousPoint - rebarPreviousPoint);
                arcStartPointVector.Normalize(_data.Dimensions.EndBendingRadius + 0.5 * _data.Dimensions.RebarSize);
                bottomArc.StartPoint = new Point(bottomArc.ArcTangentIntersectionPoint) + (Point)arcStartPointVector;
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Builds the two straight segments that join the end of one piece to the start of the
        /// next. It copies the points, so later in-place changes to the source arcs do not move
        /// these segment ends. Lengths are measured directly between the copied points.
        /// </summary>
        private bool ExtractSegmentBetweenPointsInformation(Point leftPoint1, Point leftPoint2, Point rightPoint1, Point rightPoint2,
                                                            ref Common.LoopGeometryInfo.Segment leftSegmentBetweenPoints,
                                                            ref Common.LoopGeometryInfo.Segment rightSegmentBetweenPoints)
        {
            // Saved and restored although nothing here changes the plane. During a calculation it
            // is the loop plane.
            TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            bool status = true;

            try
            {
                leftSegmentBetweenPoints = new Common.LoopGeometryInfo.Segment();
                rightSegmentBetweenPoints = new Common.LoopGeometryInfo.Segment();

                leftSegmentBetweenPoints.StartPoint = new Point(leftPoint1);
                leftSegmentBetweenPoints.EndPoint = new Point(leftPoint2);
                leftSegmentBetweenPoints.SegmentLength = Distance.PointToPoint(leftSegmentBetweenPoints.StartPoint,
                                                                               leftSegmentBetweenPoints.EndPoint);

                rightSegmentBetweenPoints.StartPoint = new Point(rightPoint1);
                rightSegmentBetweenPoints.EndPoint = new Point(rightPoint2);
                rightSegmentBetweenPoints.SegmentLength = Distance.PointToPoint(rightSegmentBetweenPoints.StartPoint,
                                                                                rightSegmentBetweenPoints.EndPoint);
            }
            catch
            {
                status = false;
            }

            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);

            return status;
        }

        #endregion

        #region IXNOVAN_FIRST_AND_SECOND_CURVE_INFORMATION

        /// <summary>
        /// Builds the second bend on each side. Its corner is DistanceBetweenCurves beyond the
        /// first bend's corner, along the middle leg. Both arcs share the same radius, angle and
        /// length; only their positions differ.
        /// </summary>
        private bool Extract2ndCurvesArcInformation(double offsetFromArcInside, Point left1stCurveArcTangentIntersectionPoint,
                                                    Point right1stCurveArcTangentIntersectionPoint,
                                                    ref Common.LoopGeometryInfo.Arc left2ndCurveArc,
                                                    ref Common.LoopGeometryInfo.Arc right2ndCurveArc)
        {
            bool status = true;

            try
            {
                // This is the inner bend radius. For example, SecondCurveBendingFactor 4 with
                // RebarSize 16 gives 64, and 72 on the centre line.
                double secondCurveBendingRadius = _data.Dimensions.SecondCurveBendingFactor * _data.Dimensions.RebarSize;

                left2ndCurveArc = new Common.LoopGeometryInfo.Arc();
                right2ndCurveArc = new Common.LoopGeometryInfo.Arc();

                Point left2ndCurveArcStartPoint = new Point();
                Point left2ndCurveArcTangentIntersectionPoint = new Point();
                Point left2ndCurveArcEndPoint = new Point();

                // Each side is built only from its own first-bend tangent intersection. No data
                // passes between left and right.
                Calculate2ndCurveArcPoints(offsetFromArcInside, secondCurveBendingRadius, left1stCurveArcTangentIntersectionPoint,
                                           ref left2ndCurveArcStartPoint, 
                                           ref left2ndCurveArcTangentIntersectionPoint,
                                           ref left2ndCurveArcEndPoint
                                           );

                Point right2ndCurveArcStartPoint = new Point();
                Point right2ndCurveArcTangentIntersectionPoint = new Point();
                Point right2ndCurveArcEndPoint = new Point();

                Calculate2ndCurveArcPoints(offsetFromArcInside, secondCurveBendingRadius, right1stCurveArcTangentIntersectionPoint,
                                           ref right2ndCurveArcStartPoint,
                                           ref right2ndCurveArcTangentIntersectionPoint,
                                           ref right2ndCurveArcEndPoint
                                           );

                // The turned angle is π minus the interior angle between the legs. For example, an
                // interior angle of 150° turns 30°, so the arc is 30/360 × 2π × 72 ≈ 37.7 long.
                // Math.Abs keeps the length positive if the interior angle exceeds π.
                double arcRadius = secondCurveBendingRadius + offsetFromArcInside;
                double arcAngle = ClassUnitConversions.ConvertToDegrees(Math.PI - _data.Dimensions.SecondCurveAngleRadians);
                double circumference = Math.PI * arcRadius * 2.0;


                left2ndCurveArc.ArcLength = Math.Abs(arcAngle) / 360.0 * circumference;
                left2ndCurveArc.ArcRadius = arcRadius;
                left2ndCurveArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.BENDING;
                left2ndCurveArc.StartPoint = new Point(left2ndCurveArcStartPoint);
                left2ndCurveArc.ArcTangentIntersectionPoint = new Point(left2ndCurveArcTangentIntersectionPoint);
                left2ndCurveArc.EndPoint = new Point(left2ndCurveArcEndPoint);

                right2ndCurveArc.ArcLength = Math.Abs(arcAngle) / 360.0 * circumference;
                right2ndCurveArc.ArcRadius = arcRadius;
                right2ndCurveArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.BENDING;
                right2ndCurveArc.StartPoint = new Point(right2ndCurveArcStartPoint);
                right2ndCurveArc.ArcTangentIntersectionPoint = new Point(right2ndCurveArcTangentIntersectionPoint);
                right2ndCurveArc.EndPoint = new Point(right2ndCurveArcEndPoint);

            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Computes the second bend's corner, start point and end point from the first bend's
        /// corner. The start and end points each lie R·tan(turn/2) from the corner, along the
        /// incoming and outgoing legs. This is the distance from a corner to the tangent points of
        /// an arc of radius R.
        /// </summary>
        private bool Calculate2ndCurveArcPoints(double offsetFromArcInside, double secondCurveBendingRadius,
                                               Point firstCurveArcTangentIntersectionPoint,
                                               ref Point startPoint,
                                               ref Point arcTangentIntersection,
                                               ref Point endPoint)
        {
            bool status = true;

            try
            {
                // The middle-leg vector is built with length DistanceBetweenCurves along Z, then
                // rotated about X by the first interior angle to get the middle leg's direction.
                Vector thirdLegNormalVector = new Vector(0.0, 0.0, _data.Dimensions.DistanceBetweenCurves);

                Vector thirdLegVector = new Vector();
                ClassVectorOperations.RotateVector(ClassVectorOperations.RotationCoordinateEnum.X,
                                                   _data.Dimensions.FirstCurveAngleRadians, 
                                                   thirdLegNormalVector,
                                                   ref thirdLegVector);

                // The second corner sits the full DistanceBetweenCurves from the first corner. So
                // DistanceBetweenCurves is measured between tangent intersections, not between arc
                // ends.
                arcTangentIntersection = new Point(firstCurveArcTangentIntersectionPoint) + (Point)thirdLegVector;

                double arcAngle = Math.PI - _data.Dimensions.SecondCurveAngleRadians;

                // For example, R = 72 and a turn of 30° give 72 × tan 15° ≈ 19.3.
                double offDistance = Math.Abs((secondCurveBendingRadius + offsetFromArcInside) * Math.Tan(0.5 * arcAngle));

                // The vector points back along the middle leg toward the first corner. The start
                // point therefore lies 19.3 before the second corner.
                Vector startPointVector = new Vector(firstCurveArcTangentIntersectionPoint - arcTangentIntersection);
                startPointVector.Normalize(offDistance);
                startPoint = new Point(arcTangentIntersection) + (Point)startPointVector;

                Vector endPointVector = new Vector();
                // Rotating the backward leg vector about X by the second interior angle gives the
                // outgoing leg direction at the same length. Adding it to the corner gives the end
                // point.
                ClassVectorOperations.RotateVector(ClassVectorOperations.RotationCoordinateEnum.X,
                                                   _data.Dimensions.SecondCurveAngleRadians, 
                                                   startPointVector,
                                                   ref endPointVector);

                endPoint = new Point(arcTangentIntersection) + (Point)endPointVector;
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Builds the first bend on each side. The bend starts exactly at the top segment's end,
        /// its corner is directly below that point in loop Z, and its end lies on the bent leg.
        /// Both sides share the radius, the angle and the arc length computed here.
        /// </summary>
        private bool Extract1stCurvesArcInformation(double offsetFromArcInside, Point leftTopSegmentEndPoint, Point rightTopSegmentEndPoint,
                                                    ref Common.LoopGeometryInfo.Arc left1stCurveArc, ref Common.LoopGeometryInfo.Arc right1stCurveArc)
        {
            bool status = true;

            try
            {
                double firstCurveBendingRadius = _data.Dimensions.FirstCurveBendingFactor * _data.Dimensions.RebarSize;

                left1stCurveArc = new Common.LoopGeometryInfo.Arc();
                right1stCurveArc = new Common.LoopGeometryInfo.Arc();

                Point left1stCurveArcTangentIntersectionPoint = new Point();
                Point left1stCurveArcEndPoint = new Point();
                Point right1stCurveArcTangentIntersectionPoint = new Point();
                Point right1stCurveArcEndPoint = new Point();

                // Left and right results are computed together, from the two top segment ends, by
                // Calculate1stCurveArcPoints.
                Calculate1stCurveArcPoints(offsetFromArcInside, firstCurveBendingRadius, leftTopSegmentEndPoint, rightTopSegmentEndPoint,
                                           ref left1stCurveArcTangentIntersectionPoint, 
                                           ref left1stCurveArcEndPoint,
                                           ref right1stCurveArcTangentIntersectionPoint,
                                           ref right1stCurveArcEndPoint
                                           );

                double arcRadius = firstCurveBendingRadius + offsetFromArcInside;
                // For example, a FirstCurveAngleRadians of 150° in radians gives a 30° turn. With
                // radius 72 the arc is about 37.7 long.
                double arcAngle = ClassUnitConversions.ConvertToDegrees(Math.PI - _data.Dimensions.FirstCurveAngleRadians);
                double circumference = Math.PI*arcRadius*2.0;

                left1stCurveArc.ArcLength = Math.Abs(arcAngle) / 360.0 * circumference;
                left1stCurveArc.ArcRadius = arcRadius;
                left1stCurveArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.BENDING;
                // The start point is a copy of the top segment's end, so the overlap shift applied
                // later to leftTopSegment.EndPoint for the Straight type does not move this arc.
                left1stCurveArc.StartPoint = new Point(leftTopSegmentEndPoint);
                left1stCurveArc.ArcTangentIntersectionPoint = new Point(left1stCurveArcTangentIntersectionPoint);
                left1stCurveArc.EndPoint = new Point(left1stCurveArcEndPoint);

                right1stCurveArc.ArcLength = Math.Abs(arcAngle) / 360.0 * circumference;
                right1stCurveArc.ArcRadius = arcRadius;
                right1stCurveArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.BENDING;
                right1stCurveArc.StartPoint = new Point(rightTopSegmentEndPoint);
                right1stCurveArc.ArcTangentIntersectionPoint = new Point(right1stCurveArcTangentIntersectionPoint);
                right1stCurveArc.EndPoint = new Point(right1stCurveArcEndPoint);
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Places the first corner R·tan(turn/2) straight below each top segment's end. The end
        /// point lies the same distance from the corner along the bent leg. For example, R = 72 and
        /// a 30° turn give 19.3 both ways.
        /// </summary>
        private bool Calculate1stCurveArcPoints(double offsetFromArcInside, double firstCurveBendingRadius, Point leftTopSegmentEndPoint, Point rightTopSegmentEndPoint, 
                                                ref Point leftArcTangentIntersection, ref Point leftEndPoint, 
                                                ref Point rightArcTangentIntersection, ref Point rightEndPoint ) 
        {
            bool status = true;

            try
            {
                // The turn angle is measured from straight-on. An interior angle of π, meaning no
                // bend, would give a zero turn and a zero offset.
                double arcAngle = Math.PI - _data.Dimensions.FirstCurveAngleRadians;

                // Tan grows without limit as the turn nears 180°, meaning an interior angle near
                // zero. Such angles give very long offsets.
                double offDistance = Math.Abs((firstCurveBendingRadius + offsetFromArcInside)*Math.Tan(0.5*arcAngle));

                // Points down the loop's Z axis, the direction of the top segments, so each corner
                // lies in line with its straight leg.
                Vector tangentVector = new Vector(0.0,0.0,-offDistance);

                leftArcTangentIntersection = new Point(leftTopSegmentEndPoint) + (Point)tangentVector;
                rightArcTangentIntersection = new Point(rightTopSegmentEndPoint) + (Point)tangentVector;

                Vector leftArcLastPointVector = new Vector();
                // The downward vector rotated about X by minus the turn angle gives the direction
                // of the leg after the bend, at the same length. The bend therefore leaves the
                // loop's XZ plane and leans toward Y.
                ClassVectorOperations.RotateVector(ClassVectorOperations.RotationCoordinateEnum.X,
                                                   -arcAngle, tangentVector, ref leftArcLastPointVector);

                leftEndPoint = new Point(leftArcTangentIntersection) + (Point)leftArcLastPointVector;
                // The same vector serves both sides, so the two legs bend identically. They differ
                // only in their X position.
                rightEndPoint = new Point(rightArcTangentIntersection) + (Point)leftArcLastPointVector;
            }
            catch
            {
                status = false;
            }

            return status;
        }

        #endregion

        #region IXNOVAN_TOP_INFORMATION

        /// <summary>
        /// Builds the two vertical top segments from the top arcs' end points, straight down in
        /// loop Z. For the Straight type they fill the whole leg up to the bottom arc. Otherwise
        /// they cover the anchor length and the penetration, and the first bend starts where they
        /// end.
        /// </summary>
        private bool ExtractTopSegmentsInformation(Common.LoopGeometryInfo.Arc topLeftArc, Common.LoopGeometryInfo.Arc topRightArc,
                                                   ref Common.LoopGeometryInfo.Segment leftTopSegment,
                                                   ref Common.LoopGeometryInfo.Segment rightTopSegment)
        {
            bool status = true;

            try
            {
                leftTopSegment = new Common.LoopGeometryInfo.Segment();
                rightTopSegment = new Common.LoopGeometryInfo.Segment();

                Vector segmentsVector = new Vector(0.0, 0.0, 0.0);
                // The Straight drop leaves room for the two end bends within TotalRebarHeight.
                // Every other value of the type, Invalid included, uses the anchor-based drop.
                if (_ixnovanRebarGeometryType == ClassVariables.RebarGeometryTypeEnum.Straight)
                {
                    // For example, TotalRebarHeight 1000 with radius 64 and RebarSize 16 gives
                    // 1000 − 2 × 72 = 856.
                    segmentsVector.Z -= _data.Dimensions.TotalRebarHeight - 2.0 * (_data.Dimensions.EndBendingRadius + 0.5 * _data.Dimensions.RebarSize);
                }
                else
                {
                    // For example, AnchorTopLength 100 plus AnchorTopPenetration 50 gives a 150
                    // drop. A top arc ending at Z = 100 then leads to a segment end at Z = −50.
                    segmentsVector.Z -= _data.Dimensions.AnchorTopLength + _data.Dimensions.AnchorTopPenetration;
                }
                
                // The shifted top arc end is the lower end of each segment. The segment objects
                // are rebuilt below, so only these two points carry over.
                Point leftTopSegmentStartPoint = new Point(topLeftArc.EndPoint) + (Point) segmentsVector;
                leftTopSegment.StartPoint = new Point(leftTopSegmentStartPoint);

                Point rightTopSegmentStartPoint = new Point(topRightArc.EndPoint) + (Point) segmentsVector;
                rightTopSegment.StartPoint = new Point(rightTopSegmentStartPoint);

                // The final segment runs from the top arc's end down to the shifted point. Its
                // length equals the drop.
                leftTopSegment = new Common.LoopGeometryInfo.Segment();
                leftTopSegment.StartPoint = new Point(topLeftArc.EndPoint);
                leftTopSegment.EndPoint = new Point(leftTopSegmentStartPoint);
                leftTopSegment.SegmentLength = Distance.PointToPoint(leftTopSegment.StartPoint,
                                                                      leftTopSegment.EndPoint);

                rightTopSegment = new Common.LoopGeometryInfo.Segment();
                rightTopSegment.StartPoint = new Point(topRightArc.EndPoint);
                rightTopSegment.EndPoint = new Point(rightTopSegmentStartPoint);
                rightTopSegment.SegmentLength = Distance.PointToPoint(rightTopSegment.StartPoint,
                                                                      rightTopSegment.EndPoint);
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Builds the two 90° top corner arcs from CalculateTopArcPoints. Both use EndBendingRadius
        /// plus the half-bar offset as their centre-line radius. For example, 64 + 8 = 72, giving
        /// an arc length of about 113.1.
        /// </summary>
        private bool ExtractTopArcsInformation(double offsetFromArcInside, ref Common.LoopGeometryInfo.Arc topLeftArc, ref Common.LoopGeometryInfo.Arc topRightArc)
        {
            bool status = true;

            try
            {
                double topBendingRadius = _data.Dimensions.EndBendingRadius;

                topLeftArc = new Common.LoopGeometryInfo.Arc();
                topRightArc = new Common.LoopGeometryInfo.Arc();

                Point leftArcStartPoint = new Point();
                Point leftArcTangentIntersectionPoint = new Point();
                Point leftArcEndPoint = new Point();

                Point rightArcStartPoint = new Point();
                Point rightArcTangentIntersectionPoint = new Point();
                Point rightArcEndPoint = new Point();

                CalculateTopArcPoints(offsetFromArcInside, topBendingRadius, ref leftArcStartPoint,
                                      ref leftArcTangentIntersectionPoint,
                                      ref leftArcEndPoint, ref rightArcStartPoint,
                                      ref rightArcTangentIntersectionPoint,
                                      ref rightArcEndPoint);

                // These radius and length values are shared by both top arcs. The bottom arcs in
                // ExtractBottomArcsInformation use the same values.
                double arcRadius = topBendingRadius + offsetFromArcInside;
                double arcAngle = 90.0;
                double circumference = Math.PI*arcRadius*2.0;

                // The left arc is tagged COMBINED_START and the right one COMBINED_END. The bottom
                // arcs get the same pair of tags.
                topLeftArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_START;
                topLeftArc.StartPoint = new Point(leftArcStartPoint);
                topLeftArc.ArcTangentIntersectionPoint = new Point(leftArcTangentIntersectionPoint);
                topLeftArc.EndPoint = new Point(leftArcEndPoint);
                topLeftArc.ArcRadius = ClassUnitConversions.ConvertToRadians(arcAngle);
                topLeftArc.ArcLength = arcAngle/360.0*circumference;
                topLeftArc.ArcRadius = arcRadius;

                topRightArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_END;
                topRightArc.StartPoint = new Point(rightArcStartPoint);
                topRightArc.ArcTangentIntersectionPoint = new Point(rightArcTangentIntersectionPoint);
                topRightArc.EndPoint = new Point(rightArcEndPoint);
                topRightArc.ArcRadius = ClassUnitConversions.ConvertToRadians(arcAngle);
                topRightArc.ArcLength = arcAngle/360.0*circumference;
                topRightArc.ArcRadius = arcRadius;
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Lays out the top of the loop in loop coordinates. Both arcs start on the Z axis at
        /// AnchorTopLength + R, with their corners R to either side in X, and they end R below
        /// their corners. For example, R = 72 and AnchorTopLength = 100 put the corners at (±72, 0,
        /// 172) and the ends at (±72, 0, 100).
        /// </summary>
        private bool CalculateTopArcPoints(double offsetFromArcInside, double topBendingRadius,
                                           ref Point leftStartPoint,
                                           ref Point leftArcTangentIntersectionPoint, ref Point leftEndPoint,
                                           ref Point rightStartPoint,
                                           ref Point rightArcTangentIntersectionPoint, ref Point rightEndPoint)
        {
            bool status = true;

            try
            {
                // Calculate left curve info
                leftArcTangentIntersectionPoint = new Point(0.0, 0.0, 0.0);
                // The "left" corner is placed at positive X and the "right" corner at negative X
                // in the loop system.
                leftArcTangentIntersectionPoint.X += topBendingRadius + offsetFromArcInside; 
                leftArcTangentIntersectionPoint.Z += _data.Dimensions.AnchorTopLength + topBendingRadius + offsetFromArcInside;

                leftStartPoint = new Point(leftArcTangentIntersectionPoint);
                leftStartPoint.X -= topBendingRadius + offsetFromArcInside; 

                leftEndPoint = new Point(leftArcTangentIntersectionPoint);
                leftEndPoint.Z -= topBendingRadius + offsetFromArcInside; 

                // Calculate right curve info
                rightArcTangentIntersectionPoint = new Point(0.0, 0.0, 0.0);
                // Mirror of the left corner across the Z axis. So the centre-line distance between
                // the legs is 2R, for example 144.
                rightArcTangentIntersectionPoint.X -= topBendingRadius + offsetFromArcInside; 
                rightArcTangentIntersectionPoint.Z += _data.Dimensions.AnchorTopLength + topBendingRadius + offsetFromArcInside;

                rightStartPoint = new Point(rightArcTangentIntersectionPoint);
                rightStartPoint.X += topBendingRadius + offsetFromArcInside; 

                rightEndPoint = new Point(rightArcTangentIntersectionPoint);
                rightEndPoint.Z -= topBendingRadius + offsetFromArcInside; 
            }
            catch
            {
                status = false;
            }

            return status;
        }

        #endregion

        #region AUXILIAR_METHODS

        /// <summary>
        /// Classifies the loop from the two bend angles, using exact comparison with zero. Both
        /// non-zero gives TwoAdditionalBending, only the first gives OneAdditionalBending, neither
        /// gives Straight. A second angle without a first is Invalid.
        /// </summary>
        public bool GetIxnovanRebarGeometryType(ref ClassVariables.RebarGeometryTypeEnum ixnovanRebarGeometryType)
        {
            bool status = true;
            try
            {
                // A non-zero first angle alone decides whether the leg has extra bends. The second
                // angle only picks between one and two bends.
                if (_data.Dimensions.FirstCurveAngleRadians != 0)
                {
                    if (_data.Dimensions.SecondCurveAngleRadians != 0)
                    {
                        ixnovanRebarGeometryType = ClassVariables.RebarGeometryTypeEnum.TwoAdditionalBending;
                    }
                    else
                    {
                        ixnovanRebarGeometryType = ClassVariables.RebarGeometryTypeEnum.OneAdditionalBending;
                    }
                }
                else
                {
                    // A second bend cannot exist without a first. That combination is marked
                    // Invalid, and CalculateIxnovanPBLoopGeometry then returns false.
                    if (_data.Dimensions.SecondCurveAngleRadians == 0)
                    {
                        ixnovanRebarGeometryType = ClassVariables.RebarGeometryTypeEnum.Straight;
                    }
                    else
                    {
                        ixnovanRebarGeometryType = ClassVariables.RebarGeometryTypeEnum.Invalid;
                    }
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Development aid that draws construction lines as auxiliary beams through
        /// ClassDevelopmentHelper.CreateAuxiliarBeam, each with its own class string. Each pair of
        /// pieces is drawn only when both are non-null, so the pieces a type does not use are
        /// skipped.
        /// </summary>
        private bool AUXILIAR_TO_DRAW_GEOMETRY_IN_MODEL(Common.LoopGeometryInfo.Arc topLeftArc, Common.LoopGeometryInfo.Arc topRightArc,
                                                        Common.LoopGeometryInfo.Segment leftTopSegment, Common.LoopGeometryInfo.Segment rightTopSegment,
                                                        Common.LoopGeometryInfo.Arc left1stCurveArc,
                                                        Common.LoopGeometryInfo.Arc right1stCurveArc,
                                                        Common.LoopGeometryInfo.Arc left2ndCurveArc,
                                                        Common.LoopGeometryInfo.Arc right2ndCurveArc,
                                                        Common.LoopGeometryInfo.Segment leftSegmentBetweenBendings,
                                                        Common.LoopGeometryInfo.Segment rightSegmentBetweenBendings,
                                                        Common.LoopGeometryInfo.Segment leftSegmentBetweenBendingAndEndBend,
                                                        Common.LoopGeometryInfo.Segment rightSegmentBetweenBendingAndEndBend,
                                                        Common.LoopGeometryInfo.Arc bottomLeftArc,
                                                        Common.LoopGeometryInfo.Arc bottomRightArc, 
                                                        Common.LoopGeometryInfo.Segment overlapingLengthSegment)
        {
            bool status = true;

            try
            {
                // For each arc, two lines are drawn from the tangent intersection, one to the
                // start point and one to the end point.
                if ((topLeftArc != null) && (topRightArc != null))
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(topLeftArc.ArcTangentIntersectionPoint, topLeftArc.StartPoint, "2");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(topRightArc.ArcTangentIntersectionPoint, topRightArc.StartPoint, "3");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(topRightArc.ArcTangentIntersectionPoint, topRightArc.EndPoint, "4");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(topLeftArc.ArcTangentIntersectionPoint, topLeftArc.EndPoint, "4");
                }

                if ((leftTopSegment != null) && (rightTopSegment != null))
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(leftTopSegment.StartPoint, leftTopSegment.EndPoint, "3");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(rightTopSegment.StartPoint, rightTopSegment.EndPoint, "2");
                }

                if ((left1stCurveArc != null) && (right1stCurveArc != null))
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(left1stCurveArc.ArcTangentIntersectionPoint, left1stCurveArc.StartPoint, "2");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(right1stCurveArc.ArcTangentIntersectionPoint, right1stCurveArc.StartPoint, "3");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(right1stCurveArc.ArcTangentIntersectionPoint, right1stCurveArc.EndPoint, "4");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(left1stCurveArc.ArcTangentIntersectionPoint, left1stCurveArc.EndPoint, "4");
                }

                if ((left2ndCurveArc != null) && (right2ndCurveArc != null))
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(left2ndCurveArc.ArcTangentIntersectionPoint, left2ndCurveArc.StartPoint, "2");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(right2ndCurveArc.ArcTangentIntersectionPoint, right2ndCurveArc.StartPoint, "3");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(right2ndCurveArc.ArcTangentIntersectionPoint, right2ndCurveArc.EndPoint, "4");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(left2ndCurveArc.ArcTangentIntersectionPoint, left2ndCurveArc.EndPoint, "4");
                }

                if ((leftSegmentBetweenBendings != null) && (rightSegmentBetweenBendings != null) )
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(leftSegmentBetweenBendings.StartPoint, leftSegmentBetweenBendings.EndPoint, "3");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(rightSegmentBetweenBendings.StartPoint, rightSegmentBetweenBendings.EndPoint, "2");
                }

                if ((leftSegmentBetweenBendingAndEndBend != null) && (rightSegmentBetweenBendingAndEndBend != null))
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(leftSegmentBetweenBendingAndEndBend.StartPoint, leftSegmentBetweenBendingAndEndBend.EndPoint, "3");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(rightSegmentBetweenBendingAndEndBend.StartPoint, rightSegmentBetweenBendingAndEndBend.EndPoint, "2");
                }

                if ((bottomLeftArc != null) && (bottomRightArc != null))
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(bottomLeftArc.ArcTangentIntersectionPoint, bottomLeftArc.StartPoint, "2");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(bottomRightArc.ArcTangentIntersectionPoint, bottomRightArc.StartPoint, "3");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(bottomRightArc.ArcTangentIntersectionPoint, bottomRightArc.EndPoint, "4");
                    ClassDevelopmentHelper.CreateAuxiliarBeam(bottomLeftArc.ArcTangentIntersectionPoint, bottomLeftArc.EndPoint, "4");
                }

                // The overlap is drawn on its own, with a class string no other piece uses.
                if (overlapingLengthSegment != null)
                {
                    ClassDevelopmentHelper.CreateAuxiliarBeam(overlapingLengthSegment.StartPoint, overlapingLengthSegment.EndPoint, "5");
                }
            }
            catch
            {
                status = false;
            }

            return status;
        }
        #endregion
    }
}
