/*
 * Computes the centreline polygon of a bent lifting-loop bar: two straight or sloping legs joined
 * over the top, an optional extra bend near each leg's bottom, and an end hook on each leg.
 * GetRebarPolygon drives every step. It makes a rotated, vertically shifted work plane current and
 * builds the leg lines. It cuts the legs with horizontal planes to get the top, user-picked-level
 * and bottom points, then adds bend and hook points. Finally it maps every point back into the
 * caller's work plane. The helpers read bar sizes from fields set per call and loop, recess and
 * concrete settings from the shared data object; those that switch the model's current plane set
 * the entry plane back on their normal path.
 */
using System;
using System.Collections;
using System.Linq;
using Tekla.Structures.Geometry3d;
using M3d = Tekla.Structures.Model;
using LiftingLoopCapacityCheck;

namespace ValneMex
{
    /// <summary>
    /// Holds the model, capacity specification, plugin inputs and loop data for one loop. The bar
    /// diameter and radii are stored by each GetRebarPolygon call, so every helper in that call
    /// works with the same values.
    /// </summary>
    class RebarGeometryCalculation
    {
        #region Fields

        /// <summary>
        /// Model whose work plane handler is read and switched by the geometry steps; most point
        /// calculations depend on which plane is current when they run.
        /// </summary>
        private M3d.Model m_oModel;
        /// <summary>
        /// Read only to look up the anchoring length for the ANCHORING_LENGTH_BY_LIFTING_STRENGTH
        /// length type.
        /// </summary>
        private LiftingLoopCapacityCheck.ConcreteElementLiftingLoopsAndAnchors2010 m_oSpecification;
        /// <summary>
        /// Supplies the part whose solid is intersected with test segments, and the origin and
        /// direction points used by CreatePluginCoordinateSystem.
        /// </summary>
        private Inputs m_oInputs;
        /// <summary>
        /// Source of loop geometry, bending types, depths, recess settings and concrete lifting
        /// strength read throughout the calculation.
        /// </summary>
        private ModelObjectCreatorData m_oData;
        
        /// <summary>
        /// Smallest part of the anchoring length that must remain after the curved end length for
        /// an extra bend to be allowed; the flange checks clear the bending flag below 2.
        /// </summary>
        private const double HORIZONTAL_REBAR_SEGMENT_EPSILON = 2.0;
        private const double RECESS_VERTICAL_SECURITY = 2.0;
        /// <summary>
        /// Serves two roles: an angle threshold in radians, so that opening angles under 0.1 count
        /// as no opening, and the minimal extension length in the opening-side checks when the
        /// depth from the opening is 0.
        /// </summary>
        private const double ANGLE_EPSILON = 0.1;
        /// <summary>
        /// Marker value for the diameter and folding radius until GetRebarPolygon stores the real
        /// values.
        /// </summary>
        private const double UNINITIALIZED_VALUE = -1.0;
        /// <summary>
        /// Bar diameter for the current call. Helpers use 2.5 times it as the top bar point height
        /// and half of it to reach the bar centreline, so 3 diameters is the distance of the legs
        /// from the rotated origin.
        /// </summary>
        private double m_dBarDiameter;
        /// <summary>
        /// Radius of the extra bend above each bottom point; plus half a bar it is the centreline
        /// radius used in GetExtraPointsRadialDistance.
        /// </summary>
        private double m_dExtraFoldingBendingRadius;
        /// <summary>
        /// Inner radius of the end hook bend, also used as the inner radius in the final curve
        /// point offset and in the rebuilt bottom depth when no bend fits.
        /// </summary>
        private double m_dHookBendingRadius;
        /// <summary>
        /// Length of the straight end laid after the hook bend, and subtracted from the anchoring
        /// length in the FIXED_BAR_LENGTH branch.
        /// </summary>
        private double m_dHookStraightPartLenght;

        private const string PART_TYPE_BEAM = "Beam";
        private const string PART_TYPE_POLYBEAM = "PolyBeam";
        private const string PART_TYPE_CONTOUR_PLATE = "ContourPlate";

        private M3d.Polygon m_oRebarPolygonPoints;

        private Point m_oRightHookPoint2;
        private Point m_oRightHookPoint1;

        private Point m_oRightCurvePoint;

        private Point m_oBottomRightPoint;
        private Point m_oTopRightPoint;
        private Point m_oTopLeftPoint;
        private Point m_oBottomLeftPoint;

        private Point m_oLeftCurvePoint;

        private Point m_oLeftHookPoint1;
        private Point m_oLeftHookPoint2;

        private Point m_oUserPickedLevelLeftPoint = new Point();
        private Point m_oUserPickedLevelRightPoint = new Point();

        private const double CORRECTION_FOR_SOLID_INTERSECTION = 0.1;
        private const double IXNOVAN_SA_HOOK_ANGLE_IN_DEGREES = 150;
        /// <summary>
        /// Approximately π/2. The opening-side moves take the sine and tangent of this minus the
        /// anchor angle, which equal the cosine and cotangent of the anchor angle.
        /// </summary>
        private const double STRAIGHT_ANGLE_IN_RADIANS = 1.570796;
        /// <summary>
        /// Fallback length: the starting vertical distance of BENT_FROM_OPENING_INSIDE_ELEMENT legs
        /// in the flange checks, and the starting required height in
        /// GetAlternatingDimensionBasedOnHookBendinRadius when the hook factor is not 2.5.
        /// </summary>
        private const double LARGE_VALUE = 10000.0; 
        /// <summary>
        /// Clear distance kept between the bar and an opening edge. Adding half a bar gives the
        /// sideways shift of the inner test segment, for example 50 + 5 = 55 for a 10 bar.
        /// </summary>
        private const double CONCRETE_COVER_THICKNESS_FOR_OPENINGS = 50.0;

        #endregion

        #region Constructor

        /// <summary>
        /// Only stores references and resets the per-call values; no model work or plane switching
        /// happens until GetRebarPolygon is called.
        /// </summary>
        public RebarGeometryCalculation(M3d.Model oModel, LiftingLoopCapacityCheck.ConcreteElementLiftingLoopsAndAnchors2010 oSpecification, Inputs oInputs, ModelObjectCreatorData oData)
        {
            m_oModel = oModel;
            m_oSpecification = oSpecification;
            m_oInputs = oInputs;
            m_oData = oData;

            m_dBarDiameter = UNINITIALIZED_VALUE;
            m_dExtraFoldingBendingRadius = UNINITIALIZED_VALUE;

            m_oRebarPolygonPoints = new M3d.Polygon();

            m_oRightHookPoint2 = new Point();
            m_oRightHookPoint1 = new Point();

            m_oRightCurvePoint = new Point();

            m_oBottomRightPoint = new Point();
            m_oTopRightPoint = new Point();
            m_oTopLeftPoint = new Point();
            m_oBottomLeftPoint = new Point();

            m_oLeftCurvePoint = new Point();

            m_oLeftHookPoint1 = new Point();
            m_oLeftHookPoint2 = new Point();

            m_oUserPickedLevelLeftPoint = new Point();
            m_oUserPickedLevelRightPoint = new Point();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills oRebarPolygon and the two user-picked level points in the caller's current work
        /// plane, and reports through the two flags whether each leg gets an extra bend. Points are
        /// appended to whatever the polygon already holds. The hook angle is taken from the
        /// argument, while the bar sizes are copied to fields before any helper runs. Returns false
        /// only when an exception reaches this method's own catch; the helpers catch their own
        /// exceptions internally.
        /// </summary>
        public bool GetRebarPolygon(ref bool bIsLeftBendingPossible, ref bool bIsRightBendingPossible, ref Point oUserPickedLevelLeftPoint, ref Point oUserPickedLevelRightPoint, ref M3d.Polygon oRebarPolygon, double dBarDiameter, double dExtraFoldingBendingRadius, double dHookBendingRadius, double dHookStraightPartLenght, double dHookAngleInDegrees)
        {
            // Captured before anything else, so both the normal path and the catch can make the
            // caller's plane current again.
            M3d.TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            bool bReturn = true;

            // Stored before the first helper call because the helpers read these fields rather
            // than taking them as parameters.
            m_dBarDiameter = dBarDiameter;
            m_dExtraFoldingBendingRadius = dExtraFoldingBendingRadius;
            m_dHookBendingRadius = dHookBendingRadius;
            m_dHookStraightPartLenght = dHookStraightPartLenght;
            try
            {
                M3d.TransformationPlane oRotatedWorkPlane = new M3d.TransformationPlane();
                // From here until the restore below, every point is computed in this rotated
                // plane. CreatePluginCoordinateSystem, called by later helpers, also derives its
                // axes from this current plane.
                SetRotatedAndShiftedToTopBendingOriginCoordinateSystem(ref oRotatedWorkPlane);

                Point oTopMostRebarPoint = new Point();
                Line oLeftSideLine = new Line();
                Line oRightSideLine = new Line();
                // Returns the two leg centrelines; the top-most point is filled only in the branch
                // with an opening angle.
                GetRebarSideLines(ref oLeftSideLine, ref oRightSideLine, ref oTopMostRebarPoint);

                Point oTopLeftPoint = new Point();
                Point oTopRightPoint = new Point();
                // Top points are where the legs cross the horizontal plane at three bar diameters
                // above the rotated origin.
                GetRebarTopPoints(oLeftSideLine, oRightSideLine, ref oTopLeftPoint, ref oTopRightPoint);

                Point oBottomLeftPoint = new Point();
                Point oBottomRightPoint = new Point();
                // Returns the user-picked level points along with the bottom points. It also
                // decides for each side whether an extra bend fits, including the opening checks
                // for BENT_FROM_OPENING_INSIDE_ELEMENT legs.
                GetRebarBottomPoints(oLeftSideLine, oRightSideLine, oTopLeftPoint, oTopRightPoint, ref bIsLeftBendingPossible, ref bIsRightBendingPossible, ref oBottomLeftPoint, ref oBottomRightPoint, ref oUserPickedLevelLeftPoint, ref oUserPickedLevelRightPoint);

                Point oLeftCurvePoint = new Point();
                Point oRightCurvePoint = new Point();
                // Curve points are computed for both sides even when a flag is false; only sides
                // whose flag is true add them to the polygon.
                GetCurveRebarExtraPoints(oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, oBottomLeftPoint, oBottomRightPoint, oTopLeftPoint, oTopRightPoint, bIsLeftBendingPossible, bIsRightBendingPossible, ref oLeftCurvePoint, ref oRightCurvePoint);

                Point oLeftHookPoint1 = new Point();
                Point oLeftHookPoint2 = new Point();
                // With an extra bend, the hook continues the segment from the bottom point to the
                // curve point. Without it, the hook continues the straight leg from the
                // user-picked level point through the bottom point.
                if (bIsLeftBendingPossible)
                {
                    GetLeftHookPoints(oBottomLeftPoint, oLeftCurvePoint, ref oLeftHookPoint1, ref oLeftHookPoint2, dHookAngleInDegrees);
                }
                else
                {
                    GetLeftHookPoints(oUserPickedLevelLeftPoint, oBottomLeftPoint, ref oLeftHookPoint1, ref oLeftHookPoint2, dHookAngleInDegrees);
                }

                Point oRightHookPoint1 = new Point();
                Point oRightHookPoint2 = new Point();
                // Same choice for the right leg, between its curve point and its straight leg.
                if (bIsRightBendingPossible)
                {
                    GetRightHookPoints(oBottomRightPoint, oRightCurvePoint, ref oRightHookPoint1, ref oRightHookPoint2, dHookAngleInDegrees);
                }
                else
                {
                    GetRightHookPoints(oUserPickedLevelRightPoint, oBottomRightPoint, ref oRightHookPoint1, ref oRightHookPoint2, dHookAngleInDegrees);
                }

                // Restored before the points are converted. The conversion uses the two planes'
                // matrices through global coordinates, so it does not depend on which plane is
                // current.
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);
                AddRebarPoints2Polygon(oRotatedWorkPlane, oOriginalWorkPlane, oRightHookPoint2, oRightHookPoint1, oRightCurvePoint, oBottomRightPoint, oTopRightPoint, oTopLeftPoint, oBottomLeftPoint, oLeftCurvePoint, oLeftHookPoint1, oLeftHookPoint2, bIsLeftBendingPossible, bIsRightBendingPossible, ref oRebarPolygon, ref oUserPickedLevelLeftPoint, ref oUserPickedLevelRightPoint);
            }
            catch
            {
                // Restores the caller's plane even when a step fails part way, since the rotated
                // plane may still be current at that point.
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);
                bReturn = false;
            }

