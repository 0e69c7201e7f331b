/*
 * Describes the recess to form at a loop: its inclination width, height and offset from the bar,
 * plus whether it should be created. The dimensions use the -1 sentinel and must all be set above
 * it for IsInitialized to pass.
 */
using Tekla.Structures.Model;

namespace ValneMex
{
    public class RecessData
    {
        #region Field data members

        private const double UNINITIALIZED_VALUE = -1.0;

        private double m_dInclinationWidth;
        private double m_dHeight;
        private double m_dOffsetFromBar;
        /// <summary>
        /// Not part of the readiness check, so the three dimensions must be filled in even when no
        /// recess is to be created. Otherwise the whole ModelObjectCreatorData stays uninitialized.
        /// </summary>
        private bool m_bToBeCreated;

        #endregion

        #region Constructor

        public RecessData()
        {
            m_dInclinationWidth = UNINITIALIZED_VALUE;
            m_dHeight = UNINITIALIZED_VALUE;
            m_dOffsetFromBar = UNINITIALIZED_VALUE;
            m_bToBeCreated = false;
        }

        #endregion

        #region Method data members

        /// <summary>
        /// Strict greater-than against -1. For example, height 0, width 0 and offset 0 give true,
        /// while any dimension left at -1 gives false.
        /// </summary>
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            if (m_dInclinationWidth > UNINITIALIZED_VALUE &&
                m_dHeight > UNINITIALIZED_VALUE &&
                m_dOffsetFromBar > UNINITIALIZED_VALUE)
            {
                l_bIsInitialized = true;

            }
            return l_bIsInitialized;
        }

        #endregion

        #region Property data members

        public double dInclinationWidth
        {
            get { return m_dInclinationWidth; }
            set { m_dInclinationWidth = value; }
        }

        public double dHeight
        {
            get { return m_dHeight; }
            set { m_dHeight = value; }
        }

        public double dOffsetFromBar
        {
            get { return m_dOffsetFromBar; }
            set { m_dOffsetFromBar = value; }
        }

        public bool bToBeCreated
        {
            get { return m_bToBeCreated; }
            set { m_bToBeCreated = value; }
        }

        #endregion
    }
}
