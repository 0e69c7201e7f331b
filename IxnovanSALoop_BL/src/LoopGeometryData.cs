/*
 * Holds the geometry settings of one lifting loop as plain fields behind get/set properties that
 * store any value as given, with no range checks. Callers set each property and then ask
 * IsInitialized whether every required value has left its unset state. Writing -1.0 to a number,
 * or NOT_DEFINED to an enum, through a setter puts that value back into the unset state. The
 * angles mix units: the hook angle is in degrees, all others in radians.
 */
using Tekla.Structures.Model;

namespace ValneMex
{
    /// <summary>
    /// Geometry settings for one loop. Every number starts at -1.0 and every enum at NOT_DEFINED,
    /// so IsInitialized can tell untouched values from set ones.
    /// </summary>
    public class LoopGeometryData
    {
        /// <summary>
        /// Because -1.0 marks "unset", no field may legitimately hold exactly -1.0, or it will read
        /// as uninitialized.
        /// </summary>
        private const double UNINITIALIZED_VALUE = -1.0;//-1.0 is an unexpected result for all the values
        private const int UNINITIALIZED_INTEGER_VALUE = -1;//-1 is an unexpected result for size, grade, and bending radius

        /// <summary>
        /// NOT_DEFINED is the first member, so it is also this enum's default value (0); left and
        /// right sides each hold their own value, and STRAIGHT counts as set.
        /// </summary>
        public enum eBendingTypes
        {
            NOT_DEFINED,
            BENT_FROM_ELEMENT_TOP,
            BENT_FROM_OPENING_INSIDE_ELEMENT,
            STRAIGHT
        };

        /// <summary>
        /// NOT_DEFINED comes first here too, so a defaulted variable of this type reads as
        /// NOT_DEFINED.
        /// </summary>
        public enum eAutomaticOrCustomSelection
        {
            NOT_DEFINED,
            AUTOMATIC,
            CUSTOM
        };

        /// <summary>
        /// IsInitialized only rejects NOT_DEFINED; whichever of the other three is chosen, dLength
        /// must still be above -1.0.
        /// </summary>
        public enum eLengthDefinitionTypes
        {
            NOT_DEFINED,
            FIXED_BAR_LENGTH,
            ANCHORING_LENGTH_GIVEN_BY_USER,
            ANCHORING_LENGTH_BY_LIFTING_STRENGTH
        };

        /// <summary>
        /// Callers can fill this from IxnovanSABrochure.HOOK_BENDING_RADIUS_FACTOR (2.5); it must
        /// be above -1.0 to count as set.
        /// </summary>
        private double m_dHookBendingRadiusFactor;
        /// <summary>
        /// Degrees, unlike the radian angles below, so a caller converting units must treat this
        /// one separately.
        /// </summary>
        private double m_dHookAngleInDegrees;
        private double m_dOpeningAngleInRadians;
        private double m_dRotationAngleInRadians;
        private double m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
        private double m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection;
        /// <summary>
        /// The value and its automatic flag are stored independently; the value must still differ
        /// from -1.0 when the flag is true.
        /// </summary>
        private double m_dExtrusionFromConcreteSurface;
        private bool m_bAutomaticExtrusionFromConcreteSurface;
        /// <summary>
        /// All four depths are checked whatever the bending types are, so a loop with both sides
        /// STRAIGHT still needs every depth set.
        /// </summary>
        private double m_dBendingLeftVerticalDepth;
        private double m_dBendingRightVerticalDepth;
        private double m_dBendingLeftVerticalDepthFromOpening;
        private double m_dBendingRightVerticalDepthFromOpening;
        /// <summary>
        /// Must be above -1.0, so a length of 0 counts as set.
        /// </summary>
        private double m_dLength;
        private eLengthDefinitionTypes m_eLengthDefinitionType;
        private eBendingTypes m_eLeftBending;
        private eBendingTypes m_eRightBending;