            return bReturn;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the working plane by turning the current axes about Y by the loop rotation angle
        /// and moving the origin up. The origin height is the extrusion from the concrete surface
        /// minus 3.5 bar diameters. For example, extrusion 100 and bar 10 give a positioning height
        /// of 90, a top point height of 25 and an origin Z of 65.
        /// </summary>
        private bool SetRotatedAndShiftedToTopBendingOriginCoordinateSystem(ref M3d.TransformationPlane oRotatedWorkPlane)
        {
            bool bReturn = true;

            try
            {
                double dTopRebarPointZCoordinate = 2.5 * m_dBarDiameter;
                double dRebarPositioningHeight = m_oData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface - m_dBarDiameter;
                double dVerticalOffset = dRebarPositioningHeight - dTopRebarPointZCoordinate;

                M3d.TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                // The rotation axis is Y, so the image of (0, 1000, 0) stays on Y, and only the X
                // axis tilts within the X-Z plane.
                Matrix oMatrix = MatrixFactory.Rotate(m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians, new Vector(0.0, 10.0, 0.0));

                Point oPoint1 = oMatrix.Transform(new Point(1000.0, 0.0, 0.0));
                Point oPoint2 = oMatrix.Transform(new Point(0.0, 1000.0, 0.0));

                Vector oVectorX = new Vector(oPoint1);
                Vector oVectorY = new Vector(oPoint2);

                Point oNewOrigin = new Point(0.0, 0.0, dVerticalOffset);
                CoordinateSystem oNewCoordinateSystem = new CoordinateSystem(oNewOrigin, oVectorX, oVectorY);
                
                // Returned through the ref parameter, so GetRebarPolygon can still map points out
                // of this plane after it is no longer current.
                oRotatedWorkPlane = new M3d.TransformationPlane(oNewCoordinateSystem);
                // Not restored here; GetRebarPolygon makes the original plane current again after
                // all points are computed.
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oRotatedWorkPlane);
            }
            catch
            {
                bReturn = false;
            }

            return bReturn;
        }

        private bool GetRebarTopPoints(Line oLeftSideLine, Line oRightSideLine, ref Point oTopLeftPoint, ref Point oTopRightPoint)
        {
            bool bReturn = true;

            try
            {
                double dTopRebarPointZCoordinate = 2.5 * m_dBarDiameter;

                // The plane lies at 2.5 + 0.5 bar diameters, for example Z 30 for a 10 bar. Both
                // in-plane vectors run 1000 along local X and Y, so the plane is horizontal in the
                // rotated plane.
                Point oPosOrigin = new Point(0.0, 0.0, dTopRebarPointZCoordinate + (0.5 * m_dBarDiameter));
                Point oPosX = new Point(1000, 0.0, dTopRebarPointZCoordinate + (0.5 * m_dBarDiameter));
                Point oPosY = new Point(0.0, 1000, dTopRebarPointZCoordinate + (0.5 * m_dBarDiameter));
                GeometricPlane oTopRebarPlane = new GeometricPlane(oPosOrigin, new Vector(oPosX - oPosOrigin), new Vector(oPosY - oPosOrigin));

                oTopLeftPoint = Intersection.LineToPlane(oLeftSideLine, oTopRebarPlane);
                oTopRightPoint = Intersection.LineToPlane(oRightSideLine, oTopRebarPlane);
            }
            catch
            {
                bReturn = false;
            }

            return bReturn;
        }

