/*
 * Computes the point list of a strand lifting loop in a Tekla model: two legs that meet over a
 * bend at the top, each ending in a bottom point and, where a bend is allowed, a horizontal curve
 * point. GetRebarPolygon is the only public method. It makes a work plane current that is rotated
 * by the loop rotation and centred on the bend. It then builds the two side lines and cuts them
 * with a top plane, the picked-level plane and one bottom plane per side, and for opening bending
 * types moves the bottom points clear of openings found in the part solid. Finally it adds curve
 * points and maps every point back into the caller's work plane. All helpers run while that
 * rotated plane is current, so the plugin frame and planes they build are expressed relative to
 * it.
 */
using System;
using System.Collections;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using CommonFunctions = ValneMex.CommonFunctions;

namespace LiftingLoopStrand_BL_Namespace
{
    /// <summary>
    /// Holds the inputs for one loop; each GetRebarPolygon call derives every point afresh from
    /// m_oData, m_oInputs and the strand diameter, and the helpers hand points to each other
    /// through ref parameters.
    /// </summary>
    class RebarGeometryCalculation
    {
		/// <summary>
		/// Smallest horizontal tail in mm that still counts as a bend: when the anchoring length
		/// exceeds the curved end length by less than this, the flange methods clear the bending
		/// flag.
		/// </summary>
		private const double HORIZONTAL_REBAR_SEGMENT_EPSILON = 2.0; //mm
		/// <summary>
		/// Has three roles below: an opening-angle threshold in radians under which the legs are
		/// built parallel, a detector extension in mm when the depth from opening is zero, and the
		/// diameter tolerance in mm in MapToSpecificationSize.
		/// </summary>
		private const double CORRECTION_FOR_SOLID_INTERSECTION = 0.10; //rad
		/// <summary>
		/// Approximately π/2; sin(value − a) is used as cos a and tan(value − a) as 1/tan a for an
		/// anchor angle a. At a = 0 the tangent is very large but finite, so terms divided by it
		/// come out near zero.
		/// </summary>
		private const double STRAIGHT_ANGLE_IN_RADIANS = 1.570796;
		/// <summary>
		/// Vertical distance in mm given first to opening bending types; it makes the curved end
		/// length far exceed the anchoring length, so bending is judged impossible and the distance
		/// is replaced by the straight anchoring projection.
		/// </summary>
		private const double LARGE_VALUE = 10000;

		/// <summary>
		/// Sideways offset of the opening detector segments from the leg axis, with half the strand
		/// diameter added; a 12.5 mm strand gives 56.25 mm.
		/// </summary>
		private const double CONCRETE_COVER_THICKNESS_FOR_OPENINGS = 50; //mm
		/// <summary>
		/// Anchoring length in mm for both legs when the constructor flag asks for a short-anchored
		/// loop; GetAnchoringLenght checks the flag before any length definition type.
		/// </summary>
		private const double ANCHORING_LENGTH_WHEN_CAPACITY_IS_NOT_ENOUGH = 40; //mm

		/// <summary>
		/// Its work plane handler is read and switched by almost every helper, so the current plane
		/// is shared state between the calls below.
		/// </summary>
		private Model m_oModel;
		private Inputs m_oInputs;

		/// <summary>
		/// Loop geometry, recess and capacity values; read by the calculations and never reassigned
		/// after the constructor.
		/// </summary>
		private ModelObjectCreatorData m_oData;
		private LiftingLoopCapacityCheck.ConcreteElementLiftingLoopsAndAnchors2010 m_oSpecification;

		private Polygon m_oRebarPolygonPoints;

		private Point m_oRightCurvePoint;
		private Point m_oBottomRightPoint;
		private Point m_oTopRightPoint;
		private Point m_oTopLeftPoint;
		private Point m_oBottomLeftPoint;
		private Point m_oLeftCurvePoint;

		private Point m_oLeftHookPoint1;
		private Point m_oLeftHookPoint2;

		private double m_dStrandDiameter;
		/// <summary>
		/// When true, GetAnchoringLenght ignores the length definition type and uses
		/// ANCHORING_LENGTH_WHEN_CAPACITY_IS_NOT_ENOUGH on both sides.
		/// </summary>
		private bool m_bCreateErroneousStrandLoopWithShortAnchoringLenght;

		private Point m_oUserPickedLevelLeftPoint = new Point();
		private Point m_oUserPickedLevelRightPoint = new Point();

		/// <summary>
		/// Only stores the arguments and allocates empty points; no model or geometry call happens
		/// before GetRebarPolygon.
		/// </summary>
		public RebarGeometryCalculation(Model oModel, LiftingLoopCapacityCheck.ConcreteElementLiftingLoopsAndAnchors2010 oSpecification, Inputs oInputs, ModelObjectCreatorData oData, double dStrandDiameter, bool bCreateErroneousStrandLoopWithShortAnchoringLenght)
		{
			m_oModel = oModel;
			m_oSpecification = oSpecification;
			m_oInputs = oInputs;

			m_oData = oData;

			m_dStrandDiameter = dStrandDiameter;

			m_bCreateErroneousStrandLoopWithShortAnchoringLenght = bCreateErroneousStrandLoopWithShortAnchoringLenght;

			m_oRebarPolygonPoints = new Polygon();

			m_oRightCurvePoint = new Point(); m_oBottomRightPoint = new Point();
			m_oTopRightPoint = new Point();
			m_oTopLeftPoint = new Point();
			m_oBottomLeftPoint = new Point(); m_oLeftCurvePoint = new Point();

			m_oLeftHookPoint1 = new Point();
			m_oLeftHookPoint2 = new Point();

			m_oUserPickedLevelLeftPoint = new Point();
			m_oUserPickedLevelRightPoint = new Point();
		}

		/// <summary>
		/// Appends four to six points to oRebarPolygon in the caller's work plane: the right curve
		/// point only when bIsRightBendingPossible, bottom right, top right, top left, bottom left,
		/// and the left curve point only when bIsLeftBendingPossible. The bending flags and the
		/// picked-level points are outputs, the latter also returned in the caller's plane. Points
		/// already in the polygon are kept, since this only calls Add.
		/// </summary>
		public bool GetRebarPolygon(ref bool bIsLeftBendingPossible, ref bool bIsRightBendingPossible, ref Point oUserPickedLevelLeftPoint, ref Point oUserPickedLevelRightPoint, ref Polygon oRebarPolygon)
		{
			bool bSucceeded = true;

			// Saved before the rotated plane is made current; both the normal path and the catch
			// set it back, so the caller sees its own plane again after a success or a caught
			// exception.
			TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
			try
			{
				TransformationPlane oRotatedWorkPlane = new TransformationPlane();
				// From here until the restore below, the rotated plane is current; the plugin
				// frame and every plane built by the helpers are expressed relative to it.
				SetRotatedAndShiftedToTopBendingOriginCoordinateSystem(ref oRotatedWorkPlane);

				Point oTopMostRebarPoint = new Point();
				Line oLeftSideLine = new Line();
				Line oRightSideLine = new Line();

				// Side lines are built in the rotated frame, where the bend centre is the origin;
				// oTopMostRebarPoint is set only for a non-parallel opening angle.
				GetRebarSideLines(ref oLeftSideLine, ref oRightSideLine, ref oTopMostRebarPoint);

				Point oTopLeftPoint = new Point();
				Point oTopRightPoint = new Point();

				// Top points must come first: the bottom-plane and anchoring calculations measure
				// leg lengths from them.
				GetRebarTopPoints(oLeftSideLine, oRightSideLine, ref oTopLeftPoint, ref oTopRightPoint);

				Point oBottomLeftPoint = new Point();
				Point oBottomRightPoint = new Point();
				// Also fills the picked-level points and both bending flags, which
				// GetCurveRebarExtraPoints then reads.
				GetRebarBottomPoints(oLeftSideLine, oRightSideLine, oTopLeftPoint, oTopRightPoint,
									 ref bIsLeftBendingPossible, ref bIsRightBendingPossible,
									 ref oBottomLeftPoint, ref oBottomRightPoint,
									 ref oUserPickedLevelLeftPoint, ref oUserPickedLevelRightPoint);

				Point oLeftCurvePoint = new Point();
				Point oRightCurvePoint = new Point();
				// Curve points are derived from the bottom points after any shift away from an
				// opening, so this call must follow GetRebarBottomPoints.
				GetCurveRebarExtraPoints(
					oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint,
					oBottomLeftPoint, oBottomRightPoint,
					oTopLeftPoint, oTopRightPoint,
					bIsLeftBendingPossible, bIsRightBendingPossible,
					ref oLeftCurvePoint, ref oRightCurvePoint
					);

				// AddRebarPoints2Polygon converts with the matrices held by the two plane objects,
				// so restoring the current plane first does not change its results.
				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);
				AddRebarPoints2Polygon(oRotatedWorkPlane, oOriginalWorkPlane,
					oRightCurvePoint, oBottomRightPoint, oTopRightPoint, oTopLeftPoint, oBottomLeftPoint, oLeftCurvePoint,
					bIsLeftBendingPossible, bIsRightBendingPossible,
					ref oRebarPolygon, ref oUserPickedLevelLeftPoint, ref oUserPickedLevelRightPoint);
			}
			catch
			{
				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);
				bSucceeded = false;
			}

