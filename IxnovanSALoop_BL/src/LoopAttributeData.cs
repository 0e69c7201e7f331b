/*
 * Holds a loop's size and grade strings. The attributes count as initialized only when both differ
 * from the empty string.
 */
using Tekla.Structures.Model;

namespace ValneMex
{
    public class LoopAttributeData
    {
        private string m_sSize;
        private string m_sGrade;

        public LoopAttributeData()
        {
            m_sSize = "";
            m_sGrade = "";

        }
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            // Only the empty string is rejected here, so a null size or grade assigned through a
            // setter still passes.
            if (m_sSize!="" &&m_sGrade!="")
            {
                l_bIsInitialized = true;

            }
            return l_bIsInitialized;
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
    }
}
