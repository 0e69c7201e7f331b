/*
 * Collects the loop, small part and recess data and reports itself initialized only when all three
 * do.
 */
namespace LiftingLoopStrand_BL_Namespace
{
    public class ObjectData
    {
        #region Fields

        private LoopData m_oLoop = null;
        private SmallPartData m_oSmallPart = null; 
        private RecessData m_oRecess = null;

        #endregion

        #region Constructor

        public ObjectData()
        {
            // All three are built here, each with its own unset defaults, so IsInitialized can
            // call them without null checks.
            m_oLoop = new LoopData();
            m_oSmallPart = new SmallPartData();
            m_oRecess = new RecessData();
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
            // SmallPartData passes whenever its attributes object exists, so in practice the loop
            // and recess values decide the result; the recess sizes are required even when the
            // recess is not to be created.
            if ((m_oLoop.IsInitialized() == true) &&
                (m_oSmallPart.IsInitialized() == true) &&
                (m_oRecess.IsInitialized() == true))
            {
                bInitialized = true;
            }

            return bInitialized;

        }

        #endregion

        #region Properties

        public LoopData oLoop
        {
            get { return m_oLoop; }
            set { m_oLoop = value; }
        }

        public SmallPartData oSmallPart
        {
            get { return m_oSmallPart; }
            set { m_oSmallPart = value; }
        }

        public RecessData oRecess
        {
            get { return m_oRecess; }
            set { m_oRecess = value; }
        }

        #endregion
    }
}