			return bSucceeded;
		}


		/// <summary>
		/// Builds the frame the loop is drawn in: X and Y are (1000,0,0) and (0,1000,0) rotated
		/// about Y by dRotationAngleInRadians, so Y is unchanged and X tilts in the XZ plane. The
		/// origin is lifted along Z by extrusion − d − R. Example: extrusion 100, d 12.5, R 40
		/// gives 47.5 mm; the top plane at R + d/2 = 46.25 above it then lies 93.75 mm up, which is
		/// extrusion − d/2, when the rotation is zero.
		/// </summary>
		private bool SetRotatedAndShiftedToTopBendingOriginCoordinateSystem(ref TransformationPlane oRotatedWorkPlane)
		{
			bool bSucceeded = true;
			try
			{
				double dBendingRadius = m_oData.oObjects.oLoop.oGeometry.dBendingRadius;
				
				double dVerticalShift = m_oData.oObjects.oLoop.oGeometry.dExtrusionFromConcreteSurface - m_dStrandDiameter - dBendingRadius;
				
				TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
				
				Matrix oRotateAroundPositiveYMatrix = MatrixFactory.Rotate(m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians, new Vector(0, 10, 0));

				Point oTransformedPointX = oRotateAroundPositiveYMatrix.Transform(new Point(1000.0, 0.0, 0.0));
				Point oTransformedPointY = oRotateAroundPositiveYMatrix.Transform(new Point(0.0, 1000.0, 0.0));

				Vector oXAxis = new Vector(oTransformedPointX);
				Vector oYAxis = new Vector(oTransformedPointY);

				Point oNewOriginPointRotated = new Point(0, 0, dVerticalShift);

				CoordinateSystem oRotatedCoordinateSystem = new CoordinateSystem(oNewOriginPointRotated, oXAxis, oYAxis);

				oRotatedWorkPlane = new TransformationPlane(oRotatedCoordinateSystem);

				// Makes the rotated plane current as a side effect; GetRebarPolygon relies on this
				// for all later helper calls.
				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oRotatedWorkPlane);
			}
			catch
			{
				bSucceeded = false;
			}

			return bSucceeded;
		}

		/// <summary>
		/// Cuts both side lines with the plane parallel to XY at Z = R + d/2 above the bend centre.
		/// For parallel legs this gives (±(R + d/2), 0, R + d/2); for sloped legs the points lie
		/// where each leg crosses that level below the apex.
		/// </summary>
		private bool GetRebarTopPoints(Line oLeftSideLine, Line oRightSideLine, ref Point oTopLeftPoint, ref Point oTopRightPoint)
		{
			bool bSucceeded = true;
			try
			{
				double dBendingRadius = m_oData.oObjects.oLoop.oGeometry.dBendingRadius;

				Point oOrigoLaid = new Point(0, 0, dBendingRadius + 0.5 * m_dStrandDiameter);
				Point oPointXLaid = new Point(1000.0, 0.0, (dBendingRadius + 0.5 * m_dStrandDiameter));
				Point oPointYLaid = new Point(0.0, 1000.0, (dBendingRadius + 0.5 * m_dStrandDiameter));

				GeometricPlane oTopLevelPlane = new GeometricPlane(oOrigoLaid, new Vector(oPointXLaid - oOrigoLaid), new Vector(oPointYLaid - oOrigoLaid));
				oTopLeftPoint = Intersection.LineToPlane(oLeftSideLine, oTopLevelPlane);
				oTopRightPoint = Intersection.LineToPlane(oRightSideLine, oTopLevelPlane);
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Picked-level points are computed first because GetLeftAndRightBottomPlanes needs them
		/// for the anchoring length. Each bottom point is the side line's cut with that side's
		/// bottom plane. Only the two opening bending types are then shifted by
		/// MoveBottomPointAwayFromOpening; other types keep the plane cut.
		/// </summary>
		private bool GetRebarBottomPoints(Line oLeftSideLine, Line oRightSideLine, Point oTopLeftPoint, Point oTopRightPoint,
										  ref bool bIsLeftBendingPossible, ref bool bIsRightBendingPossible,
										  ref Point oBottomLeftPoint, ref Point oBottomRightPoint,
										  ref Point oUserPickedLevelLeftPoint, ref Point oUserPickedLevelRightPoint)
		{
			bool bSucceeded = true;
			try
			{
				GeometricPlane oUserPickedLevelPlane = new GeometricPlane();
				GetUserPickedLevelPlane(ref oUserPickedLevelPlane);

				oUserPickedLevelLeftPoint = Intersection.LineToPlane(oLeftSideLine, oUserPickedLevelPlane);
				oUserPickedLevelRightPoint = Intersection.LineToPlane(oRightSideLine, oUserPickedLevelPlane);
				
				//Get Bottom because depends on bending type
				GeometricPlane oLeftSideBottomPlane = new GeometricPlane();
				GeometricPlane oRightSideBottomPlane = new GeometricPlane();
				GetLeftAndRightBottomPlanes(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, ref oLeftSideBottomPlane, ref oRightSideBottomPlane,
											ref bIsLeftBendingPossible, ref bIsRightBendingPossible);
				oBottomLeftPoint	= Intersection.LineToPlane(oLeftSideLine,	oLeftSideBottomPlane);
				oBottomRightPoint	= Intersection.LineToPlane(oRightSideLine,	oRightSideBottomPlane);

				// The same flag is passed to both opening checks; it is set false before the
				// right-side call so that side uses the right-side depth and the mirrored detector
				// offsets.
				bool bAnchorLeftSide = true;
				if (m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT ||
					m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION)
					MoveBottomPointAwayFromOpening(ref oBottomLeftPoint, oTopLeftPoint, bAnchorLeftSide, ref bIsLeftBendingPossible);

				if (m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT ||
					m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION)
				{
					bAnchorLeftSide = false;
					MoveBottomPointAwayFromOpening(ref oBottomRightPoint, oTopRightPoint, bAnchorLeftSide, ref bIsRightBendingPossible);
				}
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Works in the plugin frame: both points are converted into it, the inner-side and
		/// outer-side detectors are tried, and when neither hits, a segment along the leg is cut
		/// with the part solid. The bottom point is converted back and the previous plane is
		/// restored after the try block, even when an exception was caught.
		/// </summary>
		private bool MoveBottomPointAwayFromOpening(ref Point oBottomPoint, Point oTopPoint, bool bLeftAnchor, ref bool bIsBendingPossible)
		{
			TransformationPlane oOriginalWorkPlane = new TransformationPlane();
			oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

			CoordinateSystem oPluginCoordinateSystem = new CoordinateSystem();
			CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);

			TransformationPlane oPluginWorkPlane = new TransformationPlane(oPluginCoordinateSystem);

			m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginWorkPlane);
			CommonFunctions.ConvertFromTo(ref oBottomPoint, m_oModel, oOriginalWorkPlane, oPluginWorkPlane);
			CommonFunctions.ConvertFromTo(ref oTopPoint, m_oModel, oOriginalWorkPlane, oPluginWorkPlane);

			bool bSucceeded = true;
			try
			{
				bool bChanged = MoveRebarAboveOpeningIfOpeningIsNearOnRebarInnerSide(ref oBottomPoint, ref bIsBendingPossible, oTopPoint, bLeftAnchor);
				// The outer-side call stands before `|| bChanged` so it always runs, even after
				// the inner-side check has moved the point; it then tests from the already moved
				// bottom point.
				bChanged = (MoveRebarAboveOpeningIfOpeningIsNearOnRebarOuterSide(ref oBottomPoint, ref bIsBendingPossible, oTopPoint, bLeftAnchor) || bChanged);

				// Fallback when neither offset detector found an opening: the leg's own axis,
				// extended past the bottom point, is tested against the solid.
				if (!bChanged)
				{
					LineSegment oIntersectionDetector = new LineSegment(new Point(oTopPoint), new Point(oBottomPoint));

					Vector oMoveVector = new Vector(oBottomPoint - oTopPoint);

					// The extension equals the vertical depth from opening for that side; with a
					// depth of 30 mm the segment ends 30 mm beyond the bottom point along the leg.
					if (bLeftAnchor)
						oMoveVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening);
					else
						oMoveVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening);

					oIntersectionDetector.Point2 += (Point)oMoveVector;

					ArrayList oIntersections = new ArrayList();

					// A solid of null leaves the list empty, which clears the bending flag below.
					Part oPart = m_oInputs.InputPartAsModelObject as Part;
					Solid oSolid = oPart.GetSolid();
					if (oSolid != null)
					{
						oIntersections = oSolid.Intersect(oIntersectionDetector);
						CommonFunctions.RemoveDuplicates(ref oIntersections);
					}

					// The second entry left after duplicates are removed is taken as the opening
					// edge; with one or no entries the bottom point stays where the plane cut put
					// it and bending is marked impossible.
					if (oIntersections.Count > 1)
					{
						MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarLocation(ref oBottomPoint, oTopPoint, oIntersections[1] as Point, bLeftAnchor);
						bIsBendingPossible = true;
					}
					else
						bIsBendingPossible = false;
				}
			}
			catch
			{
				bSucceeded = false;
			}

			// Only oBottomPoint is a ref parameter, so only its conversion back reaches the
			// caller.
			CommonFunctions.ConvertFromTo(ref oBottomPoint, m_oModel, oPluginWorkPlane, oOriginalWorkPlane);
			CommonFunctions.ConvertFromTo(ref oTopPoint, m_oModel, oPluginWorkPlane, oOriginalWorkPlane);
			
			m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);

			return bSucceeded;
		}

		/// <summary>
		/// Tests for an opening on the inner side of the leg. The segment runs from top to bottom,
		/// is extended by the depth from opening (or 0.10 mm when that depth is zero) and is then
		/// shifted sideways by cover + d/2. Two or more solid hits move the bottom point through
		/// the inner-side helper and set the bending flag. Any exception is swallowed and reported
		/// as no change.
		/// </summary>
		private bool MoveRebarAboveOpeningIfOpeningIsNearOnRebarInnerSide(ref Point oBottomPoint, ref bool bIsBendingPossible, Point oTopPoint, bool bLeftAnchor)
		{
			bool bChanged = false;

			try
			{
				LineSegment oIntersectionDetector = new LineSegment(new Point(oTopPoint), new Point(oBottomPoint));

				Vector oMoveVector = new Vector(oBottomPoint - oTopPoint);

				if (bLeftAnchor)
				{
					// A zero depth is replaced by the 0.10 mm constant so the segment still
					// reaches slightly past the bottom point.
					if (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening == 0)
						oMoveVector.Normalize(CORRECTION_FOR_SOLID_INTERSECTION);
					else
						oMoveVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening);
				}
				else
				{
					if (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening == 0)
						oMoveVector.Normalize(CORRECTION_FOR_SOLID_INTERSECTION);
					else
						oMoveVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening);
				}

				oIntersectionDetector.Point2 += (Point)oMoveVector;

				Vector oMoveVectorPerpendicularToRebar = new Vector();

				// Crossing the leg vector with the Y axis gives a vector perpendicular to both; −Y
				// for the left leg and +Y for the right puts the detector on the inner side, and
				// the outer-side method uses the opposite signs.
				if (bLeftAnchor)
					oMoveVectorPerpendicularToRebar = new Vector(oMoveVector.Cross(new Vector(0, -1000, 0)));
				else
					oMoveVectorPerpendicularToRebar = new Vector(oMoveVector.Cross(new Vector(0, 1000, 0)));

				// Example: d 12.5 gives a 56.25 mm offset, applied to both ends so the segment
				// stays parallel to the leg.
				oMoveVectorPerpendicularToRebar.Normalize(CONCRETE_COVER_THICKNESS_FOR_OPENINGS + m_dStrandDiameter / 2);
				
				oIntersectionDetector.Point1 += (Point)oMoveVectorPerpendicularToRebar;
				oIntersectionDetector.Point2 += (Point)oMoveVectorPerpendicularToRebar;

				ArrayList oIntersections = new ArrayList();

				Part oPart = m_oInputs.Part;
				Solid oSolid = oPart.GetSolid();
				if (oSolid != null)
				{
					oIntersections = oSolid.Intersect(oIntersectionDetector);
					CommonFunctions.RemoveDuplicates(ref oIntersections);
				}


				if (oIntersections.Count > 1)
				{
					// The perpendicular vector is passed on so the helper can move the hit point
					// back onto the leg axis.
					MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarInnerSide(ref oBottomPoint, oTopPoint, oIntersections[1] as Point, bLeftAnchor, oMoveVectorPerpendicularToRebar);
					bIsBendingPossible = true;
					bChanged = true;
				}
			}
			catch
			{}

			return bChanged;
		}

		/// <summary>
		/// Mirror of the inner-side check: the detector is shifted by the same cover + d/2 to the
		/// other side of the leg, and a hit is handed to the outer-side helper.
		/// </summary>
		private bool MoveRebarAboveOpeningIfOpeningIsNearOnRebarOuterSide(ref Point oBottomPoint, ref bool bIsBendingPossible, Point oTopPoint, bool bLeftAnchor)
		{
			bool bChanged = false;

			try
			{
				LineSegment oIntersectionDetector = new LineSegment(new Point(oTopPoint), new Point(oBottomPoint));

				Vector oMoveVector = new Vector(oBottomPoint - oTopPoint);

				if (bLeftAnchor)
				{
					if (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening == 0)
						oMoveVector.Normalize(CORRECTION_FOR_SOLID_INTERSECTION);
					else
						oMoveVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening);
				}
				else
				{
					if (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening == 0)
						oMoveVector.Normalize(CORRECTION_FOR_SOLID_INTERSECTION);
					else
						oMoveVector.Normalize(m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening);
				}

				oIntersectionDetector.Point2 += (Point)oMoveVector;

				Vector oMoveVectorPerpendicularToRebar = new Vector();

				// Signs are opposite to the inner-side check: +Y for the left leg and −Y for the
				// right.
				if (bLeftAnchor)
					oMoveVectorPerpendicularToRebar = new Vector(oMoveVector.Cross(new Vector(0, 1000, 0)));
				else
					oMoveVectorPerpendicularToRebar = new Vector(oMoveVector.Cross(new Vector(0, -1000, 0)));

				oMoveVectorPerpendicularToRebar.Normalize(CONCRETE_COVER_THICKNESS_FOR_OPENINGS + m_dStrandDiameter / 2);
				
				oIntersectionDetector.Point1 += (Point)oMoveVectorPerpendicularToRebar;
				oIntersectionDetector.Point2 += (Point)oMoveVectorPerpendicularToRebar;

				ArrayList oIntersections = new ArrayList();
				
				Part oPart = m_oInputs.Part;
				Solid oSolid = oPart.GetSolid();
				if (oSolid != null)
				{
					oIntersections = oSolid.Intersect(oIntersectionDetector);
					CommonFunctions.RemoveDuplicates(ref oIntersections);
				}
				
				if (oIntersections.Count > 1)
				{
					// Two or more distinct hits mean the offset line enters and leaves the solid;
					// the second entry is used.
					MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarOuterSide(ref oBottomPoint, oTopPoint, oIntersections[1] as Point, bLeftAnchor, oMoveVectorPerpendicularToRebar);
					bIsBendingPossible = true;
					bChanged = true;
				}
			}
			catch
			{ }
			
			return bChanged;
		}

		/// <summary>
		/// Places the bottom point a distance (depth + d/2)/cos a up the leg from the hit point, a
		/// being that side's anchor angle. Example: depth 30, d 12.5 gives 36.25 mm at a = 0 and
		/// 41.31 mm at a = 0.5 rad. Unlike the side helpers, the result replaces the bottom point
		/// without any height comparison.
		/// </summary>
		private void MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarLocation(ref Point oBottomPoint, Point oTopPoint, Point oIntersectionPointWithOpening, bool bLeftAnchor)
		{
			try
			{
				double dAngleCorrectedToJustAboveVertical = -1.0;
				double dDistance = -1.0;

				if (bLeftAnchor)
				{
					dAngleCorrectedToJustAboveVertical = m_oData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;

					dDistance = (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening + m_dStrandDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
				}
				else
				{
					dAngleCorrectedToJustAboveVertical = m_oData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;

					dDistance = (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening + m_dStrandDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
				}

				// Points from the bottom toward the top, so adding it moves the point up the leg.
				Vector oDirectionVector = new Vector(oTopPoint - oBottomPoint);

				oDirectionVector.Normalize(dDistance);

				oBottomPoint = oIntersectionPointWithOpening;
				
				oBottomPoint = oBottomPoint + (Point)oDirectionVector;
			}
			catch
			{ }
		}
		/// <summary>
		/// Distance up the leg is −(cover + d/2)·tan a + (depth + d/2)/cos a. Example: cover 50, d
		/// 12.5, depth 30, a 0.2 rad gives −11.40 + 36.99 = 25.59 mm. The hit lies on the offset
		/// line, so the perpendicular vector is subtracted first to bring it back onto the leg axis
		/// before moving along it.
		/// </summary>
		private void MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarInnerSide(ref Point oBottomPoint, Point oTopPoint, Point oIntersectionPoint, bool bLeftAnchor, Vector oMoveVectorPerpendicularToRebar)
		{
			try
			{
				double dAngleCorrectedToJustAboveVertical = -1.0;
				double dDistance = -1.0;

				if (bLeftAnchor)
				{
					dAngleCorrectedToJustAboveVertical = m_oData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;

					dDistance = -(CONCRETE_COVER_THICKNESS_FOR_OPENINGS + m_dStrandDiameter / 2) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
					dDistance += (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening + m_dStrandDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
				}
				else
				{
					dAngleCorrectedToJustAboveVertical = m_oData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;

					dDistance = - (CONCRETE_COVER_THICKNESS_FOR_OPENINGS + m_dStrandDiameter / 2) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
					dDistance += (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening + m_dStrandDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
				}

				Vector oDirectionVector = new Vector(oTopPoint - oBottomPoint);

				oDirectionVector.Normalize(dDistance);

				Point oNewBottomPoint = new Point(oIntersectionPoint);

				oNewBottomPoint = oNewBottomPoint - (Point)oMoveVectorPerpendicularToRebar;
				oNewBottomPoint = oNewBottomPoint + (Point)oDirectionVector;

				// The candidate is accepted only if its Z in the current plugin frame is greater,
				// so this step can raise the bottom point but never lower it.
				if (oNewBottomPoint.Z > oBottomPoint.Z)
				{
					oBottomPoint = new Point(oNewBottomPoint);
				}
			}
			catch
			{ }
		}
		
		/// <summary>
		/// Same construction as the inner side, but the cover term is added: |offset|·tan a +
		/// (depth + d/2)/cos a. With the inner-side example numbers this gives 11.40 + 36.99 =
		/// 48.39 mm.
		/// </summary>
		private void MoveRebarBottomPointAboveOpeningBasedOnIntersectionOnRebarOuterSide(ref Point oBottomPoint, Point oTopPoint, Point oIntersectionPoint, bool bLeftAnchor, Vector oMoveVectorPerpendicularToRebar)
		{
			try
			{
				double dAngleCorrectedToJustAboveVertical = -1.0;
				double dDistance = -1.0;

				if (bLeftAnchor)
				{
					dAngleCorrectedToJustAboveVertical = m_oData.oObjects.oLoop.oGeometry.dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
					// After the Normalize in the caller the vector length is cover + d/2, for
					// example 56.25 mm.
					dDistance = GetVectorLenght(oMoveVectorPerpendicularToRebar) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
					dDistance += (m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepthFromOpening + m_dStrandDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
				}
				else
				{
					dAngleCorrectedToJustAboveVertical = m_oData.oObjects.oLoop.oGeometry.dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
					dDistance = GetVectorLenght(oMoveVectorPerpendicularToRebar) / Math.Tan(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
					dDistance += (m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepthFromOpening + m_dStrandDiameter / 2) / Math.Sin(STRAIGHT_ANGLE_IN_RADIANS - dAngleCorrectedToJustAboveVertical);
				}

				Vector oDirectionVector = new Vector(oTopPoint - oBottomPoint);

				oDirectionVector.Normalize(dDistance);

				Point oNewBottomPoint = new Point(oIntersectionPoint);

				oNewBottomPoint = oNewBottomPoint - (Point)oMoveVectorPerpendicularToRebar;
				oNewBottomPoint = oNewBottomPoint + (Point)oDirectionVector;
				
				// As on the inner side, a lower candidate is ignored, so the bottom point only
				// moves up.
				if (oNewBottomPoint.Z > oBottomPoint.Z)
				{
					oBottomPoint = new Point(oNewBottomPoint);
				}

			}
			catch
			{ }
		}

		/// <summary>
		/// Length of a vector, taken as the distance from the origin to the vector read as a point;
		/// returns 0 if that throws.
		/// </summary>
		private double GetVectorLenght(Vector oMoveVectorPerpendicularToRebar)
		{
			double dLenght = 0.0;
			try
			{
				dLenght = Distance.PointToPoint(new Point(0, 0, 0), (Point)oMoveVectorPerpendicularToRebar);
			}
			catch
			{ }

			return dLenght;
		}

		/// <summary>
		/// Builds the horizontal end point of each leg in the plugin frame. Each curve point is the
		/// bottom point shifted only along plugin X by opposite dimension + back-off + d/2, where
		/// back-off = anchoring length − (measured thickness − opposite dimension + arc
		/// correction). The direction of the shift depends on the bending type. Both points are
		/// computed even when bending is impossible; AddRebarPoints2Polygon then leaves them out.
		/// </summary>
		private bool GetCurveRebarExtraPoints(Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint, Point oLeftSideRebarBottom, Point oRightSideRebarBottom,
											  Point oTopLeftPoint, Point oTopRightPoint,
											  bool bIsLeftBendingPossible, bool bIsRightBendingPossible,
											  ref Point oLeftCurvePoint, ref Point oRightCurvePoint)
		{
			bool bSucceeded = true;
			try
			{
				// Measured along the leg from the picked level to the bottom point, so it already
				// includes any shift made for an opening.
				double dLeftMeasuredThicknessOfConcrete = Distance.PointToPoint(oUserPickedLevelLeftPoint, oLeftSideRebarBottom);
				double dRightMeasuredThicknessOfConcrete = Distance.PointToPoint(oUserPickedLevelRightPoint, oRightSideRebarBottom);

				double dLeftAnchoringLength = 0.0; double dRightAnchoringLength = 0.0;
				GetAnchoringLenght(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, ref dLeftAnchoringLength, ref dRightAnchoringLength);

				CoordinateSystem oPluginCoordinateSystem = new CoordinateSystem();
				CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);

				TransformationPlane oOriginalWorkPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
				TransformationPlane oPluginWorkPlane = new TransformationPlane(oPluginCoordinateSystem);
				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginWorkPlane);

				// Both bottom points go from the current rotated plane to the plugin frame through
				// global coordinates; since only X changes below, the curve points keep the bottom
				// points' plugin Y and Z.
				Point oBottomLeftPoint = oPluginWorkPlane.TransformationMatrixToLocal.Transform(oOriginalWorkPlane.TransformationMatrixToGlobal.Transform(oLeftSideRebarBottom));
				Point oBottomRightPoint = oPluginWorkPlane.TransformationMatrixToLocal.Transform(oOriginalWorkPlane.TransformationMatrixToGlobal.Transform(oRightSideRebarBottom));

				double dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle = 0;
				double dRightCurveHorizontalPositionCorrectionDueToOpeningAngle = 0;
				double dLeftCurveOppositeDimension = 0;
				double dRightCurveOppositeDimension = 0;
				GetExtraPointsRadialDistance(ref dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle, ref dRightCurveHorizontalPositionCorrectionDueToOpeningAngle,
											 ref dLeftCurveOppositeDimension, ref dRightCurveOppositeDimension);

				oLeftCurvePoint = new Point(oBottomLeftPoint);
				// Example: anchoring 500, thickness 300, opposite dimension 40, arc correction
				// 62.83, d 12.5 gives back-off 500 − 322.83 = 177.17 and a total X shift of 40 +
				// 177.17 + 6.25 = 223.42 mm.
				double dHorizontalBackOff = dLeftAnchoringLength - (dLeftMeasuredThicknessOfConcrete - dLeftCurveOppositeDimension + dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle);

				// The two opposite-direction types shift the left point toward −X; every other
				// type shifts it toward +X. The right side uses the reverse signs.
				if (m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_ELEMENT_TOP_OPPOSITE_DIRECTION ||
					m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION)
				{
					oLeftCurvePoint.X -= dLeftCurveOppositeDimension;
					oLeftCurvePoint.X -= dHorizontalBackOff;
					oLeftCurvePoint.X -= 0.5 * m_dStrandDiameter;
				}
				else
				{
					oLeftCurvePoint.X += dLeftCurveOppositeDimension;
					oLeftCurvePoint.X += dHorizontalBackOff;
					oLeftCurvePoint.X += 0.5 * m_dStrandDiameter;
				}


				oRightCurvePoint = new Point(oBottomRightPoint);
				dHorizontalBackOff = dRightAnchoringLength - (dRightMeasuredThicknessOfConcrete - dRightCurveOppositeDimension + dRightCurveHorizontalPositionCorrectionDueToOpeningAngle);

				if (m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.BENT_FROM_ELEMENT_TOP_OPPOSITE_DIRECTION ||
					m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION)
				{
					oRightCurvePoint.X += dRightCurveOppositeDimension;
					oRightCurvePoint.X += dHorizontalBackOff;
					oRightCurvePoint.X += 0.5 * m_dStrandDiameter;
				}
				else
				{
					oRightCurvePoint.X -= dRightCurveOppositeDimension;
					oRightCurvePoint.X -= dHorizontalBackOff;
					oRightCurvePoint.X -= 0.5 * m_dStrandDiameter;
				}
				
				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalWorkPlane);

				// Converted back to the rotated plane's coordinates; AddRebarPoints2Polygon later
				// maps them to the caller's plane.
				oLeftCurvePoint	= oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oPluginWorkPlane.TransformationMatrixToGlobal.Transform(oLeftCurvePoint));
				oRightCurvePoint = oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oPluginWorkPlane.TransformationMatrixToGlobal.Transform(oRightCurvePoint));
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// For each side the angle is π/2 − θ/2 ∓ rot (minus rot on the left, plus on the right).
		/// The arc length is R·angle, written as circumference·angle/2π, and the opposite dimension
		/// is R·tan(angle/2). Example: θ 0.5, rot 0.1, R 40 gives left 48.83 and 27.98, right 56.83
		/// and 34.40.
		/// </summary>
		private bool GetExtraPointsRadialDistance(ref double dLeftRadialDistance, ref double dRightRadialDistance, ref double dLeftOppositeSideDim, ref double dRightOppositeSideDim)
		{
			bool bSucceeded = true;
			try
			{
				double dLeftAngleBetweenPointRadialLinesAndHorizontal = Math.PI / 2 - 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
				double dRightAngleBetweenPointRadialLinesAndHorizontal = Math.PI / 2 - 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;

				// Below 0.10 rad the opening angle is dropped, matching the parallel legs built by
				// GetRebarSideLines; with θ and rot both zero each side gets π/2, giving 62.83 and
				// 40 for R 40.
				if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians < CORRECTION_FOR_SOLID_INTERSECTION)
				{
					dLeftAngleBetweenPointRadialLinesAndHorizontal = Math.PI / 2 - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
					dRightAngleBetweenPointRadialLinesAndHorizontal = Math.PI / 2 + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians;
				}


				double dLeftCircumference = 2 * Math.PI * m_oData.oObjects.oLoop.oGeometry.dBendingRadius;
				double dRightCircumference = 2 * Math.PI * m_oData.oObjects.oLoop.oGeometry.dBendingRadius;

				dLeftRadialDistance = dLeftCircumference * dLeftAngleBetweenPointRadialLinesAndHorizontal / (2 * Math.PI);
				dRightRadialDistance = dRightCircumference * dRightAngleBetweenPointRadialLinesAndHorizontal / (2 * Math.PI);

				dLeftOppositeSideDim = m_oData.oObjects.oLoop.oGeometry.dBendingRadius * Math.Tan(0.5 * dLeftAngleBetweenPointRadialLinesAndHorizontal);
				dRightOppositeSideDim = m_oData.oObjects.oLoop.oGeometry.dBendingRadius * Math.Tan(0.5 * dRightAngleBetweenPointRadialLinesAndHorizontal);
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Derives one bottom plane per side, parallel to the plugin XY plane at the vertical
		/// distance chosen by the flange methods, and resets both bending flags from those methods'
		/// results. STRAIGHT legs always end with the flag false.
		/// </summary>
		private bool GetLeftAndRightBottomPlanes(Point oTopLeftPoint, Point oTopRightPoint, Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint,
												 ref GeometricPlane oLeftSideRebarBottomPointPlane, ref GeometricPlane oRightSideRebarBottomPointPlane, 
												 ref bool bIsLeftBendingPossible, ref bool bIsRightBendingPossible)
		{
			bool bSucceeded = true;

			try
			{
				double dLeftAnchoringLength = 0.0; double dRightAnchoringLength = 0.0;
				GetAnchoringLenght(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, ref dLeftAnchoringLength, ref dRightAnchoringLength);

				double dLeftExtraLengthDueToShape = 0.0, dRightExtraLengthDueToShape = 0.0;
				double dLeftExtraLengthDueToRecess = 0.0, dRightExtraLengthDueToRecess = 0.0;

				if (m_oData.oObjects.oRecess.bToBeCreated)
				{
					// Recess height measured along each sloped leg: h / cos(θ/2 ± rot). Example: h
					// 20, θ 0.5, rot 0 gives 20.64 mm on both sides.
					dLeftExtraLengthDueToRecess = m_oData.oObjects.oRecess.dHeight / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
					dRightExtraLengthDueToRecess = m_oData.oObjects.oRecess.dHeight / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
					dLeftExtraLengthDueToShape = m_oData.oObjects.oRecess.dHeight;
					dRightExtraLengthDueToShape = m_oData.oObjects.oRecess.dHeight;
				}

				// Both flags are set true before each flange call, so the values passed in by the
				// caller are overwritten.
				bIsLeftBendingPossible = true;
				double dLeftVerticalDistance = 0.0;
				GetLeftFlangeVerticalDistance(dLeftAnchoringLength, dLeftExtraLengthDueToRecess, ref bIsLeftBendingPossible, ref dLeftVerticalDistance);

				bIsRightBendingPossible = true;
				double dRightVerticalDistance = 0.0;
				GetRightFlangeVerticalDistance(dRightAnchoringLength, dRightExtraLengthDueToRecess, ref bIsRightBendingPossible, ref dRightVerticalDistance);
				
				GetBottomRebarPointPlane(dLeftVerticalDistance, ref oLeftSideRebarBottomPointPlane);
				GetBottomRebarPointPlane(dRightVerticalDistance, ref oRightSideRebarBottomPointPlane);


				// Cleared after the planes are built; for STRAIGHT the flange method keeps depth +
				// d/2 as the distance, so the plane sits at the given bending depth.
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
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Chooses the left bottom plane depth and decides whether a left bend fits. The start
		/// distance is depth + d/2, or 10000 for opening types, converted to a length along the
		/// sloped leg. The curved end length is that length − opposite dimension + arc length. If
		/// the anchoring length exceeds it by less than 2 mm, no bend fits and the depth becomes
		/// the vertical projection of the straight anchoring length.
		/// </summary>
		private	bool GetLeftFlangeVerticalDistance(double dLeftAnchoringLength, double dGroutLeftSlopedHeight, ref bool bIsLeftBendingPossible, ref double dLeftVerticalDistance)
		{
			bool bSucceeded = true;

			try
			{
				double dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle = 0;
				double dRightCurveHorizontalPositionCorrectionDueToOpeningAngle = 0;
				double dLeftCurveOppositeDimension = 0;
				double dRightCurveOppositeDimension = 0;
				GetExtraPointsRadialDistance(ref dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle, ref dRightCurveHorizontalPositionCorrectionDueToOpeningAngle,
											 ref dLeftCurveOppositeDimension, ref dRightCurveOppositeDimension);

				if (m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT ||
					m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION)
				{
					// With 10000 mm the plane lies far below any real leg; this value is always
					// replaced below because opening types also clear the flag.
					dLeftVerticalDistance = LARGE_VALUE;
				}
				else
				{
					dLeftVerticalDistance = m_oData.oObjects.oLoop.oGeometry.dBendingLeftVerticalDepth + 0.5 * m_dStrandDiameter;
				}

				double dHorozontalDistance = dLeftVerticalDistance - dGroutLeftSlopedHeight;

				// Only for a non-parallel opening angle; the distance is divided by cos(θ/2 + rot)
				// to turn a vertical depth into a length along the sloped leg.
				if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians > CORRECTION_FOR_SOLID_INTERSECTION)
				{
					dHorozontalDistance = dLeftVerticalDistance / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians) - dGroutLeftSlopedHeight;
				}

				if (m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT ||
					m_oData.oObjects.oLoop.oGeometry.eLeftBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION)
				{
					// Opening types never keep a left bend here; their bottom point comes from the
					// opening search in GetRebarBottomPoints.
					bIsLeftBendingPossible = false;
				}


				double dLeftCurvedEndLength = dHorozontalDistance - dLeftCurveOppositeDimension + dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle;

				// Example: anchoring 500, depth 150, d 12.5, θ 0, rot 0, R 40, no recess: 156.25 −
				// 40 + 62.83 = 179.08, and 500 − 179.08 = 320.92 ≥ 2, so the bend stays possible.
				if ((dLeftAnchoringLength - dLeftCurvedEndLength) < HORIZONTAL_REBAR_SEGMENT_EPSILON )
					bIsLeftBendingPossible = false;

				if (m_oData.oObjects.oLoop.oGeometry.eLeftBending != LoopGeometryData.eBendingTypes.STRAIGHT && !bIsLeftBendingPossible)
				{
					// Vertical projection of anchoring plus sloped recess height: (L + h')·cos(θ/2
					// + rot). Example: L 500, no recess, θ 0.5, rot 0 gives 484.46 mm.
					dLeftVerticalDistance = (dLeftAnchoringLength + dGroutLeftSlopedHeight) * Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians + m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
				}
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}


		/// <summary>
		/// Mirror of the left-side method using θ/2 − rot. Opening types are not forced false here;
		/// their 10000 mm start distance clears the flag through the 2 mm test unless the anchoring
		/// length exceeds that curved end length by at least 2 mm.
		/// </summary>
		private bool GetRightFlangeVerticalDistance(double dRightAnchoringLength, double dGroutRightSlopedHeight, ref bool bIsRightBendingPossible, ref double dRightVerticalDistance)
		{
			bool bSucceeded = true;

			try
			{
				double dLeftVerticalDistance = 0;
				double dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle = dLeftVerticalDistance;
				double dRightCurveHorizontalPositionCorrectionDueToOpeningAngle = 0;
				double dLeftCurveOppositeDimension = 0;
				double dRightCurveOppositeDimension = 0;
				GetExtraPointsRadialDistance(ref dLeftCurveHorizontalPositionCorrectionDueToOpeningAngle, ref dRightCurveHorizontalPositionCorrectionDueToOpeningAngle,
											 ref dLeftCurveOppositeDimension, ref dRightCurveOppositeDimension);


				if (m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT ||
					m_oData.oObjects.oLoop.oGeometry.eRightBending == LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION)
				{
					dRightVerticalDistance = LARGE_VALUE;
				}
				else
				{
					dRightVerticalDistance = m_oData.oObjects.oLoop.oGeometry.dBendingRightVerticalDepth + 0.5 * m_dStrandDiameter;
				}

				double dHorozontalDistance = dRightVerticalDistance - dGroutRightSlopedHeight;
				
				if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians > CORRECTION_FOR_SOLID_INTERSECTION)
					dHorozontalDistance = dRightVerticalDistance / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians) - dGroutRightSlopedHeight;


				double dRightCurvedEndLength = dHorozontalDistance - dRightCurveOppositeDimension + dRightCurveHorizontalPositionCorrectionDueToOpeningAngle;

				if ((dRightAnchoringLength - dRightCurvedEndLength) < HORIZONTAL_REBAR_SEGMENT_EPSILON )
					bIsRightBendingPossible = false;

				if (m_oData.oObjects.oLoop.oGeometry.eRightBending != LoopGeometryData.eBendingTypes.STRAIGHT && !bIsRightBendingPossible)
				{
					// Same projection as on the left, with the cosine of θ/2 − rot.
					dRightVerticalDistance = (dRightAnchoringLength + dGroutRightSlopedHeight) * Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians - m_oData.oObjects.oLoop.oGeometry.dRotationAngleInRadians);
				}
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Chooses the anchoring length of each leg. The short-anchoring flag comes first, at 40
		/// mm. A user-given length uses dLength on the left and dLength2 on the right. A fixed bar
		/// length takes half the bar per side, minus the length outside the concrete and half the
		/// arc. Lifting-strength lengths come from the specification, equal on both sides. Any
		/// other definition type leaves the values the caller passed in, which is 0.0 for every
		/// caller here.
		/// </summary>
		private bool GetAnchoringLenght(Point oTopLeftPoint, Point oTopRightPoint, Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint, ref double dLeftAnchoringLength, ref double dRightAnchoringLength)
		{
			bool bSucceeded = true;
			try
			{
				
				if (m_bCreateErroneousStrandLoopWithShortAnchoringLenght)
				{
					dLeftAnchoringLength = ANCHORING_LENGTH_WHEN_CAPACITY_IS_NOT_ENOUGH;
					dRightAnchoringLength = ANCHORING_LENGTH_WHEN_CAPACITY_IS_NOT_ENOUGH;
				}
				else
				if (m_oData.oObjects.oLoop.oGeometry.eLengthDefinitionType == LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_GIVEN_BY_USER)
				{
					dLeftAnchoringLength = m_oData.oObjects.oLoop.oGeometry.dLength;
					dRightAnchoringLength = m_oData.oObjects.oLoop.oGeometry.dLength2;
				}
				else
				if (m_oData.oObjects.oLoop.oGeometry.eLengthDefinitionType == LoopGeometryData.eLengthDefinitionTypes.FIXED_BAR_LENGTH)
				{
					dLeftAnchoringLength = 0.5 * m_oData.oObjects.oLoop.oGeometry.dLength;
					dRightAnchoringLength = 0.5 * m_oData.oObjects.oLoop.oGeometry.dLength;

					double dLeftDistanceOutsideConcrete = 0.0;
					double dRightDistanceOutsideConcrete = 0.0;
					GetRebarDistanceOutsideConcrete(oTopLeftPoint, oTopRightPoint, oUserPickedLevelLeftPoint, oUserPickedLevelRightPoint, 
						ref dLeftDistanceOutsideConcrete, ref dRightDistanceOutsideConcrete);


					double dRadiusToStrandCenter = m_oData.oObjects.oLoop.oGeometry.dBendingRadius;
					double dRadiusToEndPoint = dRadiusToStrandCenter + 0.5 * m_dStrandDiameter;

					// The arc between the two legs turns through π − θ at radius R + d/2.
					double dAngleBetweenPointRadialLinesAndHorizontal = Math.PI - m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians;

					double dCircumference = 2 * Math.PI * dRadiusToEndPoint;
					double dPointRadialDistance = dCircumference * dAngleBetweenPointRadialLinesAndHorizontal / (2 * Math.PI);
					
					// Example: dLength 1200, R 40, d 12.5, θ 0 gives arc 46.25·π = 145.30; with
					// 100 mm outside the concrete each side gets 600 − (100 + 72.65) = 427.35 mm.
					dLeftAnchoringLength = dLeftAnchoringLength - (dLeftDistanceOutsideConcrete + 0.5 * dPointRadialDistance);
					dRightAnchoringLength = dRightAnchoringLength - (dRightDistanceOutsideConcrete + 0.5 * dPointRadialDistance);

				}
				else
				if (m_oData.oObjects.oLoop.oGeometry.eLengthDefinitionType == LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_BY_LIFTING_STRENGTH)
				{
					// Size and grade are mapped first; unmatched values reach the specification as
					// SIZE_UNDEFINED or UNDEFINED_GRADE.
					dLeftAnchoringLength = m_oSpecification.CalculateStrandAnchoringLength(
													MapToSpecificationSize(m_dStrandDiameter), 
													MapToSpecificationGrade(m_oData.oObjects.oLoop.oAttributes.sGrade),
													m_oData.oCapacityCheckValues.oMaterial.oConcrete.bHasGoodBondConditions,
													m_oData.oCapacityCheckValues.oMaterial.oConcrete.dLiftingStrength,
													m_oSpecification.GetConcretePartialFactor()
													);
					dRightAnchoringLength = dLeftAnchoringLength;
				}
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Diameters match a strand size within ±0.10 mm; anything else maps to SIZE_UNDEFINED.
		/// </summary>
		private LiftingLoopCapacityCheck.eStrandSizes MapToSpecificationSize(double dDiameter)
		{
			// The four tolerance bands do not overlap, so the order of the tests does not matter;
			// 9.35 maps to SIZE_9_3, while 12.7 is at least 0.2 away from every size and stays
			// SIZE_UNDEFINED.
			LiftingLoopCapacityCheck.eStrandSizes eSize = LiftingLoopCapacityCheck.eStrandSizes.SIZE_UNDEFINED;

			if (Math.Abs(dDiameter - 9.3) < CORRECTION_FOR_SOLID_INTERSECTION)
				eSize = LiftingLoopCapacityCheck.eStrandSizes.SIZE_9_3;
			else
			if (Math.Abs(dDiameter - 9.6) < CORRECTION_FOR_SOLID_INTERSECTION)
				eSize = LiftingLoopCapacityCheck.eStrandSizes.SIZE_9_6;
			else
			if (Math.Abs(dDiameter - 12.5) < CORRECTION_FOR_SOLID_INTERSECTION)
				eSize = LiftingLoopCapacityCheck.eStrandSizes.SIZE_12_5;
			else
			if (Math.Abs(dDiameter - 12.9) < CORRECTION_FOR_SOLID_INTERSECTION)
				eSize = LiftingLoopCapacityCheck.eStrandSizes.SIZE_12_9;

			return eSize;
		}
		
		/// <summary>
		/// Grades must match the string exactly; otherwise UNDEFINED_GRADE.
		/// </summary>
		private LiftingLoopCapacityCheck.eSteelGrades MapToSpecificationGrade(string sGrade)
		{
			LiftingLoopCapacityCheck.eSteelGrades eGrade = LiftingLoopCapacityCheck.eSteelGrades.UNDEFINED_GRADE;

			// String == is an ordinal, case-sensitive comparison, so a null grade or one written
			// with spaces falls through to UNDEFINED_GRADE.
			if (sGrade == "1570/1770")
				eGrade = LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1570_1770;
			else
			if (sGrade == "1630/1860")
				eGrade = LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1630_1860;

			return eGrade;
		}
		
		
		/// <summary>
		/// Length of each leg from its top point to the picked level, minus the stretch that
		/// belongs to the bend. For sloped legs that stretch is derived from the apex distance
		/// r/sin(θ/2), with r = R + d/2; for parallel legs it is r. Example: R 40, d 12.5, θ 0.5
		/// gives 186.94, then 181.13 − 145.20 = 35.93 mm.
		/// </summary>
		private bool GetRebarDistanceOutsideConcrete(Point oTopLeftPoint, Point oTopRightPoint, Point oUserPickedLevelLeftPoint, Point oUserPickedLevelRightPoint, ref double dLeftDistance, ref double dRightDistance)
		{
			bool bSucceeded = true;
			try
			{
				double dRadiusToStrandCenter = m_oData.oObjects.oLoop.oGeometry.dBendingRadius;
				
				
				//Strand does not end at opening conner
				double dDistanceToEndOfStrand = 0.0;
				if(m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians > CORRECTION_FOR_SOLID_INTERSECTION )
				{
					double dRadiusToLaidPoint = (dRadiusToStrandCenter + 0.5 * m_dStrandDiameter);
					double dDistanceToAnchor = dRadiusToLaidPoint / Math.Sin(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);
					double dDistanceToConcreteSurface = dDistanceToAnchor * Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);
					double dDistanceToConcreteSurface2 = (dDistanceToAnchor - dRadiusToLaidPoint) / Math.Cos(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);
						
					dDistanceToEndOfStrand = dDistanceToConcreteSurface - dDistanceToConcreteSurface2;
				}
				else
					dDistanceToEndOfStrand = dRadiusToStrandCenter + 0.5 * m_dStrandDiameter;

				dLeftDistance = Distance.PointToPoint(oTopLeftPoint, oUserPickedLevelLeftPoint)	- dDistanceToEndOfStrand;
				dRightDistance = Distance.PointToPoint(oTopRightPoint, oUserPickedLevelRightPoint)	- dDistanceToEndOfStrand;

			}
			catch
			{
				bSucceeded = false;
			}

			return bSucceeded;
		}

		
		/// <summary>
		/// Returns a plane parallel to the plugin XY plane at plugin Z = −dVerticalDistance,
		/// expressed in the current plane's coordinates. It uses three points 100 mm apart and
		/// converts them through global coordinates. The plugin plane is made current only briefly
		/// and the previous plane is restored before the conversion, which relies on the matrices
		/// of the two plane objects.
		/// </summary>
		private bool GetBottomRebarPointPlane(double dVerticalDistance, ref GeometricPlane oBottomRebarPointPlane)
		{
			bool bSucceeded = true;
			try
			{

				CoordinateSystem oPluginCoordinateSystem = new CoordinateSystem();
				CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);

				TransformationPlane oOriginalTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

				TransformationPlane oPluginTransformationPlane = new TransformationPlane(oPluginCoordinateSystem);
				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginTransformationPlane);

				//Creating the plane in the operation plugin plane by looking at the 'j'-plane

				Point oOrigoLocal = new Point(0, 0, -dVerticalDistance);
				Point oPointXLocal = new Point(100, 0, -dVerticalDistance);
				Point oPointYLocal = new Point(0, 100, -dVerticalDistance);

				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalTransformationPlane);

				Point oOrigo = oOriginalTransformationPlane.TransformationMatrixToLocal.Transform(oPluginTransformationPlane.TransformationMatrixToGlobal.Transform(oOrigoLocal));
				Point oPointX = oOriginalTransformationPlane.TransformationMatrixToLocal.Transform(oPluginTransformationPlane.TransformationMatrixToGlobal.Transform(oPointXLocal));
				Point oPointY = oOriginalTransformationPlane.TransformationMatrixToLocal.Transform(oPluginTransformationPlane.TransformationMatrixToGlobal.Transform(oPointYLocal));

				oBottomRebarPointPlane = new GeometricPlane(oOrigo, new Vector(oPointX - oOrigo), new Vector(oPointY - oOrigo));
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Same construction as GetBottomRebarPointPlane at a depth equal to the recess height;
		/// with no recess the plane passes through the plugin origin.
		/// </summary>
		bool GetUserPickedLevelPlane(ref GeometricPlane oUserPickedLevelPlane)
		{
			bool bSucceeded = true;
			try
			{
				CoordinateSystem oPluginCoordinateSystem = new CoordinateSystem();
				CreatePluginCoordinateSystem(ref oPluginCoordinateSystem);

				TransformationPlane oOriginalTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
				TransformationPlane oPluginTransformationPlane = new TransformationPlane(oPluginCoordinateSystem);
				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oPluginTransformationPlane);

				//Creating the plane in the plugin plane by looking at the 'j'-plane
				double dTotalRecessDepth = 0.0;
				if (m_oData.oObjects.oRecess.bToBeCreated)
					dTotalRecessDepth = m_oData.oObjects.oRecess.dHeight;

				Point oOrigoLocal		= new Point(0, 0, -dTotalRecessDepth);
				Point oPointXLocal		= new Point(100, 0, -dTotalRecessDepth);
				Point oPointYLocal		= new Point(0, 100, -dTotalRecessDepth);

				m_oModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oOriginalTransformationPlane);

				Point oOrigo = oOriginalTransformationPlane.TransformationMatrixToLocal.Transform(oPluginTransformationPlane.TransformationMatrixToGlobal.Transform(oOrigoLocal));
				Point oPointX = oOriginalTransformationPlane.TransformationMatrixToLocal.Transform(oPluginTransformationPlane.TransformationMatrixToGlobal.Transform(oPointXLocal));
				Point oPointY = oOriginalTransformationPlane.TransformationMatrixToLocal.Transform(oPluginTransformationPlane.TransformationMatrixToGlobal.Transform(oPointYLocal));

				oUserPickedLevelPlane = new GeometricPlane(oOrigo, new Vector(oPointX - oOrigo), new Vector(oPointY - oOrigo));
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Builds the two legs in the rotated frame with the bend centre at the origin. Below 0.10
		/// rad they are vertical lines at X = ±(R + d/2), the left one at positive X. Otherwise
		/// both start at the apex (0, 0, (R + d/2)/sin(θ/2)), where the legs tangent to that circle
		/// meet at angle θ.
		/// </summary>
		private bool GetRebarSideLines(ref Line oLeftSideLine, ref Line oRightSideLine, ref Point oTopMostRebarPoint)
		{
			bool bSucceeded = true;
			try
			{
				double dBendingRadius = m_oData.oObjects.oLoop.oGeometry.dBendingRadius;

				if (m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians < CORRECTION_FOR_SOLID_INTERSECTION)
				{
					Point oLeftTop = new Point(0, 0, 0);
					oLeftTop.X = dBendingRadius + 0.5 * m_dStrandDiameter;

					Point oLeftBottom = new Point(0, 0, 0);
					oLeftBottom.X = dBendingRadius + 0.5 * m_dStrandDiameter;
					oLeftBottom.Z = -1000;


					Point oRightTop = new Point(0, 0, 0);
					oRightTop.X = -dBendingRadius - 0.5 * m_dStrandDiameter;

					Point oRightBottom = new Point(0, 0, 0);
					oRightBottom.X = -dBendingRadius - 0.5 * m_dStrandDiameter;
					oRightBottom.Z = -1000;

					oLeftSideLine = new Line(oLeftTop, oLeftBottom);
					oRightSideLine = new Line(oRightTop, oRightBottom);
				}
				else
				{
					// Example: R 40, d 12.5, θ 0.5 rad gives 46.25 / 0.2474 = 186.94 mm above the
					// bend centre.
					double dDistance2VertexPoint = (dBendingRadius + 0.5 * m_dStrandDiameter) / Math.Sin(0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);

					oTopMostRebarPoint = new Point(0, 0, dDistance2VertexPoint);

					Vector oLeftDirectionVector = new Vector(oTopMostRebarPoint);

					oLeftDirectionVector.Normalize(1000);
					// Turning the upward vector by π ∓ θ/2 about Y makes it point downward, tilted
					// by θ/2 to either side, so the lines through the apex form the opening angle
					// θ.
					CommonFunctions.RotateVectorAroundYAxis(ref oLeftDirectionVector, Math.PI - 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);

					Vector oRightDirectionVector = new Vector(oTopMostRebarPoint);
					oRightDirectionVector.Normalize(1000);
					CommonFunctions.RotateVectorAroundYAxis(ref oRightDirectionVector, Math.PI + 0.5 * m_oData.oObjects.oLoop.oGeometry.dOpeningAngleInRadians);

					// The vector turned by π + θ/2 builds the left line and the one turned by π −
					// θ/2 the right line.
					oLeftSideLine	= new Line(oTopMostRebarPoint, oTopMostRebarPoint + (Point)oRightDirectionVector);
					oRightSideLine	= new Line(oTopMostRebarPoint, oTopMostRebarPoint + (Point)oLeftDirectionVector);
				}
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Maps each point from rotated-plane coordinates to the caller's plane through global
		/// coordinates and appends them in order: right curve (when a right bend is possible),
		/// bottom right, top right, top left, bottom left, then left curve (when a left bend is
		/// possible). The picked-level points are mapped the same way for the caller.
		/// </summary>
		private bool AddRebarPoints2Polygon(TransformationPlane oRotatedWorkPlane, TransformationPlane oOriginalWorkPlane,
											Point oRightCurvePoint, Point oBottomRightPoint, Point oTopRightPoint, Point oTopLeftPoint, Point oBottomLeftPoint, Point oLeftCurvePoint,
											bool bIsLeftBendingPossible, bool bIsRightBendingPossible,
											ref Polygon oRebarPolygon, ref Point oUserPickedLevelLeftPoint, ref Point oUserPickedLevelRightPoint)
		{
			bool bSucceeded = true;
			try
			{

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

				oUserPickedLevelLeftPoint	= oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oUserPickedLevelLeftPoint));
				oUserPickedLevelRightPoint	= oOriginalWorkPlane.TransformationMatrixToLocal.Transform(oRotatedWorkPlane.TransformationMatrixToGlobal.Transform(oUserPickedLevelRightPoint));

			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

		/// <summary>
		/// Reads the input origin and direction points as global coordinates and converts them into
		/// the current plane, so the result depends on which plane is current; every caller here
		/// runs while the rotated plane is current.
		/// </summary>
		private bool CreatePluginCoordinateSystem(ref CoordinateSystem oPluginCoordinateSystem)
		{
			bool bSucceeded = true;
			try
			{
				TransformationPlane oTransformationPlane = m_oModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();

				Point oLocalOriginPoint	= oTransformationPlane.TransformationMatrixToLocal.Transform(m_oInputs.OriginPoint);
				Point oLocalPoint1		= oTransformationPlane.TransformationMatrixToLocal.Transform(m_oInputs.DirectionPoint1);
				Point oLocalPoint2		= oTransformationPlane.TransformationMatrixToLocal.Transform(m_oInputs.DirectionPoint2);

				Vector oXAxis = new Vector(oLocalPoint1 - oLocalOriginPoint);
				Vector oYAxis = new Vector(oLocalPoint2 - oLocalOriginPoint);


				// Negating both axes turns the frame half a turn about its Z axis: X and Y flip
				// while X × Y, and with it the meaning of negative Z used for the level and bottom
				// planes, stays the same.
				oPluginCoordinateSystem = new CoordinateSystem(oLocalOriginPoint, -1.0 * oXAxis, -1.0 * oYAxis);
			}
			catch
			{
				bSucceeded = false;
			}
			return bSucceeded;
		}

	}
}
