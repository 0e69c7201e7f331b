/*
 * Holds a loop's shape: bending radius, opening and rotation angles, an anchor angle for each
 * side, extrusion from the concrete surface, bending depths for each side measured both plainly
 * and from an opening, two lengths, a concrete cover tolerance, and enum choices for how each side
 * bends and how length is defined. Every double starts at -1 and each enum field at NOT_DEFINED,
 * set once by field initializers and again in the constructor. IsInitialized passes only when all
 * doubles exceed -1 and none of the three enum fields is NOT_DEFINED; the extrusion flag is not
 * tested.
 */
using System;

namespace LiftingLoopStrand_BL_Namespace
{
    #region LoopGeometryData

        public class LoopGeometryData
        {
            private const int UNINITIALIZED_INTEGER_VALUE = -1;

            #region Enums

            /// <summary>
            /// NOT_DEFINED comes first and so has the value 0, which is also what
            /// default(eAutomaticOrCustomSelection) gives.
            /// </summary>
            public enum eAutomaticOrCustomSelection
            {
                NOT_DEFINED,
                AUTOMATIC,
                CUSTOM
            }

            /// <summary>
            /// IsInitialized accepts any member except NOT_DEFINED for eLeftBending and
            /// eRightBending. Members take the values 0 to 5 in the order listed, so
            /// BENT_FROM_ELEMENT_TOP_OPPOSITE_DIRECTION is 4; inserting a member in the middle
            /// renumbers every member after it, which matters wherever these values are stored or
            /// compared as integers.
            /// </summary>
            public enum eBendingTypes
            {
                NOT_DEFINED,
                BENT_FROM_ELEMENT_TOP,
                BENT_FROM_OPENING_INSIDE_ELEMENT,
                STRAIGHT,
                BENT_FROM_ELEMENT_TOP_OPPOSITE_DIRECTION,
                BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION
            }

            /// <summary>
            /// Only NOT_DEFINED (0) fails IsInitialized; the choice made here does not change which
            /// lengths that check requires.
            /// </summary>
            public enum eLengthDefinitionTypes
            {
                NOT_DEFINED,
                FIXED_BAR_LENGTH,
                ANCHORING_LENGTH_GIVEN_BY_USER,
                ANCHORING_LENGTH_BY_LIFTING_STRENGTH
            }

            #endregion

            #region Fields

            /// <summary>
            /// These initializers set the same values the constructor sets again, so either place
            /// alone gives the starting state.
            /// </summary>
            private double m_dBendingRadius = -1;
            private double m_dOpeningAngleInRadians = -1;
            private double m_dRotationAngleInRadians = -1;
            /// <summary>
            /// The angle is in radians, measured from the vertical direction of the loop coordinate
            /// system; any value at or below -1 reads as unset.
            /// </summary>
            private double m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = -1;
            private double m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = -1;
            private double m_dExtrusionFromConcreteSurface = -1;
            /// <summary>
            /// The flag defaults to false and, unlike the doubles, plays no part in IsInitialized.
            /// </summary>
            private bool m_bAutomaticExtrusionFromConcreteSurface = false;
            private double m_dBendingLeftVerticalDepth = -1;
            private double m_dBendingRightVerticalDepth = -1;
            /// <summary>
            /// IsInitialized needs the FromOpening depths set even when neither side bends from an
            /// opening, because the check does not look at the bending types.
            /// </summary>
            private double m_dBendingLeftVerticalDepthFromOpening = -1;
            private double m_dBendingRightVerticalDepthFromOpening = -1;
            /// <summary>
            /// IsInitialized requires both lengths whatever eLengthDefinitionType holds.
            /// </summary>
            private double m_dLength = -1;
            private double m_dLength2 = -1;            
            private LoopGeometryData.eLengthDefinitionTypes m_eLengthDefinitionType = LoopGeometryData.eLengthDefinitionTypes.NOT_DEFINED;
            private LoopGeometryData.eBendingTypes m_eLeftBending = LoopGeometryData.eBendingTypes.NOT_DEFINED;
            private LoopGeometryData.eBendingTypes m_eRightBending = LoopGeometryData.eBendingTypes.NOT_DEFINED;
            /// <summary>
            /// This field is separate from CapacityCheckData's field of the same name; each
            /// object's IsInitialized tests only its own copy.
            /// </summary>
            private double m_dConcreteCoverTolerance = -1;

            #endregion

            #region Constructor

            public LoopGeometryData()
            {
                m_dBendingRadius = -1;
                m_dOpeningAngleInRadians = -1;
                m_dRotationAngleInRadians = -1;
                m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = -1;
                m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = -1;
                m_dExtrusionFromConcreteSurface = -1;
                m_dBendingLeftVerticalDepth = -1;
                m_dBendingRightVerticalDepth = -1;
                m_dBendingLeftVerticalDepthFromOpening = -1;
                m_dBendingRightVerticalDepthFromOpening = -1;
                m_dLength = -1;
                m_dLength2 = -1;                
                m_dConcreteCoverTolerance = -1;

                m_eLengthDefinitionType = LoopGeometryData.eLengthDefinitionTypes.NOT_DEFINED;
                m_eLeftBending = LoopGeometryData.eBendingTypes.NOT_DEFINED;
                m_eRightBending = LoopGeometryData.eBendingTypes.NOT_DEFINED;
                m_bAutomaticExtrusionFromConcreteSurface = false;
            }
            
