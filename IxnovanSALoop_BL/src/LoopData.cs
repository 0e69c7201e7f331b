/*
 * Groups a loop's attribute and geometry data, creating both on construction. It reports readiness
 * only when both parts report it, and ObjectData uses that result in turn.
 */
using Tekla.Structures.Model;

namespace ValneMex
{
    public class LoopData
    {
        private LoopAttributeData m_oAttributes;
        private LoopGeometryData m_oGeometry;

        public LoopData()
        {
            m_oAttributes = new LoopAttributeData();
            m_oGeometry = new LoopGeometryData();

        }
        /// <summary>
        /// Short-circuits, so geometry is checked only if the attributes are ready. Assigning null
        /// through either setter makes this throw rather than return false.
        /// </summary>
        public bool IsInitialized()
        {
            bool l_bIsInitialized = false;
            if (m_oAttributes.IsInitialized() == true &&
                m_oGeometry.IsInitialized() == true)
            {
                l_bIsInitialized = true;

            }
            return l_bIsInitialized;
        }

        public LoopAttributeData oAttributes
        {
            get { return m_oAttributes; }
            set { m_oAttributes = value; }
        }

        public LoopGeometryData oGeometry
        {
            get { return m_oGeometry; }
            set { m_oGeometry = value; }
        }
    }
}
