/*
 * Holds the lifting and concrete-cover inputs for the loop capacity check, plus two user-choice
 * flags and the material data. Each numeric input starts at a sentinel of -1 and counts as
 * supplied only once set above it, so IsInitialized reports whether every number has been given.
 * ModelObjectCreatorData includes this readiness in its own check.
 */
namespace ValneMex
{
    public class CapacityCheckData
    {
        #region Field data members

        /// <summary>
        /// Sentinel for "not yet set". IsInitialized compares with strict greater-than, so 0.0
        /// counts as set, while -1.0 or anything below it counts as unset.
        /// </summary>
        private const double UNINITIALIZED_VALUE = -1.0;

        private double m_dLiftingAngleInRadiansInLoopCoordinateSystem;
        private double m_dDynamicCoefficient;
        private double m_dLoopPercentOfElementWeight;
        private double m_dConcreteCoverThickness;
        private double m_dConcreteCoverTolerance;
        /// <summary>
        /// Neither flag is read by IsInitialized, so they never block readiness, whatever their
        /// value.
        /// </summary>
        private bool m_bConcreteCoverThicknessAutomatic;
        private bool m_bOpenCapacityCheckCalculator;
        /// <summary>
        /// Created in the constructor, so a fresh instance never returns null here. The setter can
        /// still replace it, and IsInitialized does not look at it.
        /// </summary>
        private LiftingLoopCapacityCheck.MaterialData m_oMaterial;

        #endregion

        #region Constructor

        public CapacityCheckData()
        {
            m_dLiftingAngleInRadiansInLoopCoordinateSystem = UNINITIALIZED_VALUE;
            m_dDynamicCoefficient = UNINITIALIZED_VALUE;
            m_dLoopPercentOfElementWeight = UNINITIALIZED_VALUE;
            m_dConcreteCoverThickness = UNINITIALIZED_VALUE;
            m_dConcreteCoverTolerance = UNINITIALIZED_VALUE;
            m_bConcreteCoverThicknessAutomatic = false;
            m_bOpenCapacityCheckCalculator = false;
            m_oMaterial = new LiftingLoopCapacityCheck.MaterialData();
        }

        #endregion

        #region Method data members

        /// <summary>
        /// True only when all five numeric inputs exceed -1. For example, an angle of 0.0 with the
        /// other four set gives true, but a cover tolerance still at -1.0 gives false.
        /// </summary>
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            if (m_dLiftingAngleInRadiansInLoopCoordinateSystem > UNINITIALIZED_VALUE &&
                m_dDynamicCoefficient > UNINITIALIZED_VALUE &&
                m_dLoopPercentOfElementWeight > UNINITIALIZED_VALUE &&
                m_dConcreteCoverThickness > UNINITIALIZED_VALUE &&
                m_dConcreteCoverTolerance > UNINITIALIZED_VALUE)
            {
                l_bIsInitialized = true;

            }
            return l_bIsInitialized;
        }

        #endregion

        #region Property data members

        public double dLiftingAngleInRadiansInLoopCoordinateSystem
        {
            get { return m_dLiftingAngleInRadiansInLoopCoordinateSystem; }
            set { m_dLiftingAngleInRadiansInLoopCoordinateSystem = value; }
        }

        public double dDynamicCoefficient
        {
            get { return m_dDynamicCoefficient; }
            set { m_dDynamicCoefficient = value; }
        }

        public double dLoopPercentOfElementWeight
        {
            get { return m_dLoopPercentOfElementWeight; }
            set { m_dLoopPercentOfElementWeight = value; }
        }

        public double dConcreteCoverThickness
        {
            get { return m_dConcreteCoverThickness; }
            set { m_dConcreteCoverThickness = value; }
        }

        public bool bConcreteCoverThicknessAutomatic
        {
            get { return m_bConcreteCoverThicknessAutomatic; }
            set { m_bConcreteCoverThicknessAutomatic = value; }
        }

        public bool bOpenCapacityCheckCalculator
        {
            get { return m_bOpenCapacityCheckCalculator; }
            set { m_bOpenCapacityCheckCalculator = value; }
        }

        public double dConcreteCoverTolerance
        {
            get { return m_dConcreteCoverTolerance; }
            set { m_dConcreteCoverTolerance = value; }
        }

        /// <summary>
        /// Only the concrete lifting strength is set here (by the round-bar plug-in); it is not
        /// part of the readiness check.
        /// </summary>
        public LiftingLoopCapacityCheck.MaterialData oMaterial
        {
            get { return m_oMaterial; }
            set { m_oMaterial = value; }
        }
        #endregion
    }
}
