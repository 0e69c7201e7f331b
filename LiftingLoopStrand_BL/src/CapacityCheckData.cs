/*
 * Holds the input values for a capacity check: a lifting angle, a dynamic coefficient, a
 * percentage of element weight, a lifting device diameter, concrete cover values and several
 * yes/no switches, plus a MaterialData that holds the concrete. Each double starts at -1, the
 * value of Constants.Double.UNINITIALIZED_VALUE. IsInitialized reports true only once every double
 * is above that value and the nested material reports itself initialized. The boolean switches
 * take no part in that check.
 */
using System;

namespace LiftingLoopStrand_BL_Namespace
{
    public class CapacityCheckData
    {
        #region Fields

        /// <summary>
        /// The angle is in radians, in the loop's own coordinate system; like every double here, it
        /// keeps -1 until a caller sets it.
        /// </summary>
        private double m_dLiftingAngleInRadiansInLoopCoordinateSystem;
        private double m_dDynamicCoefficient;
        private double m_dLoopPercentOfElementWeight;
        private bool m_bBentWithinPipe;
        private double m_dLiftingDeviceDiameter;
        private double m_dConcreteCoverThicknessOnStraightPart;
        private bool m_bIsStrandBent;
        private double m_dConcreteCoverThicknessAtBending;
        private double m_dConcreteCoverTolerance;
        private bool m_bConcreteCoverThicknessAutomatic;
        private bool m_bOpenCapacityCheckCalculator;

        private MaterialData m_oMaterial;

        #endregion

        #region Constructor

        /// <summary>
        /// Every double is set to -1, so a new object fails IsInitialized until each one is
        /// assigned; 0, or any value above -1, counts as assigned.
        /// </summary>
        public CapacityCheckData()
        {
            m_dLiftingAngleInRadiansInLoopCoordinateSystem = -1;
            m_dDynamicCoefficient = -1;
            m_dLoopPercentOfElementWeight = -1;
            // IsInitialized never tests the two true defaults here or the two false defaults
            // below, so they count as valid without being set.
            m_bBentWithinPipe = true;
            m_dLiftingDeviceDiameter = -1;
            m_dConcreteCoverThicknessOnStraightPart = -1;
            m_bIsStrandBent = true;
            m_dConcreteCoverThicknessAtBending = -1;
            m_dConcreteCoverTolerance = -1;
            m_bConcreteCoverThicknessAutomatic = false;
            m_bOpenCapacityCheckCalculator = false;

            // The material is created here so IsInitialized can call m_oMaterial.IsInitialized
            // directly; assigning null through oMaterial makes that call throw
            // NullReferenceException.
            m_oMaterial = new MaterialData();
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
            // The material check runs first and && stops at the first false, so an unset concrete
            // lifting strength returns false without reading the doubles. Example: an angle of 0
            // passes because 0 > -1, while an angle still at -1 fails.
            if ((m_oMaterial.IsInitialized() == true) &&
                (m_dLiftingAngleInRadiansInLoopCoordinateSystem > Constants.Double.UNINITIALIZED_VALUE) &&
                (m_dDynamicCoefficient > Constants.Double.UNINITIALIZED_VALUE) &&
                (m_dLoopPercentOfElementWeight > Constants.Double.UNINITIALIZED_VALUE) &&                
                (m_dLiftingDeviceDiameter > Constants.Double.UNINITIALIZED_VALUE) &&                
                (m_dConcreteCoverThicknessOnStraightPart > Constants.Double.UNINITIALIZED_VALUE) &&
                (m_dConcreteCoverThicknessAtBending > Constants.Double.UNINITIALIZED_VALUE) &&
                (m_dConcreteCoverTolerance > Constants.Double.UNINITIALIZED_VALUE))
            {
                bInitialized = true;
            }

            return bInitialized;
        }

        #endregion

        #region Properties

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

        public double dLiftingDeviceDiameter
        {
            get { return m_dLiftingDeviceDiameter; }
            set { m_dLiftingDeviceDiameter = value; }
        }

        public bool bBentWithinPipe
        {
            get { return m_bBentWithinPipe; }
            set { m_bBentWithinPipe = value; }
        }

        public double dConcreteCoverThicknessOnStraightPart
        {
            get { return m_dConcreteCoverThicknessOnStraightPart; }
            set { m_dConcreteCoverThicknessOnStraightPart = value; }
        }

        public bool bIsStrandBent
        {
            get { return m_bIsStrandBent; }
            set { m_bIsStrandBent = value; }
        }

        public double dConcreteCoverThicknessAtBending
        {
            get { return m_dConcreteCoverThicknessAtBending; }
            set { m_dConcreteCoverThicknessAtBending = value; }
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
        /// The setter stores the caller's MaterialData reference itself, so later changes made
        /// through that reference show up here as well.
        /// </summary>
        public MaterialData oMaterial
        {
            get { return m_oMaterial; }
            set { m_oMaterial = value; }
        }

        #endregion
    }
}