            #endregion

            #region Methods

            /// <summary>
            /// Checks if all variables have been defined.
            /// <returns>true if all variable been defined. false if not.</returns>
            /// </summary>
            public bool IsInitialized()
            {
                bool bInitialized = false;
                // Every condition must hold. Example: radius 0, every other double 10,
                // eLeftBending STRAIGHT, eRightBending BENT_FROM_ELEMENT_TOP and
                // eLengthDefinitionType FIXED_BAR_LENGTH give true; leaving only dLength2 at -1,
                // or setting eRightBending back to NOT_DEFINED, gives false.
                if ((m_dBendingRadius > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dOpeningAngleInRadians > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dRotationAngleInRadians > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dExtrusionFromConcreteSurface > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dBendingLeftVerticalDepth > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dBendingRightVerticalDepth > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dBendingLeftVerticalDepthFromOpening > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dBendingRightVerticalDepthFromOpening > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dExtrusionFromConcreteSurface > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dLength > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dLength2 > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dConcreteCoverTolerance > Constants.Double.UNINITIALIZED_VALUE) && 
                    (m_eLengthDefinitionType != LoopGeometryData.eLengthDefinitionTypes.NOT_DEFINED) &&
                    (m_eLeftBending != LoopGeometryData.eBendingTypes.NOT_DEFINED) && 
                    (m_eRightBending != LoopGeometryData.eBendingTypes.NOT_DEFINED))
                {
                    bInitialized = true;
                }

                return bInitialized;
            }

            #endregion

            #region Properties

            public double dBendingRadius
            {
                get { return m_dBendingRadius; }
                set { m_dBendingRadius = value; }
            }

            /// <summary>
            /// The value is in radians, like the rotation and anchor angles.
            /// </summary>
            public double dOpeningAngleInRadians
            {
                get { return m_dOpeningAngleInRadians; }
                set { m_dOpeningAngleInRadians = value; }
            }

            public double dRotationAngleInRadians
            {
                get { return m_dRotationAngleInRadians; }
                set { m_dRotationAngleInRadians = value; }
            }

            public double dExtrusionFromConcreteSurface
            {
                get { return m_dExtrusionFromConcreteSurface; }
                set { m_dExtrusionFromConcreteSurface = value; }
            }

            public double dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection
            {
                get { return m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection; }
                set { m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = value; }
            }

            public double dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection
            {
                get { return m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection; }
                set { m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = value; }
            }

            public bool bAutomaticExtrusionFromConcreteSurface
            {
                get { return m_bAutomaticExtrusionFromConcreteSurface; }
                set { m_bAutomaticExtrusionFromConcreteSurface = value; }
            }

            /// <summary>
            /// IsInitialized requires this depth even when the left side is STRAIGHT.
            /// </summary>
            public double dBendingLeftVerticalDepth
            {
                get { return m_dBendingLeftVerticalDepth; }
                set { m_dBendingLeftVerticalDepth = value; }
            }

            public double dBendingLeftVerticalDepthFromOpening
            {
                get { return m_dBendingLeftVerticalDepthFromOpening; }
                set { m_dBendingLeftVerticalDepthFromOpening = value; }
            }

            public double dBendingRightVerticalDepth
            {
                get { return m_dBendingRightVerticalDepth; }
                set { m_dBendingRightVerticalDepth = value; }
            }

            public double dBendingRightVerticalDepthFromOpening
            {
                get { return m_dBendingRightVerticalDepthFromOpening; }
                set { m_dBendingRightVerticalDepthFromOpening = value; }
            }

            public LoopGeometryData.eLengthDefinitionTypes eLengthDefinitionType
            {
                get { return m_eLengthDefinitionType; }
                set { m_eLengthDefinitionType = value; }
            }

            public double dLength
            {
                get { return m_dLength; }
                set { m_dLength = value; }
            }

            public double dLength2
            {
                get { return m_dLength2; }
                set { m_dLength2 = value; }
            }

            /// <summary>
            /// Left and right bending are set independently, so the two sides may use different
            /// bending types.
            /// </summary>
            public LoopGeometryData.eBendingTypes eLeftBending
            {
                get { return m_eLeftBending; }
                set { m_eLeftBending = value; }
            }

            public LoopGeometryData.eBendingTypes eRightBending
            {
                get { return m_eRightBending; }
                set { m_eRightBending = value; }
            }

            public double dConcreteCoverTolerance
            {
                get { return m_dConcreteCoverTolerance; }
                set { m_dConcreteCoverTolerance = value; }
            }

            #endregion
        }

        #endregion
}
