/*
 * Computes the centre line of a bent round-bar lifting loop in a local frame built from three
 * picked points. It yields a ten-point corner polygon, one bending radius for each interior
 * corner, and a two-point polygon for a horizontal bar across the loop.
 * CalculateLiftingLoopGeometry is the single entry point. It makes the local frame the current
 * work plane, then builds the top arcs, the side arcs from them, the skew legs, a height check,
 * and finally the bottom bends, straight legs and hooks from the side arcs. Each arc is stored as
 * start point, tangent-intersection corner and end point. The polygons are moved back into the
 * caller's work plane, which is restored before the method returns.
 */
using System;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using System.Windows.Forms;
using UnitConversions = Common.UnitConversions;
using VectorOperations = Common.VectorOperations;

namespace PelveRel
{
    /// <summary>
    /// Keeps the model and input data given at construction, plus three results that
    /// CalculateLiftingLoopGeometry fills; the properties return the empty collections made by the
    /// constructor until that method has run.
    /// </summary>
    class RennoLinGeometry
    {
        /// <summary>
        /// Its work plane handler is switched to the local frame during a calculation and set back
        /// afterwards.
        /// </summary>
        private Model _model;
        /// <summary>
        /// Supplies the picked points and every dimension used here: bar size, the three bending
        /// radii, rebar height and width, offset from top and top opening angle.
        /// </summary>
        private RennoLinGeometryData _data;

        /// <summary>
        /// Corner points of the loop centre line in the caller's work plane; ExtractRebarPolygon
        /// replaces it with a new Polygon on each calculation.
        /// </summary>
        private Polygon _liftingLoopPolygon;
        /// <summary>
        /// One radius per interior corner of the loop polygon, in the same order: eight entries for
        /// its ten points.
        /// </summary>
        private System.Collections.ArrayList _liftingLoopPolygonBendingRadius;
        /// <summary>
        /// Bottom ends of the two side arcs, in the caller's work plane.
        /// </summary>
        private Polygon _liftingLoopHorizontalBarPolygon;
        /// <summary>
        /// When true, the calculation also draws every computed piece into the model; the
        /// constructor sets it to false.
        /// </summary>
        private bool _developmentMode;

        public Polygon LiftingLoopPolygon
        {
            get { return _liftingLoopPolygon; }
        }
        public System.Collections.ArrayList LiftingLoopPolygonBendingRadius
        {
            get { return _liftingLoopPolygonBendingRadius; }
        } 
        public Polygon LiftingLoopHorizontalBarPolygon
        {
            get { return _liftingLoopHorizontalBarPolygon; }
        }

        /// <summary>
        /// Only stores the inputs and creates empty results; no geometry exists until
        /// CalculateLiftingLoopGeometry is called.
        /// </summary>
        public RennoLinGeometry(Model model, RennoLinGeometryData data)
        {
            _model = model;
            _data = data;
            _liftingLoopPolygon = new Polygon();
            _liftingLoopHorizontalBarPolygon = new Polygon();
            _liftingLoopPolygonBendingRadius = new System.Collections.ArrayList();
            _developmentMode = false;
        }

