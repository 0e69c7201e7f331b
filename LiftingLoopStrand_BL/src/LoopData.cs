/*
 * Pairs a loop's attribute data with its geometry data and counts as initialized only when both
 * parts report that they are.
 */
namespace LiftingLoopStrand_BL_Namespace
{
    public class LoopData
    {
        #region Fields

        private LoopAttributeData m_oAttributes = null;
        private LoopGeometryData m_oGeometry = null;

        #endregion

        #region Constructor

        public LoopData()
        {
            // Both parts are created here so IsInitialized can call into them directly; setting
            // either property to null makes IsInitialized throw.
            m_oAttributes = new LoopAttributeData();
            m_oGeometry = new LoopGeometryData();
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
            // The geometry check is the demanding one, requiring every distance, angle and bending
            // choice, while the attributes need only a size and a grade.
            if ((m_oAttributes.IsInitialized() == true) &&
                (m_oGeometry.IsInitialized() == true))
            {
                bInitialized = true;
            }

            return bInitialized;
        }

        #endregion

        #region Properties

        public LoopAttributeData oAttributes
        {
            get { return m_oAttributes; }
            set { m_oAttributes = value; }
        }

        public LoopGeometryData oGeometry
        {
            get { return m_oGeometry; }
            set { m_oGeometry = value; }
        }

        #endregion
    }
}
