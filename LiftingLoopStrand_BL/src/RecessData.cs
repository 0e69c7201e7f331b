/*
 * Holds a recess's inclination width, height and offset from the bar, plus a flag for whether it
 * is to be created. The three sizes start at -1, and IsInitialized needs each one above -1.
 */
using System;

namespace LiftingLoopStrand_BL_Namespace
{
    #region RecessData

        public class RecessData
        {
            #region Fields

            private double m_dInclinationWidth = -1;
            private double m_dHeight = -1;
            private double m_dOffsetFromBar = -1;
            /// <summary>
            /// The flag starts false and IsInitialized does not test it, so the sizes must be set
            /// for the check to pass even when no recess is wanted.
            /// </summary>
            private bool m_bToBeCreated = false;

            #endregion

            #region Constructor

            public RecessData()
            {
                m_dInclinationWidth = -1;
                m_dHeight = -1;
                m_dOffsetFromBar = -1;
                m_bToBeCreated = false;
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
                // Example: width 0, height 20 and offset 5 pass because each exceeds -1; leaving
                // the offset at -1 fails the check.
                if ((m_dInclinationWidth > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dHeight > Constants.Double.UNINITIALIZED_VALUE) &&
                    (m_dOffsetFromBar > Constants.Double.UNINITIALIZED_VALUE))
                {
                    bInitialized = true;
                }

                return bInitialized;
            } 

            #endregion

            #region Properties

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

        #endregion
}
