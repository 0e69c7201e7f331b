/*
 * Sits at the top of the data tree, joining the object data (loop, small part, recess) with the
 * capacity check values. IsInitialized is true only when both branches report all their required
 * values set.
 */
namespace LiftingLoopStrand_BL_Namespace
{
    public class ModelObjectCreatorData
    {
        #region Fields

        private ObjectData m_oObjects;
        private CapacityCheckData m_oCapacityCheckValues;

        #endregion

        #region Constructor

        public ModelObjectCreatorData()
        {
            // Both are created here, so a new instance already holds a full tree whose values are
            // all unset; setting either property to null makes IsInitialized throw.
            m_oObjects = new ObjectData();
            m_oCapacityCheckValues = new CapacityCheckData();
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
            if ((m_oObjects.IsInitialized() == true) &&
                (m_oCapacityCheckValues.IsInitialized() == true))
            {
                bInitialized = true;
            }

            return bInitialized;
        }

        #endregion

        #region Properties

        public ObjectData oObjects
        {
            get { return m_oObjects; }
            set { m_oObjects = value; }
        }

        public CapacityCheckData oCapacityCheckValues
        {
            get { return m_oCapacityCheckValues; }
            set { m_oCapacityCheckValues = value; }
        }

        #endregion
    }
}