        /// <summary>
        /// Returns false if any step throws or the rebar height check fails. The result properties
        /// hold whatever the steps managed to produce.
        /// </summary>
        public bool CalculateLiftingLoopGeometry()
        {
            // Saved first so that the line after the try/catch can put the user's work plane back,
            // even after an exception.
            TransformationPlane originalWorkPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            bool success = true;
            try
            {
                //Create LocalCoordinatesSystem plane and make it work plane
                CoordinateSystem coordinateSystem = new CoordinateSystem();
                // Every later coordinate is measured in this frame, such as Z below the top of the
                // part or Y across the loop width.
                Common.CoordinateSystems.CreatePluginCoordinateSystem(_model, _data.Inputs.FirstPickedPoint, _data.Inputs.SecondPickedPoint, _data.Inputs.ThirdPickedPoint, ref coordinateSystem);
                TransformationPlane pluginWorkPlane = new TransformationPlane(coordinateSystem);
                // While this plane is current, helper beams drawn in development mode are placed
                // by these local coordinates.
                _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(pluginWorkPlane);

                // TopArcs Information
                Common.LoopGeometryInfo.Arc leftTopArc = null;
                Common.LoopGeometryInfo.Arc rightTopArc = null;
                // On bools, &= evaluates both sides without short-circuit, so later steps still
                // run after a failure; the flag only records that something failed.
                success &= ExtractTopArcsInformation(ref leftTopArc, ref rightTopArc);

                // SideArcs Information
                Common.LoopGeometryInfo.Arc leftSideArc = null;
                Common.LoopGeometryInfo.Arc rightSideArc = null;
                // Side arcs are found by extending the straight leg that leaves each top arc, so
                // the top arcs must exist first.
                success &= ExtractSideArcsInformation(leftTopArc, rightTopArc, ref leftSideArc, ref rightSideArc);

                // TopSkewSegment Information
                Common.LoopGeometryInfo.Segment leftTopSkewSegment = null;
                // The skew legs join each top arc end to its side arc start; here they only feed
                // the development drawing.
                success &= ExtractTopSkewSegmentInformation(leftTopArc, leftSideArc, ref leftTopSkewSegment);
                Common.LoopGeometryInfo.Segment rightTopSkewSegment = null;
                success &= ExtractTopSkewSegmentInformation(rightTopArc, rightSideArc, ref rightTopSkewSegment);

                // Check if it is possible to create that much of rebar
                bool possibleToCreateRebar = false;
                // Both an exception in the check and a negative answer clear success.
                success &= IsItPossibleToCreateRebar(leftSideArc, ref possibleToCreateRebar);
                success &= possibleToCreateRebar;

                // EndBending Information
                Common.LoopGeometryInfo.Arc leftInnerEndBendingArc = null;
                Common.LoopGeometryInfo.Arc leftOuterEndBendingArc = null;
                Common.LoopGeometryInfo.Arc rightInnerEndBendingArc = null;
                Common.LoopGeometryInfo.Arc rightOuterEndBendingArc = null;
                Common.LoopGeometryInfo.Segment leftEndHookSegment = null;
                Common.LoopGeometryInfo.Segment rightEndHookSegment = null;
                Common.LoopGeometryInfo.Segment leftSegmentBetweenSideAndEndBend = null;
                Common.LoopGeometryInfo.Segment rightSegmentBetweenSideAndEndBend = null;
                // When the height check fails, the bottom bends, hooks and straight legs stay
                // null. ExtractRebarPolygon then throws on them and leaves an empty loop polygon.
                if (possibleToCreateRebar)
                {
                    // Bottom bends depend only on the side arc end point and the dimensions.
                    success &= ExtractEndBendingArcInformation(leftSideArc, ref leftInnerEndBendingArc, ref leftOuterEndBendingArc);
                    success &= ExtractEndBendingArcInformation(rightSideArc, ref rightInnerEndBendingArc, ref rightOuterEndBendingArc);
                    // Needs the inner bend's start point, so it must run after
                    // ExtractEndBendingArcInformation.
                    success &= ExtractSegmentBetweenSideAndEndBendInformation(leftSideArc, leftInnerEndBendingArc, ref leftSegmentBetweenSideAndEndBend);
                    success &= ExtractSegmentBetweenSideAndEndBendInformation(rightSideArc, rightInnerEndBendingArc, ref rightSegmentBetweenSideAndEndBend);
                    // The hook direction comes from the outer bend's last leg, so this also
                    // follows the end bending step.
                    success &= ExtractEndHookSegmentInformation(leftOuterEndBendingArc, ref leftEndHookSegment);
                    success &= ExtractEndHookSegmentInformation(rightOuterEndBendingArc, ref rightEndHookSegment);
                }

                success &= ExtractRebarPolygon(originalWorkPlane, pluginWorkPlane, leftTopArc, rightTopArc, leftSideArc, rightSideArc, leftInnerEndBendingArc, leftOuterEndBendingArc, rightInnerEndBendingArc, rightOuterEndBendingArc, leftEndHookSegment, rightEndHookSegment, ref _liftingLoopPolygon);
                // The radius list is independent of the geometry, but its order must match the
                // corner order written by ExtractRebarPolygon.
                success &= ExtractRebarPolygonBendingRadius(ref _liftingLoopPolygonBendingRadius);
                // Uses only the side arcs, so this polygon is still filled when the height check
                // has failed.
                success &= ExtractHorizontalRebarPolygon(originalWorkPlane, pluginWorkPlane, leftSideArc, rightSideArc, ref _liftingLoopHorizontalBarPolygon);

                if (_developmentMode)
                {
                    AUXILIAR_TO_DRAW_GEOMETRY_IN_MODEL(leftTopArc, rightTopArc, leftSideArc, rightSideArc, leftTopSkewSegment, rightTopSkewSegment, leftInnerEndBendingArc, leftOuterEndBendingArc, rightInnerEndBendingArc, rightOuterEndBendingArc, leftEndHookSegment, rightEndHookSegment, leftSegmentBetweenSideAndEndBend, rightSegmentBetweenSideAndEndBend);
                }
            }
            catch
            {
                // Any exception in the steps above is reported only as false; the work plane reset
                // below runs in every case because it sits outside the try.
                success = false;
            }

            // Restores the plane saved at the start, so callers and later model operations see
            // their own coordinates again.
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalWorkPlane);
            return success;
        }
        /// <summary>
        /// Appends the bottom ends of the left and right side arcs, where the legs have turned
        /// vertical. Each point is converted from the local frame to global and then into the
        /// caller's saved plane. Points are added to the existing polygon, not to a new one.
        /// </summary>
        private bool ExtractHorizontalRebarPolygon(TransformationPlane originalWorkPlane, TransformationPlane pluginWorkPlane, Common.LoopGeometryInfo.Arc leftSideArc, Common.LoopGeometryInfo.Arc rightSideArc, ref Polygon liftingLoopHorizontalBarPolygon)
        {
            bool success = true;
            try
            {
                liftingLoopHorizontalBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(leftSideArc.EndPoint)));
                liftingLoopHorizontalBarPolygon.Points.Add(originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(rightSideArc.EndPoint)));
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Creates a new list with eight radii. They follow the corners of the loop polygon after
        /// its first point: left outer bend, left inner bend, left side, left top, right top, right
        /// side, right inner bend, right outer bend. That gives bottom, bottom, side, top, top,
        /// side, bottom, bottom. The two hook tips at either end of the polygon are not corners and
        /// get no entry.
        /// </summary>
        private bool ExtractRebarPolygonBendingRadius(ref System.Collections.ArrayList liftingLoopPolygonBendingRadius)
        {
            bool success = true;
            try
            {
                liftingLoopPolygonBendingRadius = new System.Collections.ArrayList();
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.BottomBendingRadius);
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.BottomBendingRadius);
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.SideBendingRadius);
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.TopBendingRadius);
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.TopBendingRadius);
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.SideBendingRadius);
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.BottomBendingRadius);
                liftingLoopPolygonBendingRadius.Add(_data.Dimensions.BottomBendingRadius);
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Describes the loop as straight legs meeting at the tangent-intersection corner of each
        /// bend. It runs from the left hook tip through every corner to the right hook tip, ten
        /// points in all. The curved bends themselves are left to the radius list.
        /// </summary>
        private bool ExtractRebarPolygon(TransformationPlane originalWorkPlane, TransformationPlane pluginWorkPlane, Common.LoopGeometryInfo.Arc leftTopArc, Common.LoopGeometryInfo.Arc rightTopArc, Common.LoopGeometryInfo.Arc leftSideArc, Common.LoopGeometryInfo.Arc rightSideArc, Common.LoopGeometryInfo.Arc leftInnerEndBendingArc, Common.LoopGeometryInfo.Arc leftOuterEndBendingArc, Common.LoopGeometryInfo.Arc rightInnerEndBendingArc, Common.LoopGeometryInfo.Arc rightOuterEndBendingArc, Common.LoopGeometryInfo.Segment leftEndHookSegment, Common.LoopGeometryInfo.Segment rightEndHookSegment, ref Polygon liftingLoopPolygon)
        {
            bool success = true;
            try
            {
                // Replaces the polygon behind the ref, which is the class field when called from
                // CalculateLiftingLoopGeometry.
                liftingLoopPolygon = new Polygon();
                // If the end parts were not built, this first access throws, so the method returns
                // false with the new polygon still empty.
                liftingLoopPolygon.Points.Add(new Point(leftEndHookSegment.EndPoint));
                liftingLoopPolygon.Points.Add(new Point(leftOuterEndBendingArc.ArcTangentIntersectionPoint));
                liftingLoopPolygon.Points.Add(new Point(leftInnerEndBendingArc.ArcTangentIntersectionPoint));
                liftingLoopPolygon.Points.Add(new Point(leftSideArc.ArcTangentIntersectionPoint));
                // The two top arcs share their start point at the crown, which is not a corner of
                // the straight legs; only their two tangent corners enter the polygon.
                liftingLoopPolygon.Points.Add(new Point(leftTopArc.ArcTangentIntersectionPoint));
                liftingLoopPolygon.Points.Add(new Point(rightTopArc.ArcTangentIntersectionPoint));
                liftingLoopPolygon.Points.Add(new Point(rightSideArc.ArcTangentIntersectionPoint));
                liftingLoopPolygon.Points.Add(new Point(rightInnerEndBendingArc.ArcTangentIntersectionPoint));
                liftingLoopPolygon.Points.Add(new Point(rightOuterEndBendingArc.ArcTangentIntersectionPoint));
                liftingLoopPolygon.Points.Add(new Point(rightEndHookSegment.EndPoint));
                // Points go from the local frame to global through the plugin plane, then into the
                // caller's plane, because that plane is current again once the calculation ends.
                // The cast is needed because Points holds untyped entries.
                for (int i = 0; i < liftingLoopPolygon.Points.Count; i++)
                {
                    liftingLoopPolygon.Points[i] = originalWorkPlane.TransformationMatrixToLocal.Transform(pluginWorkPlane.TransformationMatrixToGlobal.Transform(liftingLoopPolygon.Points[i] as Point));
                }
            }
            catch
            {
                success = false;
            }

            return success;
        }
        /// <summary>
        /// Builds the straight vertical leg from the side arc end down to the inner bottom bend
        /// start. Both points share X and Y, so the length is their height difference. That
        /// difference is not negative once the height check has passed.
        /// </summary>
        private bool ExtractSegmentBetweenSideAndEndBendInformation(Common.LoopGeometryInfo.Arc sideArc, Common.LoopGeometryInfo.Arc innerEndBending, ref Common.LoopGeometryInfo.Segment segmentBetweenSideAndEndBend)
        {
            TransformationPlane currentTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            bool success = true;
            try
            {
                segmentBetweenSideAndEndBend = new Common.LoopGeometryInfo.Segment();
                segmentBetweenSideAndEndBend.StartPoint = new Point(sideArc.EndPoint);
                segmentBetweenSideAndEndBend.EndPoint = new Point(innerEndBending.StartPoint);
                segmentBetweenSideAndEndBend.SegmentLength = Tekla.Structures.Geometry3d.Distance.PointToPoint(segmentBetweenSideAndEndBend.StartPoint, segmentBetweenSideAndEndBend.EndPoint);

            }
            catch
            {
                success = false;
            }


            return success;
        }
        /// <summary>
        /// Builds the final straight hook from the outer bottom bend end, continuing that bend's
        /// last leg in the same direction.
        /// </summary>
        private bool ExtractEndHookSegmentInformation(Common.LoopGeometryInfo.Arc outerEndBending, ref Common.LoopGeometryInfo.Segment endHookSegment)
        {
            TransformationPlane currentTransformationPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            bool success = true;
            try
            {
                endHookSegment = new Common.LoopGeometryInfo.Segment();
                // Points from the outer bend corner to its end, which lies one radius straight
                // above it, so the hook runs upward in local Z.
                Tekla.Structures.Geometry3d.Vector tempVector = new Vector(outerEndBending.EndPoint - outerEndBending.ArcTangentIntersectionPoint);
                // The hook is five bar sizes long; for example, a 12 bar gives a 60 hook.
                double endHookLength = 5.0 * _data.Dimensions.RoundBarSize;
                endHookSegment.SegmentLength = endHookLength;
                // Scales the direction to the hook length so that adding it to the start gives the
                // tip.
                tempVector.Normalize(endHookSegment.SegmentLength);
                endHookSegment.StartPoint = new Point(outerEndBending.EndPoint);
                endHookSegment.EndPoint = new Point(outerEndBending.EndPoint) + (Point)tempVector;

            }
            catch
            {
                success = false;
            }


            return success;
        }
        /// <summary>
        /// Both bottom bends use the bar-centre radius, BottomBendingRadius plus half a bar. Their
        /// recorded length is a fixed 45 degrees of that circle. For example, radius 20 with bar 12
        /// gives 26, and 2·π·26·45/360 ≈ 20.4.
        /// </summary>
        private bool ExtractEndBendingArcInformation(Common.LoopGeometryInfo.Arc sideArc, ref Common.LoopGeometryInfo.Arc innerEndBendingArc, ref Common.LoopGeometryInfo.Arc outerEndBendingArc)
        {
            bool success = true;
            try
            {
                innerEndBendingArc = new Common.LoopGeometryInfo.Arc();
                outerEndBendingArc = new Common.LoopGeometryInfo.Arc();
                Point innerStartPoint = new Point();
                Point innerArcTangentIntersectionPoint = new Point();
                Point innerEndPoint = new Point();
                Point outerStartPoint = new Point();
                Point outerArcTangentIntersectionPoint = new Point();
                Point outerEndPoint = new Point();
                CalculateBottomArcPoints(sideArc, ref innerStartPoint, ref innerArcTangentIntersectionPoint, ref innerEndPoint, ref outerStartPoint, ref outerArcTangentIntersectionPoint, ref outerEndPoint);

                double bendingRadius = _data.Dimensions.BottomBendingRadius;
                double radiusToRebarCenter = bendingRadius + (0.5 * _data.Dimensions.RoundBarSize);
                double angle = 45.0;
                double circumference = Math.PI * radiusToRebarCenter * 2.0; ;

                innerEndBendingArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_END;
                innerEndBendingArc.StartPoint = new Point(innerStartPoint);
                innerEndBendingArc.ArcTangentIntersectionPoint = new Point(innerArcTangentIntersectionPoint);
                innerEndBendingArc.EndPoint = new Point(innerEndPoint);
                innerEndBendingArc.ArcRadius = UnitConversions.ConvertToRadians(angle);
                innerEndBendingArc.ArcLength = (angle / 360.0) * circumference;
                innerEndBendingArc.ArcRadius = radiusToRebarCenter;

                outerEndBendingArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_END;
                outerEndBendingArc.StartPoint = new Point(outerStartPoint);
                outerEndBendingArc.ArcTangentIntersectionPoint = new Point(outerArcTangentIntersectionPoint);
                outerEndBendingArc.EndPoint = new Point(outerEndPoint);
                outerEndBendingArc.ArcRadius = UnitConversions.ConvertToRadians(angle);
                outerEndBendingArc.ArcLength = (angle / 360.0) * circumference;
                outerEndBendingArc.ArcRadius = radiusToRebarCenter;
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Builds both bottom bends from the side arc end. The inner corner lies straight below
        /// that end, on the bottom bar centre line. The inner bend runs from one radius above that
        /// corner to the point X = one radius. The outer bend starts there, has its corner one more
        /// radius along X, and ends one radius above that corner. So the bar goes down, runs along
        /// X, and turns back up, with every leg one centre-line radius long.
        /// </summary>
        private bool CalculateBottomArcPoints(Common.LoopGeometryInfo.Arc sideArc, ref Point innerStartPoint, ref Point innerArcTangentIntersectionPoint, ref Point innerEndPoint, ref Point outerStartPoint, ref Point outerArcTangentIntersectionPoint, ref Point outerEndPoint)
        {
            bool success = true;
            try
            {
                //This should match: innerStartPoint -> innerArcTangentIntersectionPoint -> innerEndPoint
                //                   outerStartPoint -> outerArcTangentIntersectionPoint -> outerEndPoint
                double bendingRadius = _data.Dimensions.BottomBendingRadius;
                innerArcTangentIntersectionPoint = new Point(sideArc.EndPoint);
                // Height 100, offset 20 and bar 12 put the bottom centre line at Z = -120 + 6 =
                // -114.
                innerArcTangentIntersectionPoint.Z = -(_data.Dimensions.RebarHeight + _data.Dimensions.RebarOffsetFromTop) + (0.5 * _data.Dimensions.RoundBarSize);

                innerEndPoint = new Point(innerArcTangentIntersectionPoint);
                // X is set outright rather than offset from the corner. With bottom radius 20 and
                // bar 12, it becomes 26.
                innerEndPoint.X = bendingRadius + (0.5 * _data.Dimensions.RoundBarSize);

                innerStartPoint = new Point(innerArcTangentIntersectionPoint);
                // With the same numbers, the inner bend starts at Z = -114 + 26 = -88.
                innerStartPoint.Z += bendingRadius + (0.5 * _data.Dimensions.RoundBarSize);

                outerStartPoint = new Point(innerEndPoint);

                outerArcTangentIntersectionPoint = new Point(outerStartPoint);
                // The outer corner lies at X = 26 + 26 = 52 in the same example.
                outerArcTangentIntersectionPoint.X += bendingRadius + (0.5 * _data.Dimensions.RoundBarSize);

                outerEndPoint = new Point(outerArcTangentIntersectionPoint);
                // The outer bend ends one radius above its corner, at Z = -88 in the example,
                // which sets the upward hook direction.
                outerEndPoint.Z += bendingRadius + (0.5 * _data.Dimensions.RoundBarSize);
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Sets possibleToCreateRebar to whether the vertical side legs reach low enough above the
        /// bottom to leave room for the inner bottom bend. The return value reports only
        /// exceptions, not the answer.
        /// </summary>
        private bool IsItPossibleToCreateRebar(Common.LoopGeometryInfo.Arc sideArc, ref bool possibleToCreateRebar)
        {
            bool success = true;
            try
            {
                // Z of the bottom limit, below the top by the rebar height plus the top offset;
                // with height 100 and offset 20 it is -120.
                double smallestWorkingHeight = -(_data.Dimensions.RebarHeight + _data.Dimensions.RebarOffsetFromTop);
                double largestBendingRadiusLine = _data.Dimensions.BottomBendingRadius + _data.Dimensions.RoundBarSize; //_data.Dimensions.RoundBarSize is added because the bending radius is measured from the the line that defines the round bar center.
                // Check whether it is possible or not to create the rebar
                if (sideArc.EndPoint.Z - smallestWorkingHeight > 0)
                {
                    // With both heights negative, this is the gap from the side arc end down to
                    // the bottom limit. Requiring bottom radius plus a full bar puts the inner
                    // bend start, at limit + radius + bar, no higher than the side arc end. For
                    // example, limit -120, radius 20, bar 12: an end at Z = -60 leaves 60 ≥ 32 and
                    // passes, while an end at Z = -100 leaves 20 and fails.
                    if (Math.Abs(smallestWorkingHeight) - Math.Abs(sideArc.EndPoint.Z) >= largestBendingRadiusLine)
                    {
                        possibleToCreateRebar = true;
                    }
                    else
                    {
                        possibleToCreateRebar = false;
                    }
                }
                else
                {
                    possibleToCreateRebar = false;
                }
                if (!possibleToCreateRebar)
                {
                    // Modal, so the calculation waits for the user to close it before continuing.
                    MessageBox.Show("The chosen rebar height is to small. Please select a bigger rebar height.", "Rebar Height Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Builds the straight skew leg from a top arc end to the matching side arc start and
        /// stores its length.
        /// </summary>
        private bool ExtractTopSkewSegmentInformation(Common.LoopGeometryInfo.Arc topArc, Common.LoopGeometryInfo.Arc sideArc, ref Common.LoopGeometryInfo.Segment topSkewSegment)
        {
            bool success = true;
            try
            {
                topSkewSegment = new Common.LoopGeometryInfo.Segment();
                topSkewSegment.StartPoint = new Point(topArc.EndPoint);
                topSkewSegment.EndPoint = new Point(sideArc.StartPoint);
                topSkewSegment.SegmentLength = Tekla.Structures.Geometry3d.Distance.PointToPoint(topSkewSegment.StartPoint, topSkewSegment.EndPoint);
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Each side arc sweeps half the opening angle, turning the skew leg to vertical; its
        /// radius is SideBendingRadius plus half a bar. For example, opening 60, side radius 30 and
        /// bar 12 give a 30° sweep, radius 36 and length 2·π·36·30/360 ≈ 18.8.
        /// </summary>
        private bool ExtractSideArcsInformation(Common.LoopGeometryInfo.Arc leftTopArc, Common.LoopGeometryInfo.Arc rightTopArc, ref Common.LoopGeometryInfo.Arc leftSideArc, ref Common.LoopGeometryInfo.Arc rightSideArc)
        {
            bool success = true;
            try
            {
                leftSideArc = new Common.LoopGeometryInfo.Arc();
                rightSideArc = new Common.LoopGeometryInfo.Arc();
                Point leftStartPoint = new Point();
                Point leftArcTangentIntersectionPoint = new Point();
                Point leftEndPoint = new Point();
                Point rightStartPoint = new Point();
                Point rightArcTangentIntersectionPoint = new Point();
                Point rightEndPoint = new Point();
                CalculateSideArcPoints(leftTopArc, rightTopArc, ref leftStartPoint, ref leftArcTangentIntersectionPoint, ref leftEndPoint, ref rightStartPoint, ref rightArcTangentIntersectionPoint, ref rightEndPoint);

                double bendRadius = _data.Dimensions.SideBendingRadius;
                double radiusToRebarCenter = bendRadius + (0.5 * _data.Dimensions.RoundBarSize);

                double angle = 0.5 * _data.Dimensions.TopOpeningAngleDegrees;
                double circumference = Math.PI * radiusToRebarCenter * 2.0;

                leftSideArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.BENDING;
                leftSideArc.StartPoint = new Point(leftStartPoint);
                leftSideArc.ArcTangentIntersectionPoint = new Point(leftArcTangentIntersectionPoint);
                leftSideArc.EndPoint = new Point(leftEndPoint);
                leftSideArc.ArcRadius = UnitConversions.ConvertToRadians(angle);
                leftSideArc.ArcLength = (angle / 360.0) * circumference;
                leftSideArc.ArcRadius = radiusToRebarCenter;

                rightSideArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.BENDING;
                rightSideArc.StartPoint = new Point(rightStartPoint);
                rightSideArc.ArcTangentIntersectionPoint = new Point(rightArcTangentIntersectionPoint);
                rightSideArc.EndPoint = new Point(rightEndPoint);
                rightSideArc.ArcRadius = UnitConversions.ConvertToRadians(angle);
                rightSideArc.ArcLength = (angle / 360.0) * circumference;
                rightSideArc.ArcRadius = radiusToRebarCenter;
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// The vertical legs sit on the planes Y = ±(half width + half bar). A side corner is where
        /// the skew leg line meets its plane. The end and start lie one tangent length,
        /// r·tan(sweep/2), from the corner: straight down for the end, back up the skew leg for the
        /// start. For example, opening 60 gives a 30° sweep, and with r = 36 the tangent length is
        /// 36·tan 15° ≈ 9.65.
        /// </summary>
        private bool CalculateSideArcPoints(Common.LoopGeometryInfo.Arc leftTopArc, Common.LoopGeometryInfo.Arc rightTopArc, ref Point leftStartPoint, ref Point leftArcTangentIntersectionPoint, ref Point leftEndPoint, ref Point rightStartPoint, ref Point rightArcTangentIntersectionPoint, ref Point rightEndPoint)
        {
            bool success = true;
            try
            {
                double angle = 0.5 * _data.Dimensions.TopOpeningAngleDegrees;

                // Left side arc points
                GeometricPlane firstPlane = new GeometricPlane();
                firstPlane.Origin = new Point(0.0, (0.5 * _data.Dimensions.RebarWidth) + (0.5 * _data.Dimensions.RoundBarSize), 0.0);
                // Only the direction of the normal matters for the plane, not its length.
                firstPlane.Normal = new Vector(0.0, 100.0, 0.0);

                // This line through the top arc corner and end carries the straight skew leg, so
                // extending it reaches the side corner.
                Line firstLine = new Line(leftTopArc.ArcTangentIntersectionPoint, leftTopArc.EndPoint);
                leftArcTangentIntersectionPoint = new Point(Tekla.Structures.Geometry3d.Intersection.LineToPlane(firstLine, firstPlane));

                Vector zAxisVector = new Vector(0.0, 0.0, -100.0);
                zAxisVector.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(angle)) * (_data.Dimensions.SideBendingRadius + (0.5 * _data.Dimensions.RoundBarSize)));
                leftEndPoint = new Point(leftArcTangentIntersectionPoint + (Point)zAxisVector);

                // From the top arc end toward its corner, so the start point lies on the skew leg
                // above the side corner.
                Vector tempArcVector = new Vector(leftTopArc.ArcTangentIntersectionPoint - leftTopArc.EndPoint);
                tempArcVector.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(angle)) * (_data.Dimensions.SideBendingRadius + (0.5 * _data.Dimensions.RoundBarSize)));
                leftStartPoint = new Point(leftArcTangentIntersectionPoint + (Point)tempArcVector);

                // Right side arc points
                GeometricPlane secondPlane = new GeometricPlane();
                // Mirror of the left plane on the negative Y side; the same steps follow with the
                // right top arc.
                secondPlane.Origin = new Point(0.0, -((0.5 * _data.Dimensions.RebarWidth) + (0.5 * _data.Dimensions.RoundBarSize)), 0.0);
                secondPlane.Normal = new Vector(0.0, -100.0, 0.0);

                Line secondLine = new Line(rightTopArc.ArcTangentIntersectionPoint, rightTopArc.EndPoint);
                rightArcTangentIntersectionPoint = new Point(Tekla.Structures.Geometry3d.Intersection.LineToPlane(secondLine, secondPlane));

                zAxisVector = new Vector(0.0, 0.0, -100.0);
                zAxisVector.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(angle)) * (_data.Dimensions.SideBendingRadius + (0.5 * _data.Dimensions.RoundBarSize)));
                rightEndPoint = new Point(rightArcTangentIntersectionPoint + (Point)zAxisVector);

                tempArcVector = new Vector(rightTopArc.ArcTangentIntersectionPoint - rightTopArc.EndPoint);
                tempArcVector.Normalize(Math.Tan(0.5 * UnitConversions.ConvertToRadians(angle)) * (_data.Dimensions.SideBendingRadius + (0.5 * _data.Dimensions.RoundBarSize)));
                rightStartPoint = new Point(rightArcTangentIntersectionPoint + (Point)tempArcVector);
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Each top arc sweeps half of (180 - opening angle); its radius is TopBendingRadius plus
        /// half a bar. For example, opening 60, top radius 30 and bar 12 give a 60° sweep, radius
        /// 36 and length 2·π·36·60/360 ≈ 37.7.
        /// </summary>
        private bool ExtractTopArcsInformation(ref Common.LoopGeometryInfo.Arc leftTopArc, ref Common.LoopGeometryInfo.Arc rightTopArc)
        {
            bool success = true;
            try
            {
                leftTopArc = new Common.LoopGeometryInfo.Arc();
                rightTopArc = new Common.LoopGeometryInfo.Arc();
                Point leftStartPoint = new Point();
                Point leftArcTangentIntersectionPoint = new Point();
                Point leftEndPoint = new Point();
                Point rightStartPoint = new Point();
                Point rightArcTangentIntersectionPoint = new Point();
                Point rightEndPoint = new Point();
                CalculateTopArcPoints(ref leftStartPoint, ref leftArcTangentIntersectionPoint, ref leftEndPoint, ref rightStartPoint, ref rightArcTangentIntersectionPoint, ref rightEndPoint);

                double bendRadius = _data.Dimensions.TopBendingRadius;
                double radiusToRebarCenter = bendRadius + (0.5 * _data.Dimensions.RoundBarSize);

                // Half of the turn from the horizontal crown down to the skew legs; the other half
                // belongs to the mirrored arc.
                double angle = 0.5 * (180 - _data.Dimensions.TopOpeningAngleDegrees);
                double circumference = Math.PI * radiusToRebarCenter * 2;

                leftTopArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_START;
                leftTopArc.StartPoint = new Point(leftStartPoint);
                leftTopArc.ArcTangentIntersectionPoint = new Point(leftArcTangentIntersectionPoint);
                leftTopArc.EndPoint = new Point(leftEndPoint);
                leftTopArc.ArcRadius = UnitConversions.ConvertToRadians(angle);
                leftTopArc.ArcLength = (angle / 360.0) * circumference;
                leftTopArc.ArcRadius = radiusToRebarCenter;

                rightTopArc.ArcType = Common.LoopGeometryInfo.ArcTypeEnum.COMBINED_START;
                rightTopArc.StartPoint = new Point(rightStartPoint);
                rightTopArc.ArcTangentIntersectionPoint = new Point(rightArcTangentIntersectionPoint);
                rightTopArc.EndPoint = new Point(rightEndPoint);
                rightTopArc.ArcRadius = UnitConversions.ConvertToRadians(angle);
                rightTopArc.ArcLength = (angle / 360.0) * circumference;
                rightTopArc.ArcRadius = radiusToRebarCenter;
            }
            catch
            {
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Places both top arcs on one circle whose top point is the crown on the bar centre line.
        /// The crown is the shared start point of both arcs. Each arc sweeps half of (180 -
        /// opening). Its corner lies on the bisector of that sweep where it meets the horizontal
        /// crown plane, and its end lies on the circle at the full sweep. Negative rotations build
        /// one side and positive ones its mirror.
        /// </summary>
        private bool CalculateTopArcPoints(ref Point leftStartPoint, ref Point leftArcTangentIntersectionPoint, ref Point leftEndPoint, ref Point rightStartPoint, ref Point rightArcTangentIntersectionPoint, ref Point rightEndPoint)
        {
            bool success = true;
            try
            {
                // Total turn across both top arcs; opening 60 gives 120, so each arc sweeps 60 and
                // its bisector is at 30.
                double angle = 180 - _data.Dimensions.TopOpeningAngleDegrees;

                GeometricPlane plane = new GeometricPlane();
                // Horizontal plane through the bar centre at the top, half a bar below the top
                // offset.
                plane.Origin = new Point(0, 0, -_data.Dimensions.RebarOffsetFromTop - (0.5 * _data.Dimensions.RoundBarSize));
                plane.Normal = new Vector(0, 0, 100);

                Point origin = new Point(0, 0, plane.Origin.Z);
                // The circle centre lies one bar-centre radius below the crown.
                origin.Z -= (_data.Dimensions.TopBendingRadius + (0.5 * _data.Dimensions.RoundBarSize));
                Point temp = new Point(0, 0, plane.Origin.Z);
                // Upward radius of length r from the centre to the crown; its rotations about
                // local X give the other points.
                Vector tempVector = new Vector(temp - origin);

                // Left arc points
                leftStartPoint = new Point(temp);

                Vector tempLeftVector = new Vector();
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(-0.25 * angle), tempVector, ref tempLeftVector);
                // The quarter-angle rotation is the bisector of this arc's sweep. Meeting the
                // crown plane, it lands r·tan(sweep/2) from the crown: 36·tan 30° ≈ 20.8 in the
                // example.
                leftArcTangentIntersectionPoint = new Point(Tekla.Structures.Geometry3d.Intersection.LineToPlane(new Line(origin, origin + (Point)tempLeftVector), plane));

                tempLeftVector = new Vector();
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(-0.5 * angle), tempVector, ref tempLeftVector);
                // The half-angle rotation keeps the radius length, so the end lies on the circle
                // at the full sweep.
                leftEndPoint = new Point(origin + (Point)tempLeftVector);


                // Right arc points
                rightStartPoint = new Point(temp);

                Vector tempRightVector = new Vector();
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(0.25 * angle), tempVector, ref tempRightVector);
                rightArcTangentIntersectionPoint = new Point(Tekla.Structures.Geometry3d.Intersection.LineToPlane(new Line(origin, origin + (Point)tempRightVector), plane));

                tempRightVector = new Vector();
                VectorOperations.RotateVector(VectorOperations.RotationCoordinateEnum.X, UnitConversions.ConvertToRadians(0.5 * angle), tempVector, ref tempRightVector);
                rightEndPoint = new Point(origin + (Point)tempRightVector);
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Draws every computed piece into the model through the development helper. Each arc gets
        /// one beam per leg, labelled "1" and "2"; each straight segment gets one beam labelled
        /// "3". The null checks let it draw whatever exists when the bottom parts were skipped.
        /// </summary>
        private bool AUXILIAR_TO_DRAW_GEOMETRY_IN_MODEL(Common.LoopGeometryInfo.Arc leftTopArc, Common.LoopGeometryInfo.Arc rightTopArc, Common.LoopGeometryInfo.Arc leftSideArc, Common.LoopGeometryInfo.Arc rightSideArc, Common.LoopGeometryInfo.Segment leftTopSkewSegment, Common.LoopGeometryInfo.Segment rightTopSkewSegment, Common.LoopGeometryInfo.Arc leftInnerEndBendingArc, Common.LoopGeometryInfo.Arc leftOuterEndBendingArc, Common.LoopGeometryInfo.Arc rightInnerEndBendingArc, Common.LoopGeometryInfo.Arc rightOuterEndBendingArc, Common.LoopGeometryInfo.Segment leftEndHookSegment, Common.LoopGeometryInfo.Segment rightEndHookSegment, Common.LoopGeometryInfo.Segment leftSegmentBetweenSideAndEndBend, Common.LoopGeometryInfo.Segment rightSegmentBetweenSideAndEndBend)
        {
            bool success = true;
            try
            {
                // Top arcs
                //-----------------------------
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

                // Side arcs
                //-----------------------------                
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


                // Top skew segments
                //-----------------------------
                if (leftTopSkewSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftTopSkewSegment.StartPoint, leftTopSkewSegment.EndPoint, "3");
                }
                if (rightTopSkewSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightTopSkewSegment.StartPoint, rightTopSkewSegment.EndPoint, "3");
                }

                // End bending arcs
                //-----------------------------
                if (leftInnerEndBendingArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftInnerEndBendingArc.StartPoint, leftInnerEndBendingArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftInnerEndBendingArc.ArcTangentIntersectionPoint, leftInnerEndBendingArc.EndPoint, "2");
                }
                if (leftOuterEndBendingArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftOuterEndBendingArc.StartPoint, leftOuterEndBendingArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftOuterEndBendingArc.ArcTangentIntersectionPoint, leftOuterEndBendingArc.EndPoint, "2");
                }
                if (rightInnerEndBendingArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightInnerEndBendingArc.StartPoint, rightInnerEndBendingArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightInnerEndBendingArc.ArcTangentIntersectionPoint, rightInnerEndBendingArc.EndPoint, "2");
                }
                if (rightOuterEndBendingArc != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightOuterEndBendingArc.StartPoint, rightOuterEndBendingArc.ArcTangentIntersectionPoint, "1");
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightOuterEndBendingArc.ArcTangentIntersectionPoint, rightOuterEndBendingArc.EndPoint, "2");
                }

                // End hook segment
                //-----------------------------
                if (leftEndHookSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftEndHookSegment.StartPoint, leftEndHookSegment.EndPoint, "3");
                }
                if (rightEndHookSegment != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightEndHookSegment.StartPoint, rightEndHookSegment.EndPoint, "3");
                }

                // Segment between side bend and end bend
                //-----------------------------
                if (leftSegmentBetweenSideAndEndBend != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(leftSegmentBetweenSideAndEndBend.StartPoint, leftSegmentBetweenSideAndEndBend.EndPoint, "3");
                }
                if (rightSegmentBetweenSideAndEndBend != null)
                {
                    Common.DevelopmentHelper.CreateAuxiliarBeam(rightSegmentBetweenSideAndEndBend.StartPoint, rightSegmentBetweenSideAndEndBend.EndPoint, "3");
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }

    }
}
