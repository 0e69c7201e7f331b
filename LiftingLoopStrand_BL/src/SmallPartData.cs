/*
 * Holds a small part's name, prefix, start number, product texts, finish, class and product
 * weight, wrapped in SmallPartData. None of these values needs setting first:
 * SmallPartAttributeData.IsInitialized reads no field, so SmallPartData passes as long as its
 * attributes object exists.
 */
namespace LiftingLoopStrand_BL_Namespace
{
    #region SmallPartAttributeData

    public class SmallPartAttributeData
    {
        #region Fields

        private string m_sName;
        private string m_sPrefix;
        private int m_iStartNumber;
        private string m_sProductDescription;
        private string m_sProductCode;
        private string m_sProductUnit;
        private string m_sFinish;
        private int m_iClass;
        private double m_dProductWeight;

        #endregion

        #region Constructor

        public SmallPartAttributeData()
        {
            m_sName = "";
            m_sPrefix = "";
            // Numbering starts at 1 by default; nothing here rejects 0 or negative values.
            m_iStartNumber = 1;
            m_sProductDescription = "";
            m_sProductCode = "";
            m_sProductUnit = "";
            m_sFinish = "";
            // Class 0 is the default and, like the texts left empty, is accepted as it is.
            m_iClass = 0;
            // The weight starts at the -1 unset value used elsewhere, but IsInitialized does not
            // test it, so -1 passes the check and reaches any reader of dProductWeight.
            m_dProductWeight = -1;
        }

        #endregion

        #region Methods

        /// <summary>
        /// SmallPartAttributeData has no fields that should be initialized. 
        /// Always return true.
        /// </summary>
        public bool IsInitialized()
        {
            // No field is read, so empty names and codes and a weight of -1 all pass.
            return true;
        }

        #endregion

        #region Properties

        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string sPrefix
        {
            get { return m_sPrefix; }
            set { m_sPrefix = value; }
        }

        public int iStartNumber
        {
            get { return m_iStartNumber; }
            set { m_iStartNumber = value; }
        }

        public string sProductDescription
        {
            get { return m_sProductDescription; }
            set { m_sProductDescription = value; }
        }

        public string sProductCode
        {
            get { return m_sProductCode; }
            set { m_sProductCode = value; }
        }

        public string sProductUnit
        {
            get { return m_sProductUnit; }
            set { m_sProductUnit = value; }
        }

        public string sFinish
        {
            get { return m_sFinish; }
            set { m_sFinish = value; }
        }

        public int iClass
        {
            get { return m_iClass; }
            set { m_iClass = value; }
        }

        public double dProductWeight
        {
            get { return m_dProductWeight; }
            set { m_dProductWeight = value; }
        }

        #endregion
    }

    #endregion

    #region SmallPartData

    public class SmallPartData
    {
        #region Fields

        private SmallPartAttributeData m_oAttributes;

        #endregion

        #region Constructor

        public SmallPartData()
        {
            // The attributes object is created here so IsInitialized can call it directly; a null
            // assigned through oAttributes makes that call throw NullReferenceException.
            m_oAttributes = new SmallPartAttributeData();
        }

        #endregion

        #region Methods

        /// <summary>
        /// All values are initialized to valid defaults.
        /// <returns>true if all variable been defined. false if not.</returns>
        /// </summary>
        public bool IsInitialized()
        {
            bool bInitialized = false;
            // The result mirrors the attributes' check, which returns true, so this method either
            // returns true or throws when the attributes are null.
            if (m_oAttributes.IsInitialized() == true)
            {
                bInitialized = true;
            }

            return bInitialized;
        }

        #endregion

        #region Properties

        public SmallPartAttributeData oAttributes
        {
            get { return m_oAttributes; }
            set { m_oAttributes = value; }
        }

        #endregion
    } 
    #endregion
}
