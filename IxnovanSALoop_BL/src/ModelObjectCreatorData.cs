/*
 * Root container handed to model object creation, pairing the object descriptions (loop, small
 * part, recess) with the capacity-check inputs. Its IsInitialized cascades down the tree: it needs
 * every loop attribute, the loop geometry, the recess dimensions and all five capacity numbers to
 * be set.
 */
using Tekla.Structures.Model;

namespace ValneMex
{
    public class ModelObjectCreatorData
    {
        #region Field data members

        private const double UNINITIALIZED_VALUE = -1.0;

        private ObjectData m_oObjects;
        private CapacityCheckData m_oCapacityCheckValues;

        #endregion

        #region Constructor

        public ModelObjectCreatorData()
        {
            m_oObjects = new ObjectData();
            m_oCapacityCheckValues = new CapacityCheckData();

        }

        #endregion

        #region Method data members

        /// <summary>
        /// Both subtrees must be ready. The capacity check is evaluated only when the object data
        /// already passes.
        /// </summary>
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            if (m_oObjects.IsInitialized() == true &&
                m_oCapacityCheckValues.IsInitialized() == true)
            {
                l_bIsInitialized = true;

            }
            return l_bIsInitialized;
        }

        #endregion

        #region Property data members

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