        /// <summary>
        /// The order of steps matters. The user-picked level points are needed by
        /// GetLeftAndRightBottomPlanes, and the opening moves work on bottom points already cut
        /// from the legs. Both flags are first set by the plane step and may be set again by the
        /// opening moves.
        /// </summary>
        private bool GetRebarBottomPoints(Line oLeftSideLine, Line oRightSideLine, Point oTopLeftPoint, Point oTopRightPoint, ref bool bIsLeftBendingPossible, ref bool bIsRightBendingPossible, ref Point oBottomLeftPoint, ref Point oBottomRightPoint, ref Point oUserPickedLevelLeftPoint, ref Point oUserPickedLevelRightPoint)
        {
            bool bReturn = true;
            try
            {
                GeometricPlane oUserPickedLevelPlane = new GeometricPlane();
                // The plane lies at the recess depth below the plugin origin, or at the origin
                // when no recess is created.
                GetUserPickedLevelPlane(ref oUserPickedLevelPlane);
                // These level points are handed back to the caller. They also start the hook line
                // for legs without an extra bend.
                oUserPickedLevelLeftPoint = Intersection.LineToPlane(oLeftSideLine, oUserPickedLevelPlane);
                oUserPickedLevelRightPoint = Intersection.LineToPlane(oRightSideLine, oUserPickedLevelPlane);

                GeometricPlane oLeftSideRebarBottomPointPlane = new GeometricPlane();
                GeometricPlane oRightSideRebarBottomPointPlane = new GeometricPlane();
                GetLeftAndRightBottomPlanes(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, ref oLeftSideRebarBottomPointPlane, ref oRightSideRebarBottomPointPlane, ref bIsLeftBendingPossible, ref bIsRightBendingPossible);

                // Each side uses its own plane, because recess offset, rotation sign and bending
                // type can differ between the legs.
                oBottomLeftPoint = Intersection.LineToPlane(oLeftSideLine, oLeftSideRebarBottomPointPlane);
                oBottomRightPoint = Intersection.LineToPlane(oRightSideLine, oRightSideRebarBottomPointPlane);

                bool bLeftAnchor = true;
                // Only legs of type BENT_FROM_OPENING_INSIDE_ELEMENT are moved. The move then sets
                // the bending flag again from what the part solid shows around the opening.
                if (m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT)
                {
                    MoveBottomPointAwayFromOpening(ref oBottomLeftPoint, oTopLeftPoint, bLeftAnchor, ref bIsLeftBendingPossible);
                }
                if (m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT)
                {
                    // The same local flag is reused for both sides, so it must be set false before
                    // the right-side call.
                    bLeftAnchor = false;
                    MoveBottomPointAwayFromOpening(ref oBottomRightPoint, oTopRightPoint, bLeftAnchor, ref bIsRightBendingPossible);
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Works in the plugin coordinate system built from the plane that is current on entry. Z
        /// here is measured along the plugin's vertical, and the bottom and top points are
        /// converted into that system and back out. The conversion back and the restore of the
        /// entry plane sit after the try, so they run even when a move throws.
        /// </summary>
        private bool MoveBottomPointAwayFromOpening(ref Point oBottomPoint, Point oTopPoint, bool bLeftAnchor, ref bool bIsBendingPossible)
        {
            M3d.TransformationPlane oOriginalWorkPlane = new M3d.TransformationPlane();
            oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            CoordinateSystem oOpeningCoordinateSystem = new CoordinateSystem();
            CreatePluginCoordinateSystem(ref oOpeningCoordinateSystem);
            M3d.TransformationPlane oWorkPlane = new M3d.TransformationPlane(oOpeningCoordinateSystem);
            m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oWorkPlane);

            CommonFunctions.ConvertFromTo(ref oBottomPoint, m_oModel, oOriginalWorkPlane, oWorkPlane);
            CommonFunctions.ConvertFromTo(ref oTopPoint, m_oModel, oOriginalWorkPlane, oWorkPlane);

            bool bMovePointResult = true;
            // The inner-side check runs first and may already move the bottom point. The
            // outer-side check then starts from that possibly moved point, and success in either
            // one skips the default repositioning below.
            try
            {
                // Move rebar above opening (cases 1 & 2)
                bool bMovedAbove = MoveRebarAboveOpeningIfOpeningIsNearOnRebarInnerSide(ref oBottomPoint, ref bIsBendingPossible, oTopPoint, bLeftAnchor);
                // Check near to opening on the outer side (case 3)
                if (MoveRebarAboveOpeningIfOpeningIsNearOnRebarOuterSide(ref oBottomPoint, ref bIsBendingPossible, oTopPoint, bLeftAnchor))
                {
                    bMovedAbove = true;
                }
                // otherwise, re-position rebar bottom point per default
                if (!bMovedAbove)
                {
                    // Default case: the test segment runs from the top point through the bottom
                    // point and on by the side's vertical depth from the opening, with no sideways
                    // shift.
                    LineSegment oBarLongitudinalPartInsideCastUnit = new LineSegment(new Point(oTopPoint), new Point(oBottomPoint));
                    Vector oVector = new Vector(oBottomPoint - oTopPoint);
                    if (bLeftAnchor)
                        oVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening);
                    else
                        oVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening);
                    oBarLongitudinalPartInsideCastUnit.Point2 += oVector;

                    ArrayList lIntersectionsBetweenInputAndBar = new ArrayList();
                    M3d.Part oPart = m_oInputs.Part;
                    M3d.Solid oPartSolid = oPart.GetSolid();
                    if (oPartSolid != null)
                    {
                        // Intersections with the whole part solid, with duplicates removed. Two
                        // distinct points are needed, and the one at index 1 is the reference for
                        // the move.
                        lIntersectionsBetweenInputAndBar = oPartSolid.Intersect(oBarLongitudinalPartInsideCastUnit);
                        CommonFunctions.RemoveDuplicates(ref lIntersectionsBetweenInputAndBar);
                    }
                    // The bend is made only when there are two distinct hits and enough height
                    // between the second hit and the segment end.
                    if (lIntersectionsBetweenInputAndBar.Count > 1 && CheckIfEnoughRebarToBendFromOpeningOrElementBottom(oBarLongitudinalPartInsideCastUnit, lIntersectionsBetweenInputAndBar, bLeftAnchor))
                    {
                        MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarLocation(ref oBottomPoint, oTopPoint, (lIntersectionsBetweenInputAndBar[1] as Point), bLeftAnchor);
                        bIsBendingPossible = true;
                    }
                    else
                    {
                        // No second hit, or too little height: the bottom point stays as it is and
                        // this side gets no extra bend.
                        bIsBendingPossible = false;
                    }                    
                }
            }
            catch
            {
                bMovePointResult = false;            
            }
            // These run after the try, so the points are mapped back and the entry plane made
            // current again whatever happened inside.
            CommonFunctions.ConvertFromTo(ref oBottomPoint, m_oModel, oWorkPlane, oOriginalWorkPlane);
            CommonFunctions.ConvertFromTo(ref oTopPoint, m_oModel, oWorkPlane, oOriginalWorkPlane);
            m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);
            return bMovePointResult;
        }

        /// <summary>
        /// The Z of the second intersection minus the Z of the extended segment end must reach the
        /// height from GetAlternatingDimensionBasedOnHookBendinRadius. For example, factor 2.5, bar
        /// 10 and anchor angle 0 need at least 60. If the comparison throws, the result stays true.
        /// </summary>
        private bool CheckIfEnoughRebarToBendFromOpeningOrElementBottom(LineSegment oBarLongitudinalPartInsideCastUnit, ArrayList lIntersectionsBetweenInputAndBar, bool bLeftAnchor)
        {
            bool bReturn = true;
            try
            {
                if ((lIntersectionsBetweenInputAndBar[1] as Point).Z - oBarLongitudinalPartInsideCastUnit.Point2.Z < GetAlternatingDimensionBasedOnHookBendinRadius(bLeftAnchor))
                {
                    bReturn = false;
                }
            }
            catch 
            { 
            }
            return bReturn;
        }
       
        /// <summary>
        /// Starts at LARGE_VALUE and becomes 6 bar diameters only when the hook bending radius
        /// factor is exactly 2.5. The value is then scaled by the cosine of the side's anchor
        /// angle. Example: bar 10, factor 2.5 and angle 0.3 rad give 60 × 0.955 ≈ 57.3; any other
        /// factor requires about 10000 × cos of the angle. An exception returns the value reached
        /// so far.
        /// </summary>
        private double GetAlternatingDimensionBasedOnHookBendinRadius(bool bLeftAnchor)
        {
            double dLengthReturn = LARGE_VALUE;
            try
            {
                if(m_oData.oObjects.oLoop.oGeometry.dHookBendingRadiusFactor == 2.5)
                    dLengthReturn = m_dBarDiameter * 6.0 ;
                if (bLeftAnchor)
                    dLengthReturn = dLengthReturn * Math.Cos(m_oData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection);
                else
                    dLengthReturn = dLengthReturn * Math.Cos(m_oData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection);
            }
            catch
            {
            }
            return dLengthReturn;
        }
        
        /// <summary>
        /// Tests a copy of the leg segment shifted sideways by the cover plus half a bar. The shift
        /// direction is the leg direction crossed with −Y for the left leg or +Y for the right; the
        /// outer check uses the opposite signs. If the shifted segment meets the solid twice with
        /// enough height, the bottom point is moved and the flag set true. Returns true only in
        /// that case; an exception returns false.
        /// </summary>
        private bool MoveRebarAboveOpeningIfOpeningIsNearOnRebarInnerSide(ref Point oBottomPoint, ref bool bIsBendingPossible, Point oTopPoint, bool bLeftAnchor)
        {
            bool bMovedAbove = false;
            try
            {
                // Create vector line1 that starts from opening and is longitudinal to the bar and depth based on the type of the end anchorage of the rebar 
                LineSegment oBarLongitudinalPartInsideCastUnit = new LineSegment(new Point(oTopPoint), new Point(oBottomPoint));
                Vector oVector = new Vector(oBottomPoint - oTopPoint);
                if (bLeftAnchor)
                {
                    // A zero depth still extends the segment by ANGLE_EPSILON (0.1), so its end
                    // lies just past the bottom point.
                    if (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening == 0)
                        oVector.Normalize(ANGLE_EPSILON);
                    else
                        oVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening);
                }
                else
                {
                    if (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening == 0)
                        oVector.Normalize(ANGLE_EPSILON);
                    else
                        oVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening);
                }

                oBarLongitudinalPartInsideCastUnit.Point2 += oVector;                
                Vector oVectorPerpendicularToRebar = new Vector();
                if (bLeftAnchor)
                {
                    // The cross product with a Y vector is perpendicular to both the leg and Y;
                    // its length is set just below.
                    oVectorPerpendicularToRebar = new Vector(oVector.Cross(new Vector(0, -1000, 0)));
                }
                else
                {
                    oVectorPerpendicularToRebar = new Vector(oVector.Cross(new Vector(0, 1000, 0)));
                }
                oVectorPerpendicularToRebar.Normalize(CONCRETE_COVER_THICKNESS_FOR_OPENINGS + m_dBarDiameter / 2);
                oBarLongitudinalPartInsideCastUnit.Point1 += oVectorPerpendicularToRebar;
                oBarLongitudinalPartInsideCastUnit.Point2 += oVectorPerpendicularToRebar;
                ArrayList lIntersectionsBetweenInputAndBar = new ArrayList();
                M3d.Part oPart = m_oInputs.Part;
                M3d.Solid oPartSolid = oPart.GetSolid();
                if (oPartSolid != null)
                {
                    lIntersectionsBetweenInputAndBar = oPartSolid.Intersect(oBarLongitudinalPartInsideCastUnit);
                    CommonFunctions.RemoveDuplicates(ref lIntersectionsBetweenInputAndBar);
                }
                // Move rebar above opening (cases 1 & 2)
                if (lIntersectionsBetweenInputAndBar.Count > 1 && CheckIfEnoughRebarToBendFromOpeningOrElementBottom(oBarLongitudinalPartInsideCastUnit, lIntersectionsBetweenInputAndBar, bLeftAnchor))
                {
                    // Passes the shift vector so the move can step back from the shifted test line
                    // onto the leg itself.
                    MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarInnerSide(ref oBottomPoint, oTopPoint, (lIntersectionsBetweenInputAndBar[1] as Point), bLeftAnchor, oVectorPerpendicularToRebar);
                    bIsBendingPossible = true;
                    bMovedAbove = true;
                }
            }
            catch
            {
            }
            return bMovedAbove;
        }

        /// <summary>
        /// Same test as the inner side, but shifted the other way and farther: the cover, one full
        /// hook bend diameter (twice the hook radius plus a bar) and half a bar. Example: hook
        /// radius 40 and bar 10 give 50 + 90 + 5 = 145. A success here replaces any point the inner
        /// check set, provided the new point is higher.
        /// </summary>
        private bool MoveRebarAboveOpeningIfOpeningIsNearOnRebarOuterSide(ref Point oBottomPoint, ref bool bIsBendingPossible, Point oTopPoint, bool bLeftAnchor)
        {
            bool bMovedAbove = false;
            try
            {
                LineSegment oBarLongitudinalPartInsideCastUnit = new LineSegment(new Point(oTopPoint), new Point(oBottomPoint));
                Vector oVector = new Vector(oBottomPoint - oTopPoint);
                if (bLeftAnchor)
                {
                    if (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening == 0)
                        oVector.Normalize(ANGLE_EPSILON);
                    else
                        oVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening);
                }
                else
                {
                    if (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening == 0)
                        oVector.Normalize(ANGLE_EPSILON);
                    else
                        oVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening);
                }

                oBarLongitudinalPartInsideCastUnit.Point2 += oVector;
                Vector oVectorPerpendicularToRebar = new Vector();
                if (bLeftAnchor)
                {
                    oVectorPerpendicularToRebar = new Vector(oVector.Cross(new Vector(0, 1000, 0)));
                }
                else
                {
                    oVectorPerpendicularToRebar = new Vector(oVector.Cross(new Vector(0, -1000, 0)));
                }
                double dHookBendingDiameter = 2 * m_dHookBendingRadius + m_dBarDiameter;
                oVectorPerpendicularToRebar.Normalize(CONCRETE_COVER_THICKNESS_FOR_OPENINGS + dHookBendingDiameter + m_dBarDiameter / 2);
                oBarLongitudinalPartInsideCastUnit.Point1 += oVectorPerpendicularToRebar;
                oBarLongitudinalPartInsideCastUnit.Point2 += oVectorPerpendicularToRebar;
                ArrayList lIntersectionsBetweenInputAndBar = new ArrayList();
                M3d.Part oPart = m_oInputs.Part;
                M3d.Solid oPartSolid = oPart.GetSolid();
                if (oPartSolid != null)
                {
                    lIntersectionsBetweenInputAndBar = oPartSolid.Intersect(oBarLongitudinalPartInsideCastUnit);
                    CommonFunctions.RemoveDuplicates(ref lIntersectionsBetweenInputAndBar);
                }

                // Move rebar above opening (case 3)
                if (lIntersectionsBetweenInputAndBar.Count > 1 && CheckIfEnoughRebarToBendFromOpeningOrElementBottom(oBarLongitudinalPartInsideCastUnit, lIntersectionsBetweenInputAndBar, bLeftAnchor))
                {
                    MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarOuterSide(ref oBottomPoint, oTopPoint, (lIntersectionsBetweenInputAndBar[1] as Point), bLeftAnchor, oVectorPerpendicularToRebar);
                    bIsBendingPossible = true;
                    bMovedAbove = true;
                }
            }
            catch
            {
            }
            return bMovedAbove;
        }

        /// <summary>
        /// Puts the bottom point on the opening hit, then moves it toward the top point by (depth +
        /// half bar) / cos(anchor angle). This turns the vertical clearance into a length along the
        /// sloped leg. Example: depth 50, bar 10 and angle 0.3 rad give 55 / 0.955 ≈ 57.6. Unlike
        /// the inner and outer moves, this one replaces the point without a height comparison.
        /// </summary>
        private void MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarLocation(ref Point oBottomPoint, Point oTopPoint, Point oIntersectionPointWithOpening, bool bLeftAnchor)
        {
            try
            {
                double dAngleInRadians = -1.0;
                double dVectorLength = -1.0;
                if (bLeftAnchor)
                {
                    dAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection ;
                    dVectorLength = (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening + m_dBarDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                }
                else
                {
                    dAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
                    dVectorLength = (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening + m_dBarDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                }
                
                // The direction must be taken from the old bottom point, before that point is
                // overwritten below.
                Vector oMoveVector = new Vector(oTopPoint - oBottomPoint);
                oMoveVector.Normalize(dVectorLength);
                oBottomPoint = oIntersectionPointWithOpening;
                oBottomPoint = oBottomPoint + oMoveVector;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The length along the leg is (depth + half bar) / cos(anchor angle) minus (cover + half
        /// bar) × tan(anchor angle). Example: bar 10, depth 50 and angle 0.3 rad give −55 × 0.309 +
        /// 57.6 ≈ 40.6. The candidate is the hit moved back by the sideways shift and then along
        /// the leg toward the top. It is kept only if it lies higher than the current bottom point,
        /// so this move never lowers the point.
        /// </summary>
        private void MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarInnerSide(ref Point oBottomPoint, Point oTopPoint, Point oIntersectionPoint, bool bLeftAnchor, Vector oMoveVectorPerpendicularToRebar)
        {
            try
            {
                double dAngleInRadians = -1.0;
                double dVectorLength = -1.0;
                Vector oMoveVector;
                Point oMovePoint;

                if (bLeftAnchor)
                {
                    dAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
                    dVectorLength = -(CONCRETE_COVER_THICKNESS_FOR_OPENINGS + m_dBarDiameter / 2) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                    dVectorLength = dVectorLength + (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening + m_dBarDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                }
                else
                {
                    dAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
                    dVectorLength = -(CONCRETE_COVER_THICKNESS_FOR_OPENINGS + m_dBarDiameter / 2) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                    dVectorLength = dVectorLength + (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening + m_dBarDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                }

                oMoveVector = new Vector(oTopPoint - oBottomPoint);
                oMoveVector.Normalize(dVectorLength);

                oMovePoint = new Point(oIntersectionPoint);
                // Undoes the sideways shift, so the candidate lies on the leg's own line.
                oMovePoint -= oMoveVectorPerpendicularToRebar;
                oMovePoint += oMoveVector;

                // Keeps the higher of the two points in the plugin Z direction.
                if (oMovePoint.Z > oBottomPoint.Z)
                {
                    oBottomPoint = new Point(oMovePoint);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Like the inner move, but the shift term is added: |shift| × tan(anchor angle) plus
        /// (depth + half bar) / cos(anchor angle). Example: shift 145, angle 0.3 rad, depth 50 and
        /// bar 10 give 145 × 0.309 + 57.6 ≈ 102.4. The result replaces the bottom point only when
        /// it is higher.
        /// </summary>
        private void MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarOuterSide(ref Point oBottomPoint, Point oTopPoint, Point oIntersectionPoint, bool bLeftAnchor, Vector oMoveVectorPerpendicularToRebar)
        {
            try
            {
                double dAngleInRadians = -1.0;
                double dVectorLength = -1.0;
                Vector oMoveVector;
                Point oMovePoint;

                if (bLeftAnchor)
                {
                    dAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
                    dVectorLength = GetVectorLenght(oMoveVectorPerpendicularToRebar) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                    dVectorLength = dVectorLength + (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening + m_dBarDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                }
                else
                {
                    dAngleInRadians = m_oData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
                    dVectorLength = GetVectorLenght(oMoveVectorPerpendicularToRebar) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                    dVectorLength = dVectorLength + (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening + m_dBarDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleInRadians);
                }

                oMoveVector = new Vector(oTopPoint - oBottomPoint);
                oMoveVector.Normalize(dVectorLength);

                oMovePoint = new Point(oIntersectionPoint);
                oMovePoint -= oMoveVectorPerpendicularToRebar;
                oMovePoint += oMoveVector;

                if (oMovePoint.Z > oBottomPoint.Z)
                {
                    oBottomPoint = new Point(oMovePoint);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the vector's length, measured as the distance from the origin to the vector's
        /// end point; returns 0 if that fails.
        /// </summary>
        private double GetVectorLenght(Vector oMoveVectorPerpendicularToRebar)
        {
            double dLengthReturn = 0;
            try
            {
                dLengthReturn = Distance.PointToPoint(new Point(0, 0, 0), oMoveVectorPerpendicularToRebar);
            }
            catch
            {
            }
            return dLengthReturn;
        }

        /// <summary>
        /// Builds the hook at the end of the segment from PreviousVectorStart to PreviousVectorEnd,
        /// using centreline radius ρ = hook radius + half bar. A second radius from the bend
        /// centre, turned by −(hook angle − 90°) about Y, gives the tangent point where the
        /// straight end begins. For example, a 150° hook turns it by −60°. Returns false when the
        /// corner lines do not meet; the end point is set by then.
        /// </summary>
        private bool GetRightHookPoints(Point PreviousVectorStart, Point PreviousVectorEnd, ref Point oRightHookPoint1, ref Point oRightHookPoint2, double dHookAngleInDegrees)
        {
            bool bHookPointCalculationSucceeded = true;

            try
            {
                // 1. Calculate hook-corresponding bending corner point1 which is perpendicular to PreviousLine
                Vector oPrevLineVector = new Vector(PreviousVectorEnd - PreviousVectorStart);

                Vector oBendingPoint1Vector = new Vector(PreviousVectorEnd - PreviousVectorStart);
                Vector oOppositePrevLineVector = -1.0 * oBendingPoint1Vector;
                oOppositePrevLineVector.Normalize(m_dHookBendingRadius + 0.5 * m_dBarDiameter);

                Vector oPerpendicularVector = new Vector(oPrevLineVector);
                oPerpendicularVector.Normalize(m_dHookBendingRadius + 0.5 * m_dBarDiameter);

                CommonFunctions.RotateVectorAroundYAxis(ref oPerpendicularVector, -Math.PI / 2.0);

                // Bend centre: ρ back from the segment end along the segment, and ρ sideways in
                // the direction turned −π/2 about Y.
                Point oHookPoint1 = new Point(PreviousVectorEnd + oOppositePrevLineVector + oPerpendicularVector);

                // 2. Calculate hook-corresponding bending corner point2 which will form straight part corresponding to hook angle         
                Vector oBendingPoint2Vector = new Vector(oPrevLineVector);
                oBendingPoint2Vector.Normalize(m_dHookBendingRadius + 0.5 * m_dBarDiameter);

                CommonFunctions.RotateVectorAroundYAxis(ref oBendingPoint2Vector, -(CommonFunctions.ConvertToRadians(dHookAngleInDegrees) - Math.PI / 2.0));

                Vector oHookStraightPartVector = new Vector(oBendingPoint2Vector);
                oHookStraightPartVector.Normalize(m_dHookStraightPartLenght);
                // Turning the radius a further −90° gives the direction of the straight end,
                // tangent to the bend.
                CommonFunctions.RotateVectorAroundYAxis(ref oHookStraightPartVector, -(Math.PI / 2.0));

                // Tangent point on the bend where the straight end starts; adding the straight
                // part to it gives the hook end.
                Point oHookPoint2_2 = new Point(oHookPoint1 + oBendingPoint2Vector);
                oRightHookPoint2 = new Point(oHookPoint1 + oBendingPoint2Vector + oHookStraightPartVector);


                // 3. Intersect the corresponding 2 straight lines
                Line oLine1 = new Line(PreviousVectorEnd, PreviousVectorEnd + oPerpendicularVector);
                Line oLine2 = new Line(oHookPoint2_2, oRightHookPoint2);

                // The corner point is where the line from the segment end in the sideways
                // direction meets the straight end's line. The gap must be under 0.01; otherwise
                // oRightHookPoint1 keeps its incoming value and false is returned.
                LineSegment oLineIntersection = Intersection.LineToLine(oLine1, oLine2);
                if (oLineIntersection.Length() < 0.01)
                {
                    oRightHookPoint1 = oLineIntersection.Point1;

                }
                else
                {
                    bHookPointCalculationSucceeded = false;
                }
            }
            catch             // if something fails, calculation of hook points failed
            {
                bHookPointCalculationSucceeded = false;
            }
            return bHookPointCalculationSucceeded;
        }

        /// <summary>
        /// Mirror of GetRightHookPoints: every rotation about Y uses the opposite sign, so the bend
        /// centre and the hook lie on the other side of the segment. The outputs and the 0.01
        /// meeting test work the same way.
        /// </summary>
        private bool GetLeftHookPoints(Point PreviousVectorStart, Point PreviousVectorEnd, ref Point oLeftHookPoint1, ref Point oLeftHookPoint2, double dHookAngleInDegrees)
        {
            bool bHookPointCalculationSucceeded = true;

            try
            {
                // 1. Calculate hook-corresponding bending corner point1 which is perpendicular to PreviousLine
                Vector oPrevLineVector = new Vector(PreviousVectorEnd - PreviousVectorStart);

                Vector oBendingPoint1Vector = new Vector(PreviousVectorEnd - PreviousVectorStart);
                Vector oOppositePrevLineVector = -1.0 * oBendingPoint1Vector;
                oOppositePrevLineVector.Normalize(m_dHookBendingRadius + 0.5 * m_dBarDiameter);

                Vector oPerpendicularVector = new Vector(oPrevLineVector);
                oPerpendicularVector.Normalize(m_dHookBendingRadius + 0.5 * m_dBarDiameter);

                CommonFunctions.RotateVectorAroundYAxis(ref oPerpendicularVector, +Math.PI / 2.0);

                Point oHookPoint1 = new Point(PreviousVectorEnd + oOppositePrevLineVector + oPerpendicularVector);

                
                // 2. Calculate hook-corresponding bending corner point2 which will form straight part corresponding to hook angle
                Vector oBendingPoint2Vector = new Vector(oPrevLineVector);
                oBendingPoint2Vector.Normalize(m_dHookBendingRadius + 0.5 * m_dBarDiameter);

                CommonFunctions.RotateVectorAroundYAxis(ref oBendingPoint2Vector, +(CommonFunctions.ConvertToRadians(dHookAngleInDegrees) - Math.PI / 2.0));

                Vector oHookStraightPartVector = new Vector(oBendingPoint2Vector);
                oHookStraightPartVector.Normalize(m_dHookStraightPartLenght);
                CommonFunctions.RotateVectorAroundYAxis(ref oHookStraightPartVector, +(Math.PI / 2.0));

                Point oHookPoint2_2 = new Point(oHookPoint1 + oBendingPoint2Vector);
                oLeftHookPoint2 = new Point(oHookPoint1 + oBendingPoint2Vector + oHookStraightPartVector);
                

                // 3. Intersect the corresponding 2 straight lines
                Line oLine1 = new Line(PreviousVectorEnd, PreviousVectorEnd + oPerpendicularVector);
                Line oLine2 = new Line(oHookPoint2_2, oLeftHookPoint2);

                LineSegment oLineIntersection = Intersection.LineToLine(oLine1, oLine2);
                if (oLineIntersection.Length() < 0.01)
                {
                    oLeftHookPoint1 = oLineIntersection.Point1;

                }
                else
                {
                    bHookPointCalculationSucceeded = false;
                }
            }
            catch             // if something fails, calculation of hook points failed
            {
                bHookPointCalculationSucceeded = false;
            }
            return bHookPointCalculationSucceeded;
        }

        /// <summary>
        /// Moves each curve point away from its bottom point along plugin X only, keeping the
        /// bottom point's plugin Y and Z. The offset is the extra bend's tangent length, plus the
        /// remaining horizontal length, plus half a bar and the hook radius; it is added on the
        /// left and subtracted on the right. The work is done in the plugin system derived from the
        /// plane current on entry, and the results are mapped back into that entry plane.
        /// </summary>
        private bool GetCurveRebarExtraPoints(Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint, Point oLeftSideRebarBottom, Point oRightSideRebarBottom, Point oTopLeftPoint, Point oTopRightPoint, bool bIsLeftBendingPossible, bool bIsRightBendingPossible, ref Point oLeftCurvePoint, ref Point oRightCurvePoint)
        {
            bool bReturn = true;

            try
            {
                // The hook bending radius, not the extra folding radius, is used in the last part
                // of the offset.
                double dInnerCurvatureRadius = m_dHookBendingRadius;
                // Distance along the leg from the user-picked level to the bottom point; whatever
                // anchoring length this stretch and the bend leave over goes into the horizontal
                // part.
                double dLeftSideOppositeDimBottom = Distance.PointToPoint(oUserPickedLevelLeftPoint, oLeftSideRebarBottom);
                double dRightSideOppositeDimBottom = Distance.PointToPoint(oUserPickedLevelRightPoint, oRightSideRebarBottom);

                double dLeftAnchoringLength = 0.0;
                double dRightAnchoringLength = 0.0;
                GetAnchoringLenght(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, ref dLeftAnchoringLength, ref dRightAnchoringLength);


                CoordinateSystem oExtraFoldingCalculationCoordinateSyste = new CoordinateSystem();
                CreatePluginCoordinateSystem(ref oExtraFoldingCalculationCoordinateSyste);

                M3d.TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                M3d.TransformationPlane oExtraFoldingCalculationCoordinateSystem = new M3d.TransformationPlane(oExtraFoldingCalculationCoordinateSyste);
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oExtraFoldingCalculationCoordinateSystem);

                // Mapped through global coordinates because the bottom points are expressed in the
                // plane that was current on entry.
                Point oLeftSideRebarBottom1 = oExtraFoldingCalculationCoordinateSystem.TransformationMatrixToLocal.Transform(oOriginalWorkPlane.TransformationMatrixToGlobal.Transform(oLeftSideRebarBottom));
                Point oRightSideRebarBottom1 = oExtraFoldingCalculationCoordinateSystem.TransformationMatrixToLocal.Transform(oOriginalWorkPlane.TransformationMatrixToGlobal.Transform(oRightSideRebarBottom));

                double dLeftRadialDistance = 0.0;
                double dRightRadialDistance = 0.0;
                double dLeftOppositeSideDim = 0.0;
                double dRightOppositeSideDim = 0.0;
                GetExtraPointsRadialDistance(ref dLeftRadialDistance, ref dRightRadialDistance, ref dLeftOppositeSideDim, ref dRightOppositeSideDim);

                oLeftCurvePoint = new Point(oLeftSideRebarBottom1);

                // Remaining length along X: the anchoring length, minus the leg below the level,
                // minus the arc, plus the tangent length the arc replaces. Example: anchoring 300,
                // leg 150, bar 10, extra radius 20, no opening and no rotation give ρ 25, arc
                // 39.27 and tangent 25. That yields 300 − (150 − 25 + 39.27) = 135.73, so the
                // point moves 25 + 135.73 + 5 + 40 = 205.73 with a hook radius of 40.
                double dLeftFoldingLengthInX = dLeftAnchoringLength - (dLeftSideOppositeDimBottom - dLeftOppositeSideDim + dLeftRadialDistance);

                oLeftCurvePoint.X += dLeftOppositeSideDim;
                oLeftCurvePoint.X += dLeftFoldingLengthInX;
                oLeftCurvePoint.X += 0.5 * m_dBarDiameter + dInnerCurvatureRadius;


                oRightCurvePoint = new Point(oRightSideRebarBottom1);

                double dRightFoldingLengthInX = dRightAnchoringLength - (dRightSideOppositeDimBottom - dRightOppositeSideDim + dRightRadialDistance);

                // Mirror of the left side: the right curve point moves toward negative plugin X.
                oRightCurvePoint.X -= dRightOppositeSideDim;
                oRightCurvePoint.X -= dRightFoldingLengthInX;
                oRightCurvePoint.X -= 0.5 * m_dBarDiameter + dInnerCurvatureRadius;

                // Restored before mapping back. The mapping uses matrices through global
                // coordinates, matching the transform used on the way in.
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);

                oLeftCurvePoint = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oExtraFoldingCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oLeftCurvePoint));
                oRightCurvePoint = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oExtraFoldingCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oRightCurvePoint));
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }


        /// <summary>
        /// For each side, the bend angle is π/2 minus half the opening angle, with the rotation
        /// subtracted on the left and added on the right. With centreline radius ρ = extra radius +
        /// half bar, the arc length is ρ × angle and the tangent length from the bend corner is ρ ×
        /// tan(angle / 2). Example: opening 0.6 rad, rotation 0 and ρ 25 give angle 1.271, arc 31.8
        /// and tangent 25 × 0.737 ≈ 18.4.
        /// </summary>
        private bool GetExtraPointsRadialDistance(ref double dLeftRadialDistance, ref double dRightRadialDistance, ref double dLeftOppositeSideDim, ref double dRightOppositeSideDim)
        {
            bool bReturn = true;

            try
            {
                double dLeftRadialAngle = Math.PI / 2.0 - 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
                double dRightRadialAngle = Math.PI / 2.0 - 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
                // Openings under ANGLE_EPSILON count as none, so each angle is just π/2 minus or
                // plus the rotation.
                if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians < ANGLE_EPSILON)
                {
                    dLeftRadialAngle = Math.PI / 2.0 - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
                    dRightRadialAngle = Math.PI / 2.0 + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
                }

                // The full circumference times angle over 2π below equals ρ × angle.
                double dTotalLeftCircumferenceLength = 2 * Math.PI * (m_dExtraFoldingBendingRadius + 0.5 * m_dBarDiameter);
                double dTotalRightCircumferenceLength = 2 * Math.PI * (m_dExtraFoldingBendingRadius + 0.5 * m_dBarDiameter);

                dLeftRadialDistance = dTotalLeftCircumferenceLength * dLeftRadialAngle / (2 * Math.PI);
                dRightRadialDistance = dTotalRightCircumferenceLength * dRightRadialAngle / (2 * Math.PI);

                dLeftOppositeSideDim = (m_dExtraFoldingBendingRadius + 0.5 * m_dBarDiameter) * Math.Tan(0.5 * dLeftRadialAngle);
                dRightOppositeSideDim = (m_dExtraFoldingBendingRadius + 0.5 * m_dBarDiameter) * Math.Tan(0.5 * dRightRadialAngle);
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Works out the depth below the plugin origin of each leg's bottom point and builds a
        /// horizontal plane there. The recess height becomes a length along each sloped leg by
        /// dividing by the cosine of half the opening plus or minus the rotation; for example,
        /// height 20 at 0.3 rad gives 20 / 0.955 ≈ 20.9. STRAIGHT legs have their flag forced false
        /// only after the planes are built, so they keep the depth from their vertical bending
        /// depth plus half a bar.
        /// </summary>
        private bool GetLeftAndRightBottomPlanes(Point oTopLeftPoint, Point oTopRightPoint, Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint, ref GeometricPlane oLeftSideRebarBottomPointPlane, ref GeometricPlane oRightSideRebarBottomPointPlane, ref bool bIsLeftBendingPossible, ref bool bIsRightBendingPossible)
        {
            bool bReturn = true;

            try
            {
                double dLeftAnchoringLength = 0.0;
                double dRightAnchoringLength = 0.0;
                GetAnchoringLenght(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, ref dLeftAnchoringLength, ref dRightAnchoringLength);

                double dLeftSideRecessOffset = 0.0;
                double dRightSideRecessOffset = 0.0;
                double dLeftSideRecessHeight = 0.0;
                double dRightSideRecessHeight = 0.0;
                // Without a recess both offsets stay 0, so the flange checks measure from the
                // user-picked level directly.
                if (m_oData.oObjects.oRecess.bToBeCreated)
                {
                    dLeftSideRecessOffset = m_oData.oObjects.oRecess.dHeight / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
                    dRightSideRecessOffset = m_oData.oObjects.oRecess.dHeight / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
                    dLeftSideRecessHeight = m_oData.oObjects.oRecess.dHeight;
                    dRightSideRecessHeight = m_oData.oObjects.oRecess.dHeight;
                }

                bIsLeftBendingPossible = true;
                double dLeftVerticalDistance = 0.0;
                // The flag is passed in as true, so the flange check can only clear it.
                GetLeftFlangeVerticalDistance(dLeftAnchoringLength, dLeftSideRecessOffset, ref bIsLeftBendingPossible, ref dLeftVerticalDistance);

                bIsRightBendingPossible = true;
                double dRightVerticalDistance = 0.0;
                GetRightFlangeVerticalDistance(dRightAnchoringLength, dRightSideRecessOffset, ref bIsRightBendingPossible, ref dRightVerticalDistance);

                // Each side gets its own plane, so the left and right bottom points can sit at
                // different depths.
                GetBottomRebarPointPlane(dLeftVerticalDistance, ref oLeftSideRebarBottomPointPlane);
                GetBottomRebarPointPlane(dRightVerticalDistance, ref oRightSideRebarBottomPointPlane);

                if (m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.STRAIGHT)
                {
                    bIsLeftBendingPossible = false;
                }
                if (m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.STRAIGHT)
                {
                    bIsRightBendingPossible = false;
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }


        /// <summary>
        /// Starts from the leg's vertical bending depth plus half a bar, or LARGE_VALUE for
        /// BENT_FROM_OPENING_INSIDE_ELEMENT, whose flag is also cleared here. The bend fits only if
        /// at least HORIZONTAL_REBAR_SEGMENT_EPSILON of the anchoring length remains after the
        /// curved end length. Example: depth 100, bar 10, opening 0.6, rotation 0, extra radius 20
        /// and anchoring 300 give 105 / 0.955 = 109.9. The curved end is then 109.9 − 18.4 + 31.8 =
        /// 123.3, and 300 − 123.3 = 176.7, so bending is possible.
        /// </summary>
        private bool GetLeftFlangeVerticalDistance(double dLeftAnchoringLength, double dGroutLeftSlopedHeight, ref bool bIsLeftBendingPossible, ref double dLeftVerticalDistance)
        {
            bool bReturn = true;

            try
            {
                double dLeftRadialDistance = 0.0;
                double dRightRadialDistance = 0.0;
                double dLeftOppositeSideDim = 0.0;
                double dRightOppositeSideDim = 0.0;
                GetExtraPointsRadialDistance(ref dLeftRadialDistance, ref dRightRadialDistance, ref dLeftOppositeSideDim, ref dRightOppositeSideDim);
                if (m_oData.oObjects.oLoop.oGeometry.eLeftBending != LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT)
                {
                    dLeftVerticalDistance = m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepth + 0.5 * m_dBarDiameter;
                }
                else
                {
                    dLeftVerticalDistance = LARGE_VALUE;
                }
                double dSLF = dLeftVerticalDistance - dGroutLeftSlopedHeight;
                // Openings under ANGLE_EPSILON keep the plain vertical value, so rotation has no
                // effect on this length then.
                if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians > ANGLE_EPSILON) 
                {
                    dSLF = dLeftVerticalDistance / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians) - dGroutLeftSlopedHeight;
                }
                if (m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT)
                {
                    bIsLeftBendingPossible = false;
                }
                // Length the leg and the extra bend take from the anchoring length: the sloped
                // length down to the bend corner, less the tangent length, plus the arc.
                double dLeftCurvedEndLength = dSLF - dLeftOppositeSideDim + dLeftRadialDistance;
                if (dLeftAnchoringLength - dLeftCurvedEndLength < HORIZONTAL_REBAR_SEGMENT_EPSILON)
                    bIsLeftBendingPossible = false;
                // Example: anchoring 300, no recess, hook radius 40, bar 10, and half opening plus
                // rotation of 0.3 rad give 345 × 0.955 ≈ 329.6. This rebuild applies the cosine
                // even when the opening is under ANGLE_EPSILON.
                if (m_oData.oObjects.oLoop.oGeometry.eLeftBending != LoopGeometryData.eBendingTypes.STRAIGHT && !bIsLeftBendingPossible)
                {
                    // When bending is not possible, the bottom plane depth is rebuilt from the
                    // anchoring length along the leg, projected to the vertical by the cosine of
                    // the leg angle.
                    dLeftVerticalDistance = (dLeftAnchoringLength + dGroutLeftSlopedHeight + m_dHookBendingRadius + 0.5 * m_dBarDiameter) * Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Mirror of the left flange check, with the rotation subtracted instead of added. For
        /// BENT_FROM_OPENING_INSIDE_ELEMENT, the flag is cleared by the length check below: the
        /// LARGE_VALUE depth makes the curved end longer than any anchoring length short of about
        /// 10000.
        /// </summary>
        private bool GetRightFlangeVerticalDistance(double dRightAnchoringLength, double dGroutRightSlopedHeight, ref bool bIsRightBendingPossible, ref double dRightVerticalDistance)
        {
            bool bReturn = true;

            try
            {
                double dLeftRadialDistance = 0.0;
                double dRightRadialDistance = 0.0;
                double dLeftOppositeSideDim = 0.0;
                double dRightOppositeSideDim = 0.0;
                GetExtraPointsRadialDistance(ref dLeftRadialDistance, ref dRightRadialDistance, ref dLeftOppositeSideDim,ref dRightOppositeSideDim);
                if (m_oData.oObjects.oLoop.oGeometry.eRightBending != LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT)
                {
                    dRightVerticalDistance = m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepth + 0.5 * m_dBarDiameter;
                }
                else
                {
                    dRightVerticalDistance = LARGE_VALUE;
                }
                double dSRF = dRightVerticalDistance - dGroutRightSlopedHeight;
                if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians > ANGLE_EPSILON)
                    dSRF = dRightVerticalDistance / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians) - dGroutRightSlopedHeight;

                double dRightCurvedEndLength = dSRF - dRightOppositeSideDim + dRightRadialDistance;
                if (dRightAnchoringLength - dRightCurvedEndLength < HORIZONTAL_REBAR_SEGMENT_EPSILON)
                    bIsRightBendingPossible = false;
                // Same rebuild of the bottom depth as on the left, using half the opening minus
                // the rotation as the leg angle.
                if (m_oData.oObjects.oLoop.oGeometry.eRightBending != LoopGeometryData.eBendingTypes.STRAIGHT && !bIsRightBendingPossible)
                {
                    dRightVerticalDistance = (dRightAnchoringLength + dGroutRightSlopedHeight + m_dHookBendingRadius + 0.5 * m_dBarDiameter) * Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Gives the length each leg may use below the user-picked level. Both callers pass values
        /// initialised to 0, and the length is computed afresh each time it is needed.
        /// </summary>
        private bool GetAnchoringLenght(Point oTopLeftPoint, Point oTopRightPoint, Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint, ref double dLeftAnchoringLength, ref double dRightAnchoringLength)
        {
            bool bReturn = true;
            
            try
            {
                // A user-given anchoring length is used on both sides, and a length by lifting
                // strength comes from the specification's table for the bar diameter. A fixed bar
                // length is shared out below. For any other type both lengths stay 0 as initialised
                // by the callers.
                if (m_oData.oObjects.oLoop.oGeometry.eLengthDefinitionType == LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_GIVEN_BY_USER)
                {
                    dLeftAnchoringLength = m_oData.oObjects.oLoop.oGeometry.dLength;
                    dRightAnchoringLength = m_oData.oObjects.oLoop.oGeometry.dLength;
                }
                else if (m_oData.oObjects.oLoop.oGeometry.eLengthDefinitionType == LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_BY_LIFTING_STRENGTH)
                {
                    // Diameter and lifting strength are rounded to whole numbers for the table
                    // lookup, so a diameter of 9.6 is looked up as 10.
                    dLeftAnchoringLength = m_oSpecification.GetRoundBarAnchoringLengthTableValue((int)Math.Round(m_dBarDiameter), (int)Math.Round(m_oData.oCapacityCheckValues.oMaterial.oConcrete.dLiftingStrength));
                    dRightAnchoringLength = dLeftAnchoringLength;
                }
                else if (m_oData.oObjects.oLoop.oGeometry.eLengthDefinitionType == LoopGeometryData.eLengthDefinitionTypes.FIXED_BAR_LENGTH)
                {
                    // Example for this branch: length 1000, bar 10 and no opening. Each side
                    // starts at 500, and the top arc is 30 × π ≈ 94.2, of which 47.1 is taken per
                    // side. The leg length outside the concrete, the hook arc and the straight end
                    // are then subtracted.
                    dLeftAnchoringLength = 0.5 * m_oData.oObjects.oLoop.oGeometry.dLength;
                    dRightAnchoringLength= 0.5 * m_oData.oObjects.oLoop.oGeometry.dLength;
                    
                    double dLeftDistance = 0.0;
                    double dRightDistance = 0.0;
                    GetRebarDistanceOutsideConcrete(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, ref dLeftDistance, ref dRightDistance);
                    
                    double dTopRebarPointZCoordinate = 2.5 * m_dBarDiameter;
                    double dRadius = dTopRebarPointZCoordinate + 0.5 * m_dBarDiameter;
                    // The top arc's angle is π minus the opening angle, measured on the
                    // three-diameter centreline radius.
                    double dRadialDegree = Math.PI - m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians;
                    double dRadialLength = dRadius * dRadialDegree;
                    dLeftAnchoringLength = dLeftAnchoringLength - (dLeftDistance + 0.5 * dRadialLength);
                    dRightAnchoringLength = dRightAnchoringLength - (dRightDistance + 0.5 * dRadialLength);
                    
                    double dBendingRadius = m_dHookBendingRadius;
                    // The hook arc is always costed at IXNOVAN_SA_HOOK_ANGLE_IN_DEGREES, not at
                    // the hook angle passed to GetRebarPolygon. For example, radius 40 with a 10
                    // bar: 45 × 2.618 ≈ 117.8.
                    double dHookArcRadius = (dBendingRadius + 0.5 * m_dBarDiameter) * CommonFunctions.ConvertToRadians(IXNOVAN_SA_HOOK_ANGLE_IN_DEGREES);
                    dLeftAnchoringLength = dLeftAnchoringLength - (dHookArcRadius + m_dHookStraightPartLenght);
                    dRightAnchoringLength = dRightAnchoringLength - (dHookArcRadius + m_dHookStraightPartLenght);
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }


        /// <summary>
        /// Subtracts a fixed amount, which depends only on bar diameter and opening angle, from
        /// each top-to-level distance. With an opening, L = 3d / sin(h), L1 = L cos(h) and L2 = (L
        /// − 3d) / cos(h), where h is half the opening, and the amount is L1 − L2. Example: bar 10
        /// and h 0.3 give L 101.5, L1 97.0, L2 74.9 and an amount of 22.1. Without an opening the
        /// amount is 3d.
        /// </summary>
        private bool GetRebarDistanceOutsideConcrete(Point oTopLeftPoint, Point oTopRightPoint, Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint, ref double dLeftDistance, ref double dRightDistance)
        {
            bool bReturn = true;
            
            try
            {
                double dTopRebarPointZCoordinate = 2.5 * m_dBarDiameter;

                double dOutsideDistance = 0;
                if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians > ANGLE_EPSILON)
                {
                    double dLength = (dTopRebarPointZCoordinate + 0.5 * m_dBarDiameter) / Math.Sin(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);
                    double dLength1 = dLength * Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);
                    double dLength2 = (dLength - (dTopRebarPointZCoordinate + 0.5 * m_dBarDiameter)) / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);
                    dOutsideDistance = dLength1 - dLength2;
                }
                else dOutsideDistance = dTopRebarPointZCoordinate + 0.5 * m_dBarDiameter;

                // Straight-line distances along each leg, so the result relies on the top and
                // level points already being computed.
                dLeftDistance = Distance.PointToPoint(oTopLeftPoint, oUserPickedLevelLeftPoint) - dOutsideDistance;
                dRightDistance = Distance.PointToPoint(oTopRightPoint, oUserPickedLevelRightPoint) - dOutsideDistance;
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }


        /// <summary>
        /// Builds a plane at Z = −dVerticalDistance in the plugin coordinate system, with its axes
        /// along plugin X and Y. The origin and two in-plane points are expressed in the plane that
        /// is current on entry. That must be the plane the leg lines are in, for the later
        /// intersections to match.
        /// </summary>
        private bool GetBottomRebarPointPlane(double dVerticalDistance, ref GeometricPlane oBottomRebarPointPlane)
        {
            bool bReturn = true;
            try
            {
                // STEP 1: CREATE A LOOP CALCULATION COORDINATE SYSTEM
                CoordinateSystem oLoopCoordinateSystem = new CoordinateSystem();
                CreatePluginCoordinateSystem(ref oLoopCoordinateSystem);

                M3d.TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                M3d.TransformationPlane oLoopCalculationCoordinateSystem = new M3d.TransformationPlane(oLoopCoordinateSystem);
                // The switch does not change the numbers below, which come from the planes'
                // matrices; the entry plane is current again before the plane is built.
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oLoopCalculationCoordinateSystem);

                // Negating both axes in CreatePluginCoordinateSystem leaves their cross product
                // unchanged, so −dVerticalDistance lies below the origin along the same normal as
                // the unnegated axes.
                Point oPlaneOrigin = new Point(0, 0, -dVerticalDistance);
                Point oPlaneVectorX = new Point(100, 0, -dVerticalDistance);
                Point oPlaneVectorY = new Point(0, 100, -dVerticalDistance);

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);

                Point oPlaneOrigin2 = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oLoopCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oPlaneOrigin));
                Point oPlaneVectorX2 = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oLoopCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oPlaneVectorX));
                Point oPlaneVectorY2 = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oLoopCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oPlaneVectorY));

                oBottomRebarPointPlane = new GeometricPlane(oPlaneOrigin2, new Vector(oPlaneVectorX2 - oPlaneOrigin2), new Vector(oPlaneVectorY2 - oPlaneOrigin2));
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Same construction as GetBottomRebarPointPlane, with the depth set to the recess height,
        /// or 0 when no recess is created.
        /// </summary>
        private bool GetUserPickedLevelPlane(ref GeometricPlane oUserPickedLevelPlane)
        {
            bool bReturn = true;
            try
            {
                CoordinateSystem oLoopCoordinateSystem = new CoordinateSystem();
                CreatePluginCoordinateSystem(ref oLoopCoordinateSystem);
                M3d.TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                M3d.TransformationPlane oLoopCalculationCoordinateSystem = new M3d.TransformationPlane(oLoopCoordinateSystem);
                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oLoopCalculationCoordinateSystem);

                double dRecessHeight = 0.0;
                if (m_oData.oObjects.oRecess.bToBeCreated)
                    dRecessHeight = m_oData.oObjects.oRecess.dHeight;

                Point oPlaneOrigin = new Point(0, 0, -dRecessHeight);
                Point oPlaneVectorX = new Point(100, 0, -dRecessHeight);
                Point oPlaneVectorY = new Point(0, 100, -dRecessHeight);

                m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);

                Point oPlaneOrigin2 = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oLoopCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oPlaneOrigin));
                Point oPlaneVectorX2 = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oLoopCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oPlaneVectorX));
                Point oPlaneVectorY2 = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oLoopCalculationCoordinateSystem.TransformationMatrixToGlobal.Transform(oPlaneVectorY));

                oUserPickedLevelPlane = new GeometricPlane(oPlaneOrigin2, new Vector(oPlaneVectorX2 - oPlaneOrigin2), new Vector(oPlaneVectorY2 - oPlaneOrigin2));
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Builds the two leg centrelines in the rotated plane, each three bar diameters from the Y
        /// axis. With no opening (under ANGLE_EPSILON), they are vertical lines at X = +3d for the
        /// left leg and −3d for the right. Otherwise both start at an apex on the Z axis at 3d /
        /// sin(h), where h is half the opening, and run down at h from the vertical. Example: bar
        /// 10 and opening 60° put the apex at 30 / 0.5 = 60.
        /// </summary>
        private bool GetRebarSideLines(ref Line oLeftSideLine, ref Line oRightSideLine, ref Point oTopMostRebarPoint)
        {
            bool bReturn = true;

            try
            {
                double dTopRebarPointZCoordinate = 2.5 * m_dBarDiameter;
                if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians < ANGLE_EPSILON) // when there is no opening
                {
                    Point oTopPoint = new Point(0.0, 0.0, 0.0);
                    oTopPoint.X = dTopRebarPointZCoordinate + 0.5 * m_dBarDiameter;
                    Point oBottomPoint = new Point(0.0, 0.0, 0.0);
                    oBottomPoint.X = dTopRebarPointZCoordinate + 0.5 * m_dBarDiameter;
                    // −1000 only supplies a second point; Line is unbounded, so it does not limit
                    // the later plane intersections.
                    oBottomPoint.Z = -1000;
                    Point oRightTopPoint = new Point(0.0, 0.0, 0.0);
                    oRightTopPoint.X = -dTopRebarPointZCoordinate - 0.5 * m_dBarDiameter;
                    Point oRightBottomPoint = new Point(0.0, 0.0, 0.0);
                    oRightBottomPoint.X = -dTopRebarPointZCoordinate - 0.5 * m_dBarDiameter;
                    oRightBottomPoint.Z = -1000;
                    oLeftSideLine = new Line(oTopPoint, oBottomPoint);
                    oRightSideLine = new Line(oRightTopPoint, oRightBottomPoint);
                }
                else
                {
                    double dApexDistance = (dTopRebarPointZCoordinate + 0.5 * m_dBarDiameter) / Math.Sin(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);

                    oTopMostRebarPoint = new Point(0.0, 0.0, dApexDistance);

                    Vector oTopRightVector = new Vector(oTopMostRebarPoint);
                    oTopRightVector.Normalize(1000.0);
                    CommonFunctions.RotateVectorAroundYAxis(ref oTopRightVector, Math.PI - 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);

                    Vector oTopLeftVector = new Vector(oTopMostRebarPoint);
                    oTopLeftVector.Normalize(1000.0);
                    CommonFunctions.RotateVectorAroundYAxis(ref oTopLeftVector, Math.PI + 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);

                    oLeftSideLine = new Line(oTopMostRebarPoint, oTopMostRebarPoint + oTopLeftVector);
                    oRightSideLine = new Line(oTopMostRebarPoint, oTopMostRebarPoint + oTopRightVector);
                }
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Appends 8 to 10 points in a fixed order, from the right hook end over the top to the
        /// left hook end. A curve point is added only when its side's flag is true. Every point,
        /// including the two user-picked level points returned to the caller, is mapped from the
        /// rotated plane through global coordinates into the original plane.
        /// </summary>
        private bool AddRebarPoints2Polygon(M3d.TransformationPlane oRotatedWorkPlane, M3d.TransformationPlane oOriginalWorkPlane, Point oRightHookPoint2, Point oRightHookPoint1, Point oRightCurvePoint, Point oBottomRightPoint, Point oTopRightPoint, Point oTopLeftPoint, Point oBottomLeftPoint, Point oLeftCurvePoint, Point oLeftHookPoint1, Point oLeftHookPoint2, bool bIsLeftBendingPossible, bool bIsRightBendingPossible, ref M3d.Polygon oRebarPolygon, ref Point oUserPickedLevelLeftPoint, ref Point oUserPickedLevelRightPoint)
        {
            bool bReturn = true;
            try
            {
                // Right hook end first, so the polygon follows the bar without jumps to the left
                // hook end.
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oRightHookPoint2)));
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oRightHookPoint1)));
                if (bIsRightBendingPossible)
                {
                    oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oRightCurvePoint)));
                }
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oBottomRightPoint)));
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oTopRightPoint)));
                
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oTopLeftPoint)));
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oBottomLeftPoint)));
                if (bIsLeftBendingPossible)
                {
                    oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oLeftCurvePoint)));
                }
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oLeftHookPoint1)));
                oRebarPolygon.Points.Add(oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oLeftHookPoint2)));

                oUserPickedLevelLeftPoint = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oUserPickedLevelLeftPoint));
                oUserPickedLevelRightPoint = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oUserPickedLevelRightPoint));
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }

        /// <summary>
        /// Reads the input origin and two direction points as global points and expresses them in
        /// the current work plane. It builds a system whose X and Y axes are the negated directions
        /// to those two points. The result therefore depends on which plane is current at the time
        /// of the call.
        /// </summary>
        private bool CreatePluginCoordinateSystem(ref CoordinateSystem oPluginCoordinateSystem)
        {
            bool bReturn = true;
            try
            {
                M3d.TransformationPlane oWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                Point oOrigin = oWorkPlane.TransformationMatrixToLocal.Transform(m_oInputs.OriginPoint);
                Point oOrigin1 = oWorkPlane.TransformationMatrixToLocal.Transform(m_oInputs.DirectionPoint1);
                Point oOrigin2 = oWorkPlane.TransformationMatrixToLocal.Transform(m_oInputs.DirectionPoint2);
                Vector oVectorX = new Vector(oOrigin1 - oOrigin);
                Vector oVectorY = new Vector(oOrigin2 - oOrigin);
                oPluginCoordinateSystem = new CoordinateSystem(oOrigin, -1 * oVectorX, -1 * oVectorY);
            }
            catch 
            {
                bReturn = false;            
            }
            return bReturn;
        }
        #endregion
    }
}
