using System;

namespace LiftingLoopStrand_BL_Namespace
{
    public class ConcreteData
    {
        #region Fields

        /// <summary>
        /// The field initializer value is overwritten by the constructor with the -1 sentinel.
        /// </summary>
        private double m_dLiftingStrength = 0.0;
        private bool m_bHasGoodBondConditions = false;

        #endregion

        #region Constructor

        public ConcreteData()
        {
            m_dLiftingStrength = -1;
            // Bond conditions default to good; the initialization check does not cover this flag.
            m_bHasGoodBondConditions = true; // Default value is true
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
            // Zero strength counts as set, because only values above -1 pass.
            if (m_dLiftingStrength > Constants.Double.UNINITIALIZED_VALUE)
                bInitialized = true;

            return bInitialized;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The unit is MPa.
        /// </summary>
        public double dLiftingStrength
        {
            get { return m_dLiftingStrength; }
            set { m_dLiftingStrength = value; }
        }

        public bool bHasGoodBondConditions
        {
            get { return m_bHasGoodBondConditions; }
            set { m_bHasGoodBondConditions = value; }
        }

        #endregion
    }
}
