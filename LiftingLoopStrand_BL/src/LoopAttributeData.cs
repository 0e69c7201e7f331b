/*
 * Holds a loop's strand count and its size and grade texts, and reports itself initialized once
 * size and grade are both non-empty.
 */
namespace LiftingLoopStrand_BL_Namespace
{
    #region LoopAttributeData

        public class LoopAttributeData
        {
            #region Fields

            /// <summary>
            /// The count starts at 0 and IsInitialized does not test it, so a count of 0 still
            /// passes.
            /// </summary>
            private int m_iNumberOfStrands = 0;
            private string m_sSize = "";
            private string m_sGrade = ""; 

            #endregion

            #region Constructor

            public LoopAttributeData()
            {
                m_iNumberOfStrands = 0;
                m_sSize = "";
                m_sGrade = ""; 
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
                // The test compares only against the empty string: a null size or grade differs
                // from "" and so counts as set, while "" fails.
                if ((m_sSize != "") &&
                    (m_sGrade != ""))
                {
                    bInitialized = true;
                }

                return bInitialized;
            } 

            #endregion

            #region Properties

            public int iNumberOfStrands
            {
                get { return m_iNumberOfStrands; }
                set { m_iNumberOfStrands = value; }
            }

            public string sSize
            {
                get { return m_sSize; }
                set { m_sSize = value; }
            }

            public string sGrade
            {
                get { return m_sGrade; }
                set { m_sGrade = value; }
            }

            #endregion
        }

        #endregion
}
