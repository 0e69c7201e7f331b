/*
 * Holds the small part's naming and numbering (name, prefix, start number) and the fields reported
 * for it in the small part report. Strings default to empty, the class to 0, the start number to 1
 * and the weight to the -1 sentinel. None of these values affects readiness.
 */
using Tekla.Structures.Model;

namespace ValneMex
{
    public class SmallPartAttributeData
    {
        /// <summary>
        /// Used only as the initial product weight. Unlike the other data classes, no check
        /// compares against it here.
        /// </summary>
        private const double UNINITIALIZED_VALUE = -1.0;

        /// <summary>
        /// Current and default loop name and prefix. Start number 1.
        /// </summary>
        private string m_sName;
        private string m_sPrefix;
        private int m_iStartNumber;

        //Small part report.
        private string m_sProductDescription;
        private string m_sProductCode;
        private string m_sProductUnit;
        private string m_sFinish;
        private int m_iClass;
        private double m_dProductWeight;

        public SmallPartAttributeData()
        {
            m_sName = "";
            m_sPrefix = "";
            m_iStartNumber = 1;

            //Small part report.
            m_sProductDescription = "";
            m_sProductCode = "";
            m_sProductUnit = "";
            m_sFinish = "";
            m_iClass = 0;
            m_dProductWeight = UNINITIALIZED_VALUE;

        }
        /// <summary>
        /// Returns true without looking at any field, so a freshly constructed instance with an
        /// empty name and prefix already counts as ready.
        /// </summary>
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            l_bIsInitialized = true;
            return l_bIsInitialized;
        }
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
    }
}