        /// <summary>
        /// bAutomaticExtrusionFromConcreteSurface starts false and is not part of the readiness
        /// check, so it has no unset state.
        /// </summary>
        public LoopGeometryData()
        {
            // Assignment order has no effect; each field is set once, and IsInitialized reads them
            // only after construction.
            m_dHookBendingRadiusFactor = UNINITIALIZED_VALUE;
            m_dHookAngleInDegrees = UNINITIALIZED_VALUE;
            m_dOpeningAngleInRadians = UNINITIALIZED_VALUE;
            m_dRotationAngleInRadians = UNINITIALIZED_VALUE;
            m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = UNINITIALIZED_VALUE;
            m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection = UNINITIALIZED_VALUE;
            m_dExtrusionFromConcreteSurface = UNINITIALIZED_VALUE;
            m_dBendingLeftVerticalDepth = UNINITIALIZED_VALUE;
            m_dBendingRightVerticalDepth = UNINITIALIZED_VALUE;
            m_dBendingLeftVerticalDepthFromOpening = UNINITIALIZED_VALUE;
            m_dBendingRightVerticalDepthFromOpening = UNINITIALIZED_VALUE;
            m_dLength = UNINITIALIZED_VALUE;
            m_eLengthDefinitionType = eLengthDefinitionTypes.NOT_DEFINED;
            m_eLeftBending = eBendingTypes.NOT_DEFINED;
            m_eRightBending = eBendingTypes.NOT_DEFINED;
            m_bAutomaticExtrusionFromConcreteSurface = false;
        }

        /// <summary>
        /// Ready when every number and enum has been set.
        /// </summary>
        public bool IsInitialized()
        {
            // Stays false unless all 15 conditions below hold together.
            bool l_bIsInitialized = false;
            // Hook factor, hook angle and length must be above -1.0, so other negatives like -5
            // also fail. The angles, extrusion and depths only need to differ from -1.0, so
            // negative values such as -0.5 rad still pass.
            if (m_dHookBendingRadiusFactor > UNINITIALIZED_VALUE &&
                m_dHookAngleInDegrees > UNINITIALIZED_VALUE &&
                m_dOpeningAngleInRadians != UNINITIALIZED_VALUE &&
                m_dRotationAngleInRadians != UNINITIALIZED_VALUE &&
                m_dExtrusionFromConcreteSurface != UNINITIALIZED_VALUE &&
                m_dLeftSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection != UNINITIALIZED_VALUE &&
                m_dRightSideAnchorAngleInRadiansComparedToLoopCoordinateSystemVerticalDirection != UNINITIALIZED_VALUE &&
                m_dBendingLeftVerticalDepth != UNINITIALIZED_VALUE &&
                m_dBendingRightVerticalDepth != UNINITIALIZED_VALUE &&
                m_dBendingLeftVerticalDepthFromOpening != UNINITIALIZED_VALUE &&
                m_dBendingRightVerticalDepthFromOpening != UNINITIALIZED_VALUE &&
                m_dLength > UNINITIALIZED_VALUE &&
                m_eLengthDefinitionType != eLengthDefinitionTypes.NOT_DEFINED &&
                m_eLeftBending != eBendingTypes.NOT_DEFINED &&
                m_eRightBending != eBendingTypes.NOT_DEFINED)
            {
                // Reached only when every number and all three enums have left their unset values.
                l_bIsInitialized = true;

            }
            return l_bIsInitialized;
        }
        /// <summary>
        /// Setters do no validation; assigning -1.0 here makes IsInitialized return false again.
        /// </summary>
        public double dHookBendingRadiusFactor
        {
            get { return m_dHookBendingRadiusFactor; }
            set { m_dHookBendingRadiusFactor = value; }
        }

        public double dHookAngleInDegrees
        {
            get { return m_dHookAngleInDegrees; }
            set { m_dHookAngleInDegrees = value; }
        }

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

        /// <summary>
        /// Any value other than -1.0, including negatives, counts as set for this property.
        /// </summary>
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
        /// <summary>
        /// Not read by IsInitialized, so toggling it never changes readiness.
        /// </summary>
        public bool bAutomaticExtrusionFromConcreteSurface
        {
            get { return m_bAutomaticExtrusionFromConcreteSurface; }
            set { m_bAutomaticExtrusionFromConcreteSurface = value; }
        }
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
        /// <summary>
        /// Assigning NOT_DEFINED here makes IsInitialized return false again, even when dLength is
        /// set.
        /// </summary>
        public eLengthDefinitionTypes eLengthDefinitionType
        {
            get { return m_eLengthDefinitionType; }
            set { m_eLengthDefinitionType = value; }
        }
        /// <summary>
        /// The same field is checked whatever eLengthDefinitionType holds, so it must be set for
        /// all three length types.
        /// </summary>
        public double dLength
        {
            get { return m_dLength; }
            set { m_dLength = value; }
        }
        /// <summary>
        /// Left and right bending are checked separately; setting only one side leaves the data not
        /// ready.
        /// </summary>
        public eBendingTypes eLeftBending
        {
            get { return m_eLeftBending; }
            set { m_eLeftBending = value; }
        }
        public eBendingTypes eRightBending
        {
            get { return m_eRightBending; }
            set { m_eRightBending = value; }
        }
    }
}
