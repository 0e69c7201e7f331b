namespace LiftingLoopStrand_BL_Namespace
{    
    /// <summary>
    /// Wraps the concrete data; it is initialized exactly when the concrete strength is set.
    /// </summary>
    public class MaterialData
    {
        #region Fields

        private ConcreteData m_oConcrete = null;

        #endregion

        #region Constructor

        public MaterialData()
        {
            m_oConcrete = new ConcreteData();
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
            if (m_oConcrete.IsInitialized() == true)
                bInitialized = true;

            return bInitialized;
        }

        #endregion

        #region Properties

        public ConcreteData oConcrete
        {
            get { return m_oConcrete; }
            set { m_oConcrete = value; }
        }

        #endregion
    }
}
